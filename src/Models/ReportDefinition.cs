namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// The definition of a report of the style.
    /// </summary>
    public class ReportDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDefinition"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="isEnabled">if set to <c>true</c> the report is enabled.</param>
        /// <param name="reportSettingsNode">The report settings node.</param>
        public ReportDefinition(string name, string displayName, bool isEnabled, StyleNode reportSettingsNode)
        {
            Name = name;
            DisplayName = displayName;
            IsEnabled = isEnabled;
            ReportSettingsNode = reportSettingsNode;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the report is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled { get; private set; }

        /// <summary>
        /// Gets the node that holds the report's settings.
        /// </summary>
        /// <value>The report settings node.</value>
        public StyleNode ReportSettingsNode { get; private set; }
    }
}
