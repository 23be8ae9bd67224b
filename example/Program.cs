// The library's caller in miniature: it hands in a style model and the control panel's services,
// then loads the navigation XML, prints it, and searches it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using CommonServiceLocator;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Controls;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using ProjectManagerNet.StyleHandling;

namespace Example
{
    /// <summary>
    /// Usage: Example NAVIGATION_XML [SEARCH_TEXT]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Expects the navigation XML path in args[0] (a missing argument throws
        /// IndexOutOfRangeException) and an optional search text in args[1]. The services are
        /// registered before anything is loaded because loading reports problems through the
        /// located message service, as the unknown-path test shows. Only then is the XML loaded,
        /// printed and searched.
        /// </summary>
        private static void Main(string[] args)
        {
            var messages = new MessageReporter();
            var navigation = new NavigationState();
            // The locator maps each service interface to one instance. Asking it for any type not
            // in this dictionary fails, because DoGetInstance indexes the dictionary directly.
            var locator = new Locator(new Dictionary<Type, object>
            {
                { typeof(IMessageReporterService), messages },
                { typeof(INavigationStateService), navigation },
            });
            // The provider is process-wide, so every later ServiceLocator lookup, including those
            // made inside the loading code, reaches this locator.
            ServiceLocator.SetLocatorProvider(() => locator);

            IStyleModel model = new StyleModel();
            var root = new StyleRoot("Example style");
            // Each top-level Category element becomes one Category with the style root as its
            // parent. ToList makes the loading run exactly once, and a document with no Category
            // elements gives an empty collection.
            root.Children = new ReadOnlyCollection<Category>(XDocument.Load(args[0]).Root.Elements("Category")
                .Select(element => Category.LoadFromXElement(element, model, root)).ToList());
            // GlobalSearch walks Hierarchy.Children, so it must be set before any search is run.
            navigation.Hierarchy = root;

            Console.WriteLine("Style " + root);
            foreach (Category category in root.Children)
            {
                Console.WriteLine("  Category " + category);
                foreach (GroupBase group in category.Children)
                {
                    Console.WriteLine("    " + group.GetType().Name + " " + group);
                    // Anything that is not a ReportGroup is cast to Group. Any other GroupBase
                    // type here would throw InvalidCastException.
                    var reportGroup = group as ReportGroup;
                    if (reportGroup == null)
                    {
                        foreach (Pane pane in ((Group)group).Panes)
                            PrintGroup(pane, "      ");
                        continue;
                    }
                    foreach (Report report in reportGroup.Reports)
                    {
                        Console.WriteLine("      Report " + report.DisplayName + "(" + report.Id + ")");
                        foreach (Pane pane in report.Panes)
                            PrintGroup(pane, "        ");
                        foreach (ReportAttribute attribute in report.Attributes)
                            Console.WriteLine("        Attribute " + attribute.Context + ": " + attribute.DisplayName);
                    }
                    // Only report groups have their alternative texts printed here. A plain
                    // group's alternative texts appear among its panes instead, as an extra pane.
                    foreach (AlternativeText text in reportGroup.AlternativeTexts)
                        Console.WriteLine("      AText " + text);
                }
            }

            Console.WriteLine("Messages:");
            // The messages are those reported during loading, in order. Only a SimpleMessage has
            // AdditionalInformation, and for any other message the null concatenates as an empty
            // string.
            foreach (IMessage message in messages.Messages)
                Console.WriteLine("  " + message.Level + ": " + message.Text + " " + (message as SimpleMessage)?.AdditionalInformation);

            // Flattens the groups in category order and then in each category's child order.
            List<GroupBase> groups = root.Children.SelectMany(category => category.Children).ToList();
            // First throws InvalidOperationException when no report group holds any report.
            // Selecting a report changes what ReportGroup.ToDisplayGroups returns: the tests show
            // its panes and one pane per attribute being added.
            navigation.SelectedReport = groups.OfType<ReportGroup>().SelectMany(group => group.Reports).First();
            Console.WriteLine("Display groups with " + navigation.SelectedReport.DisplayName + " selected:");
            foreach (GroupBase group in groups)
            {
                Console.WriteLine("  " + group);
                foreach (IDisplayGroup displayGroup in group.ToDisplayGroups())
                    PrintGroup(displayGroup, "    ");
            }

            if (args.Length > 1)
            {
                Console.WriteLine("Search results:");
                // The search text serves as both the raw text and the filter, with no keywords.
                // The results are read only when the search found something and stored them.
                if (navigation.GlobalSearch(args[1], args[1], new ISearchKeyword[0]))
                    foreach (Pane pane in navigation.SearchResults.Find(args[1]).Panes)
                        PrintGroup(pane, "  ");
            }
        }

