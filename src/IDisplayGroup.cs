using System.Collections.ObjectModel;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.IDisplayGroup defines a
    /// group that contains <see cref="IDisplayable"/> objects.
    /// </summary>
    public interface IDisplayGroup
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        string Identifier { get; }

        /// <summary>
        /// Gets the name that can be displayed in the hierarchy tree.
        /// </summary>
        /// <value>The name of the display.</value>
        string DisplayName { get; }

        /// <summary>
        /// Gets the priority. Higher numbers mean higher priority.
        /// </summary>
        /// <value>The priority.</value>
        int Priority { get; }

        /// <summary>
        /// Gets the displayables.
        /// </summary>
        /// <value>The displayables.</value>
        ReadOnlyCollection<IDisplayable> Displayables { get; }

        /// <summary>
        /// Gets the sub groups.
        /// </summary>
        /// <value>The sub groups.</value>
        /// <remarks>Sub groups are used for panes which contain a view with multiple panes.</remarks>
        ReadOnlyCollection<IDisplayGroup> SubGroups { get; }
    }
}
