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
    /// The caller's part: a style model over dictionaries.
    /// </summary>
    internal class FakeStyleModel : IStyleModel
    {
        public readonly Dictionary<string, StyleProperty> Properties = new Dictionary<string, StyleProperty>();
        public readonly Dictionary<string, StyleNode> Nodes = new Dictionary<string, StyleNode>();
        public readonly Dictionary<int, AText> ATexts = new Dictionary<int, AText>();
        public readonly Dictionary<string, ReportDefinition> Reports = new Dictionary<string, ReportDefinition>();

        public Style ProjectManagerStyle { get; } = new Style(new ConfigConnection());

        public AText GetAText(int isogenId) => Find(ATexts, isogenId);
        public StyleProperty GetStyleProperty(string path) => Find(Properties, path);
        public StyleNode GetStyleNode(string path) => Find(Nodes, path);
        public ReportDefinition GetReportDefinition(string name) => Find(Reports, name);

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
        public static FakeServices Install()
        {
            var services = new FakeServices();
            ServiceLocator.SetLocatorProvider(() => services);
            return services;
        }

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
        public bool GlobalSearch(string rawText, string filterText, IEnumerable<ISearchKeyword> keywords) => false;
    }
}
