using System.Collections.ObjectModel;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using System.Linq;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Simple display group that is used when search results are returned.
    /// </summary>
    public class SearchResults : IDisplayGroup
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResults" /> class.
        /// </summary>
        /// <param name="name">The pane's display name.</param>
        /// <param name="options">The search group options.</param>
        public SearchResults(string name, IDisplayable[] options)
        {
            // This fixed identifier marks the group as search results; it must not collide with a
            // real pane identifier.
            this.Identifier = "##SearchResults##"; //Search results group must have special identifier
            this.DisplayName = name;
            // Priority zero is fixed for search results, whatever the priorities of the options
            // inside.
            this.Priority = 0;
            // ReadOnlyCollection wraps the array without copying it, so later writes to the
            // caller's array show through, and a null array throws.
            this.Displayables = new ReadOnlyCollection<IDisplayable>(options);
            this.SubGroups = new ReadOnlyCollection<IDisplayGroup>(new IDisplayGroup[0]);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResults" /> class from a pane.
        /// </summary>
        /// <param name="pane">The pane.</param>
        public SearchResults(Pane pane)
        {
            // Identifier and priority are taken from the pane, so this group does not carry the
            // special search-results identifier.
            this.Identifier = pane.Identifier;
            this.DisplayName = pane.DisplayName;
            this.Priority = pane.Priority;
            this.Displayables = pane.Children;
            // Search results never have sub groups; an empty collection is used so callers can
            // enumerate without a null check.
            this.SubGroups = new ReadOnlyCollection<IDisplayGroup>(new IDisplayGroup[0]);
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier { get; private set; }

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public int Priority { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets the displayables.
        /// </summary>
        /// <value>The displayables.</value>
        public ReadOnlyCollection<IDisplayable> Displayables { get; private set; }

        /// <summary>
        /// Gets the sub groups.
        /// </summary>
        /// <value>The sub groups.</value>
        public ReadOnlyCollection<IDisplayGroup> SubGroups { get; private set; }
    }
}
