using System.Collections.Generic;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Controls;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Interface that links all of the views. This registers the main selections itself.      
    /// </summary>
    public interface INavigationStateService
    {
        /// <summary>
        /// Gets the navigation hierarchy.
        /// </summary>
        /// <value>The hierarchy.</value>
        IHierarchyNode<Category> Hierarchy { get; }

        /// <summary>
        /// Gets or sets the selected category which is the first layer of navigation.
        /// </summary>
        /// <value>The selected category.</value>
        Category SelectedCategory { get; set; }

        /// <summary>
        /// Gets or sets the index of the selected category.
        /// </summary>
        /// <value>The index of the selected category.</value>
        int SelectedCategoryIndex { get; set; }
        
        /// <summary>
        /// Gets or sets the group that's selected which is a part of the <see cref="SelectedCategory"/>.
        /// </summary>
        /// <value>The selected group.</value>
        GroupBase SelectedGroup { get; set; }

        /// <summary>
        /// Gets or sets the selected report
        /// </summary>
        /// <value>The selected report.</value>
        Report SelectedReport { get; set; }

        /// <summary>
        /// Gets or sets the index of the selected group.
        /// </summary>
        /// <value>The index of the selected group.</value>
        int SelectedGroupIndex { get; set; }

        /// <summary>
        /// Raises an event for a global search for any searchable object.
        /// </summary>
        /// <param name="rawText">The raw text of the search box.</param>
        /// <param name="filterText">Text that is meant for searching.</param>
        /// <param name="keywords">The keywords that are meant for searching. Other objects may be filtered based off of these keywords.</param>
        /// <returns>bool</returns>
        bool GlobalSearch(string rawText, string filterText, IEnumerable<ISearchKeyword> keywords);
    }
}
