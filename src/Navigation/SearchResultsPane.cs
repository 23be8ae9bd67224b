using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Presenter node for searching on the view navigation model.
    /// All SearchResultsPane items are children of the SearchResults() category,
    /// and so are shown when the user goes to Search and then one of the SearchResults
    /// objects of that search (matched by "searchTerms"), there will be multiple SearchResultsPane
    /// under the SearchResults.
    /// </summary>
    public class SearchResultsPane : Pane
    {
        /// <summary>
        /// Constructs a new SearchResultsPane() for navigation display in the view model (for no
        /// matching ReportDefinitions).
        /// </summary>
        public SearchResultsPane(string displayName, IEnumerable<SearchResults> results, object parent)
            : this(displayName, results, null, parent)
        {
        }

        /// <summary>
        /// Constructs a new SearchResultsPane() for presentation of search results in the view navigation hierarchy.
        /// The reports parameter is a way to tell the ReportViewController which reports to display later - it 
        /// doesn't get much information until the user has selected  asearch result 
        /// (so the "level" of search results, Category, Group, Pane, Option).
        /// </summary>
        public SearchResultsPane(string displayName, IEnumerable<SearchResults> results, 
            IEnumerable<Report> reports,
            object parent)
            : base(0, displayName, 0, true, reports, parent)
        {
            // Results become subgroups, so GetDisplayGroupDisplayables walks into them; reports
            // are the direct children. Throws if results is null.
            this._subGroups = new ReadOnlyCollection<IDisplayGroup>(results.ToList<IDisplayGroup>());
        }
    }
}
