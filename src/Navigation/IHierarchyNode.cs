using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Defines a navigation node that is part of a hierarchy.
    /// </summary>
    /// <typeparam name="TChildren">The type of the children nodes.</typeparam>
    public interface IHierarchyNode<TChildren>
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value> 
        string Identifier { get; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        string DisplayName { get; }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        object Parent { get; }

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        ReadOnlyCollection<TChildren> Children { get; }
    }
}
