using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// A node in the view control which is defined by a search. Only the
    /// SearchController can add a group to this within the Panel, by requesting it via ServiceLocator
    /// and then binding to the received model's Item collection.
    /// </summary>
    public class SearchResultsCategory : Category
    {
        /// <summary>
        /// Caps the maximum search results groups so there isn't a memory leak, or too much garbage hanging around.
        /// This is set at 20 because it should be larger than most custom views would be (to guarantee access), but not
        /// too large than it would inhibit users from using the product.
        /// </summary>
        private const int MAX_SEARCH_RESULTS = 20;

        /// <summary>
        /// Creates a SearchResultsCategory.
        /// </summary>
        /// <param name="name">Name of category, should be "Search" or localized version of Search.</param>
        /// <param name="parent">Parent of this category.</param>
        public SearchResultsCategory(string name, object parent)
            : base(0, name, "", parent)
        {
            // Starts empty; groups are added only through AddSearchResults.
            this.Children = new System.Collections.ObjectModel.ReadOnlyCollection<GroupBase>(new Group[] { });
        }

        /// <summary>
        /// Finds an existing search result group, if present.
        /// </summary>
        /// <param name="searchText">Text to search for in existing search results</param>
        /// <returns>Group if a search for the searchText previously resulted in existing result; else null.</returns>
        public Group Find(string searchText)
        {
            // Compares against the quoted, trimmed form, ignoring case, so " pipe " matches
            // "\"PIPE\"".
            string searchResultsGroupName = MakeSearchGroupName(searchText);
            // The cast throws if a child is not a Group.
            foreach (Group searchResults in this.Children)
            {
                if (searchResults.DisplayName.Equals(searchResultsGroupName, StringComparison.OrdinalIgnoreCase))
                {
                    return searchResults;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a new group of search results for a given searchText,
        /// dropping the oldest group when the cap is reached.
        /// </summary>
        public Group AddSearchResults(string searchText, IEnumerable<SearchResultsPane> resultPanes)
        {
            // A repeated search text is not deduplicated; callers use Find first to reuse a group.
            var searchResults = new Group(0, MakeSearchGroupName(searchText), resultPanes, null, this);

            // Cap the search results at MAX_SEARCH_RESULTS
            IList<GroupBase> results = this.Children.ToList();
            // With 20 groups the oldest, at index 0, is dropped before adding, so the count never
            // passes 20.
            if (results.Count >= SearchResultsCategory.MAX_SEARCH_RESULTS)
            {
                results.RemoveAt(0);
            }

            results.Add(searchResults);

            // A new read-only collection is assigned, so existing holders keep the old list.
            this.Children = new System.Collections.ObjectModel.ReadOnlyCollection<GroupBase>(results);

            return searchResults;
        }

        private static string MakeSearchGroupName(string searchText)
        {
            // Throws on null searchText.
            return "\"" + searchText.Trim() + "\"";
        }
    }
}
