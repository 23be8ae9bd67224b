using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Properties;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation.INavigationHierarchy defines the root for all
    /// categories.
    /// </summary>
    public interface INavigationHierarchy
    {
        /// <summary>
        /// Gets the root of the navigation data.
        /// </summary>
        /// <value>The root.</value>
        ReadOnlyCollection<Category> Root { get; }

        /// <summary>
        /// Gets all of the displayable objects for this group.
        /// </summary>
        /// <param name="displayables">The container that will be used for adding all of the displayables.</param>
        /// <param name="filter">The filter.</param>
        void GetDisplayables(ICollection<IDisplayable> displayables, Predicate<IDisplayable> filter = null);
    }
}
