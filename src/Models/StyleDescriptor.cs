namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// Describes a style property or a style collection node.
    /// </summary>
    public class StyleDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StyleDescriptor"/> class.
        /// </summary>
        /// <param name="fullPath">The full path.</param>
        /// <param name="displayName">The display name.</param>
        public StyleDescriptor(string fullPath, string displayName)
        {
            FullPath = fullPath;
            DisplayName = displayName;
        }

        /// <summary>
        /// Gets the full path.
        /// </summary>
        /// <value>The full path.</value>
        public string FullPath { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; private set; }
    }
}