        /// <summary>
        /// Prints depth-first, with a group's displayables before its sub-groups. The indent grows
        /// by two spaces per level.
        /// </summary>
        private static void PrintGroup(IDisplayGroup group, string indent)
        {
            Console.WriteLine(indent + "Pane " + group.DisplayName + "(" + group.Identifier + ")");
            foreach (IDisplayable displayable in group.Displayables)
                Console.WriteLine(indent + "  " + displayable.GetType().Name + " " + displayable.DisplayName + "(" + displayable.Id + ")");
            foreach (IDisplayGroup subGroup in group.SubGroups)
                PrintGroup(subGroup, indent + "  ");
        }
    }

    /// <summary>
    /// A style model over dictionaries.
    /// </summary>
    internal class StyleModel : IStyleModel
    {
        /// <summary>
        /// The properties are keyed by path, and ToDictionary throws on a duplicate path.
        /// </summary>
        private readonly Dictionary<string, StyleProperty> _properties = new[]
        {
            new StyleProperty("Drawing/PipeColour", new StyleDescriptor("Style.Drawing.PipeColour", "Pipe Colour")),
            new StyleProperty("Drawing/Scale", new StyleDescriptor("Style.Drawing.Scale", "Scale")),
            new StyleProperty("Reports/Cut/PipeLength", new StyleDescriptor("Style.Reports.Cut.PipeLength", "Pipe Length")),
        }.ToDictionary(property => property.Path);

        /// <summary>
        /// The collection node is stored as a StyleNode, so GetStyleNode also returns it.
        /// </summary>
        private readonly Dictionary<string, StyleNode> _nodes = new[]
        {
            new StyleNode("Drawing/Frame", "Drawing Frame"),
            new StyleCollectionNode("Drawing/Symbols", "Symbols", new StyleDescriptor("Style.Drawing.Symbols", "Symbol Keys")),
        }.ToDictionary(node => node.Path);

        /// <summary>
        /// Keyed by Name, which is the identifier that GetReportDefinition is called with.
        /// </summary>
        private readonly Dictionary<string, ReportDefinition> _reports = new[]
        {
            new ReportDefinition("CUT", "Pipe Cut List", true, new StyleNode("Reports/Cut", "Cut List Settings")),
            new ReportDefinition("MAT", "Material List", false, new StyleNode("Reports/Material", "Material List Settings")),
        }.ToDictionary(report => report.Name);

        /// <summary>
        /// Each id maps to an AText carrying that same id, for example 102 to AText(102).
        /// </summary>
        private readonly Dictionary<int, AText> _atexts = new[] { 101, 102, 201 }.ToDictionary(id => id, id => new AText(id));

        public StyleModel()
        {
            ProjectManagerStyle = new Style(new ConfigConnection());
            // Only AText 102 gets a default display name, so any AText without one of its own has
            // no default to fall back on.
            ProjectManagerStyle.ConfigConnection.ATextDefaults[102] = new ATextDefault("Pipe Spec Note");
        }

        public Style ProjectManagerStyle { get; private set; }

        public AText GetAText(int isogenId) => Find(_atexts, isogenId);

        public StyleProperty GetStyleProperty(string path) => Find(_properties, path);

        public StyleNode GetStyleNode(string path) => Find(_nodes, path);

        public ReportDefinition GetReportDefinition(string name) => Find(_reports, name);

        /// <summary>
        /// A missing key yields default(TValue), which is null for these reference types, as
        /// IStyleModel promises. A null key still throws ArgumentNullException from TryGetValue.
        /// </summary>
        private static TValue Find<TKey, TValue>(Dictionary<TKey, TValue> values, TKey key)
        {
            TValue value;
            values.TryGetValue(key, out value);
            return value;
        }
    }

    /// <summary>
    /// Collects the messages reported while loading.
    /// </summary>
    internal class MessageReporter : IMessageReporterService
    {
        /// <summary>
        /// An observable collection, so a bound view sees each message as it is reported.
        /// </summary>
        public ObservableCollection<IMessage> Messages { get; } = new ObservableCollection<IMessage>();

        public void ReportMessage(IMessage message) => Messages.Add(message);

        public void RemoveMessage(IMessage message) => Messages.Remove(message);

        public void ClearMessages() => Messages.Clear();
    }

    /// <summary>
    /// Holds the selections, and searches the hierarchy's display names.
    /// </summary>
    internal class NavigationState : INavigationStateService
    {
        public IHierarchyNode<Category> Hierarchy { get; set; }

        public Category SelectedCategory { get; set; }

        public int SelectedCategoryIndex { get; set; }

        public GroupBase SelectedGroup { get; set; }

        public Report SelectedReport { get; set; }

        public int SelectedGroupIndex { get; set; }

        public SearchResultsCategory SearchResults { get; } = new SearchResultsCategory("Search", null);

        /// <summary>
        /// For each category, this collects the displayables whose DisplayName contains filterText,
        /// ignoring case. For example, "col" matches "Pipe Colour". Categories with no match are
        /// dropped.
        /// </summary>
        public bool GlobalSearch(string rawText, string filterText, IEnumerable<ISearchKeyword> keywords)
        {
            List<SearchResults> results = Hierarchy.Children.Select(category =>
            {
                var found = new List<IDisplayable>();
                category.GetDisplayables(found, displayable => displayable.DisplayName.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0);
                return new SearchResults(category.DisplayName, found.ToArray());
            }).Where(result => result.Displayables.Count > 0).ToList();

            // Results are stored under rawText only when some category matched, and the return
            // value says whether anything did.
            if (results.Count > 0)
                SearchResults.AddSearchResults(rawText, new[] { new SearchResultsPane("Results", results, SearchResults) });
            return results.Count > 0;
        }
    }

    /// <summary>
    /// Hands out the services by type.
    /// </summary>
    internal class Locator : ServiceLocatorImplBase
    {
        private readonly Dictionary<Type, object> _services;

        public Locator(Dictionary<Type, object> services)
        {
            _services = services;
        }

        /// <summary>
        /// The key is ignored, and an unregistered type throws KeyNotFoundException.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key) => _services[serviceType];

        /// <summary>
        /// Yields at most one instance, since the dictionary keys are unique.
        /// </summary>
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => _services.Where(service => service.Key == serviceType).Select(service => service.Value);
    }
}
