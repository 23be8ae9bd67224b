using System;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Defines a specific pairing of an attribute to set in an ISOGEN model with a context and
    /// a displayname.
    /// </summary>
    public class ReportAttribute
    {
        // Attribute names for XML parsing
        internal const string CONTEXT_ATTRIBUTE = "Context";
        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";

        private ReportAttribute(string context, string displayName)
        {
            this.DisplayName = displayName;
            this.Context = context;
        }

        /// <summary>
        /// Context and DisplayName are both required; a missing one throws NullReferenceException.
        /// </summary>
        public static ReportAttribute LoadFromXElement(XElement element)
        {
            return new ReportAttribute(
                element.Attribute(CONTEXT_ATTRIBUTE).Value,
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value);
        }

        public string Context { get; private set; }

        public string DisplayName { get; private set; }
    }
}
