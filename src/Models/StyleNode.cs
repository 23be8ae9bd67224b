namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// A node of the style.
    /// </summary>
    public class StyleNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StyleNode"/> class.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="displayName">The display name.</param>
        public StyleNode(string path, string displayName)
        {
            Path = path;
            DisplayName = displayName;
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; private set; }
    }
}
