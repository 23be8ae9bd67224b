namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// A style node that holds a collection.
    /// </summary>
    public class StyleCollectionNode : StyleNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StyleCollectionNode"/> class.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="descriptor">The descriptor.</param>
        public StyleCollectionNode(string path, string displayName, StyleDescriptor descriptor)
            : base(path, displayName)
        {
            Descriptor = descriptor;
        }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <value>The descriptor.</value>
        public StyleDescriptor Descriptor { get; private set; }
    }
}
