/*
 * Tests the search history kept by SearchResultsCategory and the keyword parsing in
 * TextSearchKeyword. The tree comes from Sample.Load, and its first group's first pane supplies
 * the found items. NameKeyword is the smallest concrete keyword, so the base class's parsing,
 * SearchText and UpdateSearchText event can be checked through it.
 */
using System.Collections.Generic;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search;
using Xunit;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// A test-only subclass whose match is a case-sensitive Contains of FilterText in the
        /// target's DisplayName.
        /// </summary>
        private class NameKeyword : TextSearchKeyword
        {
            public NameKeyword(string displayName, string keyword = null) : base(displayName, keyword) { }

            public override bool IsMatch(object target) => ((IDisplayable)target).DisplayName.Contains(FilterText);
        }

        /// <summary>
        /// Wraps the given items in a single "Drawing" SearchResults inside one results pane.
        /// </summary>
        private static SearchResultsPane ResultsPane(params IDisplayable[] found) =>
            new SearchResultsPane("Results", new[] { new SearchResults("Drawing", found) }, null);

        [Fact]
        public void AddsAndFindsSearchResultsWalkingTheirSubGroups()
        {
            Pane pane = ((Group)Sample.Load().Children[0]).Panes[0];
            var search = new SearchResultsCategory("Search", null);

            Group added = search.AddSearchResults("pipe", new[] { ResultsPane(pane.Children[0], pane.Children[2]) });
            var found = new List<IDisplayable>();
            search.GetDisplayables(found);

            // Find trims the query and ignores case, so " PIPE " returns the group added as
            // "pipe", whose display name is the query in quotes.
            Assert.Same(added, search.Find(" PIPE "));
            Assert.Equal("\"pipe\"", added.DisplayName);
            Assert.Null(search.Find("frame"));
            // GetDisplayables walks the groups' sub-groups and collects the found items in the
            // order given.
            Assert.Equal(new[] { pane.Children[0], pane.Children[2] }, found);
        }

        [Fact]
        public void KeepsOnlyTheNewestTwentySearchResults()
        {
            var search = new SearchResultsCategory("Search", null);

            // This adds 21 searches, s0 to s20. Only the newest 20 stay, ordered oldest to newest.
            for (int i = 0; i <= 20; i++)
                search.AddSearchResults("s" + i, new[] { ResultsPane() });

            Assert.Equal(20, search.Children.Count);
            Assert.Null(search.Find("s0"));
            Assert.Equal("\"s1\"", search.Children[0].DisplayName);
            Assert.Equal("\"s20\"", search.Children[19].DisplayName);
        }

        [Fact]
        public void SimpleSearchDataSearchesTheGroupByName()
        {
            Pane pane = ((Group)Sample.Load().Children[0]).Panes[0];

            var data = new SimpleSearchData(pane);

            // The group's name becomes extra search text, and the pane's children are the options.
            Assert.Equal(new[] { "Pipes" }, data.AdditionalSearchText);
            Assert.Equal(pane.Children, data.Options);
            Assert.False(data.DisplayAllOptions);
            Assert.True(data.SearchOptionNames);
        }

        [Fact]
        public void KeywordComesFromTheDisplayName()
        {
            // With no keyword given, the display name is lowercased with its space removed and a
            // colon added. A given keyword gets a colon only if it lacks one.
            Assert.Equal("optionname:", new NameKeyword("Option Name").Keyword);
            Assert.Equal("name:", new NameKeyword("Option Name", "name").Keyword);
            Assert.Equal("name:", new NameKeyword("Option Name", "name:").Keyword);
        }

        [Fact]
        public void ParseTextTakesTheFirstWordOnlyForItsOwnKeyword()
        {
            var keyword = new NameKeyword("Option Name");
            int updates = 0;
            keyword.UpdateSearchText += (sender, e) => updates++;

            Assert.False(keyword.IsValid);
            Assert.Equal("optionname:", keyword.SearchText);
            // The keyword is trimmed and matched ignoring case. Only the first word of the rest
            // becomes the filter, so "colour" is dropped.
            Assert.True(keyword.ParseText(" OptionName: ", " pipe colour"));
            Assert.Equal("pipe", keyword.FilterText);
            Assert.Equal("optionname: pipe", keyword.SearchText);
            Assert.True(keyword.IsValid);
            // Text for another keyword is refused and leaves the filter as it was.
            Assert.False(keyword.ParseText("name:", "frame"));
            Assert.Equal("pipe", keyword.FilterText);
            // ParseText raised no UpdateSearchText, though it changed the filter.
            Assert.Equal(0, updates);
        }

        [Fact]
        public void UpdateSearchTextIsRaisedOnlyOnAChange()
        {
            var keyword = new NameKeyword("Option Name");
            var senders = new List<object>();
            keyword.UpdateSearchText += (sender, e) => senders.Add(sender);

            // Setting the same value twice raises the event once, with the keyword as sender.
            keyword.FilterText = "pipe";
            keyword.FilterText = "pipe";
            keyword.FilterText = "frame";

            Assert.Equal(new object[] { keyword, keyword }, senders);
            Assert.Equal("optionname: frame", keyword.SearchText);
        }
    }
}
