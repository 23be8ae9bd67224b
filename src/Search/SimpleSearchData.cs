using System.Collections.ObjectModel;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search
{
    /// <summary>
    /// Simple Search Data class that is used for exciting. No need for extra overrides or views.
    /// </summary>
    public class SimpleSearchData : ISearchData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleSearchData"/> class.
        /// </summary>
        /// <param name="group">The display group.</param>
        /// <param name="displayAllOptions">if set to <c>true</c> [display all options].</param>
        /// <param name="searchOptionNames">if set to <c>true</c> [search option names].</param>
        public SimpleSearchData(IDisplayGroup group, bool displayAllOptions = false, bool searchOptionNames = true)
        {
            // Only the group's display name is added as extra search text, so a search can hit the
            // whole group by its name.
            this.DisplayAllOptions = displayAllOptions;
            this.SearchOptionNames = searchOptionNames;
            this.AdditionalSearchText = new ReadOnlyCollection<string>(new[] { group.DisplayName });
            // The group's own collection is shared rather than copied; a null group throws here,
            // at the DisplayName access above.
            this.Options = group.Displayables;
        }

        /// <summary>
        /// Gets a value indicating whether [display all options].
        /// </summary>
        /// <value><c>true</c> if [display all options]; otherwise, <c>false</c>.</value>
        public bool DisplayAllOptions { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [search option names].
        /// </summary>
        /// <value><c>true</c> if [search option names]; otherwise, <c>false</c>.</value>
        public bool SearchOptionNames { get; private set; }

        /// <summary>
        /// Gets the additional search text.
        /// </summary>
        /// <value>The additional search text.</value>
        public ReadOnlyCollection<string> AdditionalSearchText { get; private set; }

        /// <summary>
        /// Gets the options to search.
        /// </summary>
        /// <value>The options.</value>
        public ReadOnlyCollection<IDisplayable> Options { get; private set; }
    }
}
