// Stand-in for the maker's ProjectManagerNet library, which can't be had here. It holds only what
// SharedComponents calls: a style's configuration connection and its default AText names.
using System.Collections.Generic;

namespace ProjectManagerNet.StyleHandling
{
    /// <summary>
    /// A style, holding the connection to its configuration.
    /// </summary>
    public class Style
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Style"/> class.
        /// </summary>
        /// <param name="configConnection">The configuration connection.</param>
        public Style(ConfigConnection configConnection)
        {
            ConfigConnection = configConnection;
        }

        /// <summary>
        /// Gets the configuration connection.
        /// </summary>
        /// <value>The configuration connection.</value>
        public ConfigConnection ConfigConnection { get; private set; }
    }

    /// <summary>
    /// The configuration connection of a style.
    /// </summary>
    public class ConfigConnection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigConnection"/> class with no AText defaults.
        /// </summary>
        public ConfigConnection()
        {
            ATextDefaults = new Dictionary<int, ATextDefault>();
        }

        /// <summary>
        /// Gets the AText defaults, keyed by AText id.
        /// </summary>
        /// <value>The AText defaults.</value>
        public IDictionary<int, ATextDefault> ATextDefaults { get; private set; }
    }

    /// <summary>
    /// The default settings of one AText.
    /// </summary>
    public class ATextDefault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ATextDefault"/> class.
        /// </summary>
        /// <param name="displayName">The display name.</param>
        public ATextDefault(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; private set; }
    }
}
