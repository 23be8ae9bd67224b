namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// A property of the style.
    /// </summary>
    public class StyleProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StyleProperty"/> class.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="descriptor">The descriptor.</param>
        public StyleProperty(string path, StyleDescriptor descriptor)
        {
            Path = path;
            Descriptor = descriptor;
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path { get; private set; }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <value>The descriptor.</value>
        public StyleDescriptor Descriptor { get; private set; }
    }
}
