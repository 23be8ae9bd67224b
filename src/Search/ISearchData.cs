using System.Collections.ObjectModel;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search
{
    /// <summary>
    /// Search data is used when a search is conducted. This class returns what options should be returned and what text the search function should use.
    /// </summary>
    public interface ISearchData
    {
        /// <summary>
        /// Gets a value indicating whether [display all options].
        /// </summary>
        /// <value><c>true</c> if [display all options]; otherwise, <c>false</c>.</value>
        bool DisplayAllOptions { get; }

        /// <summary>
        /// Gets a value indicating whether [search option names].
        /// </summary>
        /// <value><c>true</c> if [search option names]; otherwise, <c>false</c>.</value>
        bool SearchOptionNames { get; }

        /// <summary>
        /// Gets the additional search text.
        /// </summary>
        /// <value>The additional search text.</value>
        ReadOnlyCollection<string> AdditionalSearchText { get; }

        /// <summary>
        /// Gets the options to search.
        /// </summary>
        /// <value>The options.</value>
        ReadOnlyCollection<IDisplayable> Options { get; }
    }
}
