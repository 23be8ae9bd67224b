using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using Xunit;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void LoadsCategoryWithGroupOptions()
        {
            FakeServices.Install();
            var model = new FakeStyleModel();
            model.Properties["Drawing/Scale"] = new StyleProperty("Drawing/Scale", new StyleDescriptor("Style.Drawing.Scale", "Scale"));
            model.Nodes["Drawing/Frame"] = new StyleNode("Drawing/Frame", "Frame");
            var xml = XElement.Parse(
                @"<Category Identifier='1' DisplayName='Drawing'><Groups>
                    <Group Identifier='2' DisplayName='Layout'>
                      <Panes><Pane Identifier='3' DisplayName='General' Priority='5' IsDefault='-1'><Options>
                        <Option Path='Drawing/Scale' />
                        <Option Path='Drawing/Frame' DisplayName='Border' ShowShortDescription='false' />
                      </Options></Pane></Panes>
                      <ATexts />
                    </Group></Groups></Category>");

            Category category = Category.LoadFromXElement(xml, model, null);

            Group group = Assert.IsType<Group>(Assert.Single(category.Children));
            Pane pane = Assert.Single(group.Panes);
            Assert.Equal(new[] { "Scale(Drawing/Scale)", "Border(Drawing/Frame)" }, pane.Children.Select(o => o.ToString()));
            Assert.Equal(new[] { true, false }, pane.Children.Select(o => o.ShowShortDescription));
            Assert.Same(pane, ((Option)pane.Children[0]).Parent);
        }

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
    }
}
