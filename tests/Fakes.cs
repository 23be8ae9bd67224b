/*
 * Test support: Sample holds one navigation category as XML and loads it against a FakeStyleModel
 * prepared so that every path, report and AText id in the XML resolves. FakeServices is a single
 * object that answers every ServiceLocator request with itself, acting as both the message
 * reporter and the navigation state. Install replaces the process-wide locator provider, which is
 * why the assembly attribute below turns off parallel test runs. A test that reads messages or
 * sets a selection must call Install before loading.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using CommonServiceLocator;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Controls;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using ProjectManagerNet.StyleHandling;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Tests
{
    /// <summary>
    /// A navigation category and the style model it loads against.
    /// </summary>
    internal static class Sample
    {
        /// <summary>
        /// The XML lists report groups before plain groups and repeats the path Pipe/Colour. It
        /// mixes ShowShortDescription values, a missing one, 'yes' and 'True', and includes a
        /// report (MAT) with no panes or attributes, plus a report group and a group with nothing
        /// in them. The tests check how each of these cases loads.
        /// </summary>
        public const string Xml =
            @"<Category Identifier='1' DisplayName='Drawing'><Groups>
                <ReportGroup Identifier='20' DisplayName='Reports'>
                  <Reports>
                    <Report Identifier='CUT'>
                      <Panes><Pane Identifier='21' DisplayName='Layout' Priority='1' IsDefault='-1'><Options>
                        <Option Path='Cut/Length' />
                      </Options></Pane></Panes>
                      <Attributes>
                        <Attribute Context='ATTR1' DisplayName='Cut Report' />
                        <Attribute Context='ATTR2' DisplayName='Cut Text' />
                      </Attributes>
                    </Report>
                    <Report Identifier='MAT' DisplayName='Bill' />
                  </Reports>
                  <ATexts><AText Identifier='201' Priority='1' DisplayName='Title' /></ATexts>
                </ReportGroup>
                <ReportGroup Identifier='40' DisplayName='Plain'><Reports /></ReportGroup>
                <Group Identifier='10' DisplayName='Appearance'>
                  <Panes><Pane Identifier='11' DisplayName='Pipes' Priority='2' IsDefault='-1'><Options>
                    <Option Path='Pipe/Colour' />
                    <Option Path='Pipe/Frame' ShowShortDescription='yes' />
                    <Option Path='Pipe/Colour' DisplayName='Tint' ShowShortDescription='True' />
                  </Options></Pane></Panes>
                  <ATexts>
                    <AText Identifier='101' Priority='1' />
                    <AText Identifier='102' Priority='2' DisplayName='Label' />
                  </ATexts>
                </Group>
                <Group Identifier='30' DisplayName='Empty'><Panes /><ATexts /></Group>
              </Groups></Category>";

        /// <summary>
        /// Fills the model before parsing so that each lookup made by the XML succeeds. The
        /// category is loaded with a null parent.
        /// </summary>
        public static Category Load()
        {
            var model = new FakeStyleModel();
            model.Properties["Pipe/Colour"] = new StyleProperty("Pipe/Colour", new StyleDescriptor("Style.Pipe.Colour", "Colour"));
            model.Properties["Cut/Length"] = new StyleProperty("Cut/Length", new StyleDescriptor("Style.Cut.Length", "Length"));
            model.Nodes["Pipe/Frame"] = new StyleNode("Pipe/Frame", "Frame");
            // CUT has no DisplayName in the XML, so the tests expect "Cut List" from this
            // definition. MAT's XML name "Bill" wins over "Material".
            model.Reports["CUT"] = new ReportDefinition("CUT", "Cut List", true, null);
            model.Reports["MAT"] = new ReportDefinition("MAT", "Material", true, null);
            foreach (int id in new[] { 101, 102, 201 })
                model.ATexts[id] = new AText(id);
            // Only AText 101 has a default name. The tests expect it to show as "Note(101)"
            // because its XML element gives no DisplayName, while 102 shows its own "Label".
            model.ProjectManagerStyle.ConfigConnection.ATextDefaults[101] = new ATextDefault("Note");
            return Category.LoadFromXElement(XElement.Parse(Xml), model, null);
        }
    }

    /// <summary>
    /// The caller's part: a style model over dictionaries.
    /// </summary>
    internal class FakeStyleModel : IStyleModel
    {
        /// <summary>
        /// Public fields, so each test fills in only the entries it needs.
        /// </summary>
        public readonly Dictionary<string, StyleProperty> Properties = new Dictionary<string, StyleProperty>();
        public readonly Dictionary<string, StyleNode> Nodes = new Dictionary<string, StyleNode>();
        public readonly Dictionary<int, AText> ATexts = new Dictionary<int, AText>();
        public readonly Dictionary<string, ReportDefinition> Reports = new Dictionary<string, ReportDefinition>();

        /// <summary>
        /// Each model gets its own style with an empty AText default table.
        /// </summary>
        public Style ProjectManagerStyle { get; } = new Style(new ConfigConnection());

        public AText GetAText(int isogenId) => Find(ATexts, isogenId);
        public StyleProperty GetStyleProperty(string path) => Find(Properties, path);
        public StyleNode GetStyleNode(string path) => Find(Nodes, path);
        public ReportDefinition GetReportDefinition(string name) => Find(Reports, name);

        /// <summary>
        /// Returns null for any key that has not been added, which the loader treats as an unknown
        /// path.
        /// </summary>
        private static TValue Find<TKey, TValue>(Dictionary<TKey, TValue> values, TKey key)
        {
            TValue value;
            values.TryGetValue(key, out value);
            return value;
        }
    }

    /// <summary>
    /// The caller's services, handed out through the <see cref="ServiceLocator"/>.
    /// </summary>
    internal class FakeServices : ServiceLocatorImplBase, IMessageReporterService, INavigationStateService
    {
        /// <summary>
        /// Each call makes a fresh instance and installs it globally. Messages then go to the
        /// newest instance only, so a test must read messages from the instance its own call
        /// returned.
        /// </summary>
        public static FakeServices Install()
        {
            var services = new FakeServices();
            ServiceLocator.SetLocatorProvider(() => services);
            return services;
        }

        /// <summary>
        /// Every service type and key gets this same object. It therefore has to implement every
        /// service interface the code under test asks the locator for.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key) => this;
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => new object[] { this };

        public ObservableCollection<IMessage> Messages { get; } = new ObservableCollection<IMessage>();
        public void ReportMessage(IMessage message) => Messages.Add(message);
        public void RemoveMessage(IMessage message) => Messages.Remove(message);
        public void ClearMessages() => Messages.Clear();

        public IHierarchyNode<Category> Hierarchy { get; set; }
        public Category SelectedCategory { get; set; }
        public int SelectedCategoryIndex { get; set; }
        public GroupBase SelectedGroup { get; set; }
        public Report SelectedReport { get; set; }
        public int SelectedGroupIndex { get; set; }
        /// <summary>
        /// Never searches; it always reports that nothing was found.
        /// </summary>
        public bool GlobalSearch(string rawText, string filterText, IEnumerable<ISearchKeyword> keywords) => false;
    }
}
