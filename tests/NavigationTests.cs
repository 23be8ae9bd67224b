/*
 * Loads the shared sample category and checks, through xUnit facts, how the loaded navigation
 * orders its groups and falls back on names. It also covers the alternative-text panes, error
 * messages for unknown paths, display-group building, attribute-name sorting, and how displayables
 * are collected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using Xunit;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Relies on ToString giving "DisplayName(Id)", as the assertions below expect.
        /// </summary>
        private static string[] Names(IEnumerable<object> items) => items.Select(item => item.ToString()).ToArray();

        /// <summary>
        /// Builds the same "DisplayName(Id)" form from IDisplayable, so it works for items whose
        /// ToString is not asserted.
        /// </summary>
        private static string[] Names(IEnumerable<IDisplayable> items) => items.Select(item => item.DisplayName + "(" + item.Id + ")").ToArray();

        /// <summary>
        /// The XML order is Reports, Plain, Appearance, Empty. The expected order puts the Groups
        /// first and the ReportGroups after them, each kept in XML order.
        /// </summary>
        [Fact]
        public void LoadsGroupsBeforeReportGroupsWithDefaultImageKey()
        {
            Category category = Sample.Load();

            Assert.Equal(new[] { "Appearance(10)", "Empty(30)", "Reports(20)", "Plain(40)" }, Names(category.Children));
            Assert.Equal(new[] { typeof(Group), typeof(Group), typeof(ReportGroup), typeof(ReportGroup) }, category.Children.Select(g => g.GetType()));
            Assert.Equal("IM_IConfigure_Tile_DrawingManager", category.ImageResourceKey);
            Assert.Same(category, category.Children[0].Parent);
        }

        /// <summary>
        /// The expected names come from the property descriptor ("Colour"), the node ("Frame"), and
        /// the XML override ("Tint"). For ShowShortDescription, a missing attribute and 'True' give
        /// true, while 'yes' gives false.
        /// </summary>
        [Fact]
        public void OptionNameAndShortDescriptionFallBack()
        {
            Pane pane = ((Group)Sample.Load().Children[0]).Panes[0];

            Assert.Equal(new[] { "Colour(Pipe/Colour)", "Frame(Pipe/Frame)", "Tint(Pipe/Colour)" }, Names(pane.Children));
            Assert.Equal(new[] { true, false, true }, pane.Children.Select(option => option.ShowShortDescription));
            Assert.Same(pane, ((Option)pane.Children[0]).Parent);
        }

        /// <summary>
        /// The "Alternative Texts" pane, with id -1, comes after the XML panes. A group with no
        /// ATexts gets no such pane.
        /// </summary>
        [Fact]
        public void AlternativeTextsPaneIsLastAndOnlyWithATexts()
        {
            Category category = Sample.Load();
            var group = (Group)category.Children[0];

            Assert.Equal(new[] { "Pipes(11)", "Alternative Texts(-1)" }, Names(group.Panes));
            Assert.Equal(new[] { "Note(101)", "Label(102)" }, Names(group.Panes[1].Children));
            Assert.Equal(new[] { "Note(101)", "Label(102)" }, Names(group.AlternativeTexts));
            Assert.Empty(((Group)category.Children[1]).Panes);
        }

        [Fact]
        public void ReportNameFallsBackToDefinition()
        {
            var reportGroup = (ReportGroup)Sample.Load().Children[2];

            Assert.Equal(new[] { "Cut List(CUT)", "Bill(MAT)" }, Names(reportGroup.Reports));
            Report cut = reportGroup.Reports[0];
            Assert.Equal(new[] { "Layout(21)" }, Names(cut.Panes));
            Assert.Equal(new[] { "ATTR1 Cut Report", "ATTR2 Cut Text" }, cut.Attributes.Select(a => a.Context + " " + a.DisplayName));
            Assert.Empty(reportGroup.Reports[1].Panes);
            Assert.Empty(reportGroup.Reports[1].Attributes);
            Assert.Equal(new[] { "Title(201)" }, Names(reportGroup.AlternativeTexts));
        }

        /// <summary>
        /// Install runs first so that the load reports into this test's instance. Drawing/Missing
        /// is neither a property nor a node, so it is skipped with exactly one Error message, while
        /// Drawing/Frame still loads.
        /// </summary>
        [Fact]
        public void ReportsAndSkipsOptionWithUnknownPath()
        {
            FakeServices services = FakeServices.Install();
            var model = new FakeStyleModel();
            model.Nodes["Drawing/Frame"] = new StyleNode("Drawing/Frame", "Frame");
            var xml = XElement.Parse(
                @"<Pane Identifier='3' DisplayName='General' Priority='5' IsDefault='0'><Options>
                    <Option Path='Drawing/Missing' />
                    <Option Path='Drawing/Frame' />
                  </Options></Pane>");

            Pane pane = Pane.LoadFromXElement(xml, model, null);

            Assert.Equal("Frame(Drawing/Frame)", Assert.Single(pane.Children).ToString());
            SimpleMessage message = Assert.IsType<SimpleMessage>(Assert.Single(services.Messages));
            Assert.Equal(ErrorLevel.Error, message.Level);
            Assert.Equal("Error attempting to load General(3).", message.Text);
            Assert.Equal("Invalid path Drawing/Missing for node General(3)", message.AdditionalInformation);
        }

        /// <summary>
        /// With the Option filter, the walk visits groups in child order: Appearance's three
        /// options, nothing from Empty, then the Length option from the CUT report. Without a
        /// filter, a report group yields each report followed by its options, and then the group's
        /// ATexts.
        /// </summary>
        [Fact]
        public void GetDisplayablesWalksGroupsInOrderThroughTheFilter()
        {
            Category category = Sample.Load();
            var options = new List<IDisplayable>();
            var reportItems = new List<IDisplayable>();

            category.GetDisplayables(options, displayable => displayable is Option);
            category.Children[2].GetDisplayables(reportItems);

            Assert.Equal(new[] { "Colour(Pipe/Colour)", "Frame(Pipe/Frame)", "Tint(Pipe/Colour)", "Length(Cut/Length)" }, Names(options));
            Assert.Equal(new[] { "Cut List(CUT)", "Length(Cut/Length)", "Bill(MAT)", "Title(201)" }, Names(reportItems));
        }

        [Fact]
        public void GroupDisplayGroupsAreItsPanes()
        {
            var group = (Group)Sample.Load().Children[0];

            Assert.Equal(group.Panes, group.ToDisplayGroups());
        }

        /// <summary>
        /// The unselected result is taken before SelectedReport is set, so the order of steps
        /// matters. Selecting CUT adds its Layout pane and one attribute pane per attribute, named
        /// by DisplayName and identified by Context, each showing only the selected report. The
        /// Plain group, having no ATexts, yields only Report_Type.
        /// </summary>
        [Fact]
        public void ReportGroupDisplayGroupsFollowTheSelectedReport()
        {
            FakeServices services = FakeServices.Install();
            Category category = Sample.Load();
            var reportGroup = (ReportGroup)category.Children[2];

            List<IDisplayGroup> unselected = reportGroup.ToDisplayGroups().ToList();
            services.SelectedReport = reportGroup.Reports[0];
            List<IDisplayGroup> withoutATexts = category.Children[3].ToDisplayGroups().ToList();
            List<IDisplayGroup> selected = reportGroup.ToDisplayGroups().ToList();

            Assert.Equal(new[] { "Report_Type", "Alternative_Texts" }, unselected.Select(g => g.DisplayName));
            Assert.Equal(new[] { "Report_Type", "Layout", "Cut Report", "Cut Text", "Alternative_Texts" }, selected.Select(g => g.DisplayName));
            Assert.Equal(reportGroup.Reports, selected[0].Displayables);
            Assert.Equal(new[] { "ATTR1", "ATTR2" }, selected.OfType<ReportAttributesPane>().Select(p => p.Identifier));
            Assert.Same(reportGroup.Reports[0], Assert.Single(selected[2].Displayables));
            Assert.Equal(new[] { "Title(201)" }, Names(selected[4].Displayables));
            Assert.Equal(new[] { "Report_Type" }, withoutATexts.Select(g => g.DisplayName));
        }

        /// <summary>
        /// Names with the same prefix, ignoring case, are ordered by their trailing number, so 2
        /// comes before 10. Different prefixes compare by prefix, which puts B2 after A10, and a
        /// name with no number sorts before the same prefix with one.
        /// </summary>
        [Fact]
        public void SortsAttributeNamesByTrailingNumberUnderOnePrefix()
        {
            var names = new List<string> { "ATTR10", "attr2", "NAME", "ATTR1" };

            names.Sort(AttributeUtilities.CompareAttributeNames);

            Assert.Equal(new[] { "ATTR1", "attr2", "ATTR10", "NAME" }, names);
            Assert.True(AttributeUtilities.CompareAttributeNames("B2", "A10") > 0);
            Assert.True(AttributeUtilities.CompareAttributeNames("ATTR", "ATTR1") < 0);
        }
    }
}
