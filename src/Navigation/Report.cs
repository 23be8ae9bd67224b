/*
 * Wraps a report definition fetched from the style model as a displayable navigation item,
 * together with the option panes and report attributes read from its XML element. LoadFromXElement
 * constructs the report first and passes it as parent to each Pane, then fills both collections
 * after construction. The parent is held through a WeakReference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Represents a report as shown in the view model. Wraps an instance of a ReportDefinition, which contains
    /// the data from a ReportDefinition.xml view.
    /// </summary>
    public class Report : IDisplayable
    {
        // Attribute names for XML parsing
        internal const string IDENTIFIER_ATTRIBUTE = "Identifier";
        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";
        /// <summary>
        /// The Panes and Attributes container elements are optional in the XML and hold Pane and
        /// Attribute children.
        /// </summary>
        internal const string PANES_NODE = "Panes";
        internal const string PANE_NODE = "Pane";
        internal const string ATTRIBUTES_NODE = "Attributes";
        internal const string ATTRIBUTE_NODE = "Attribute";

        // Reference to the object in the Style Model 
        private readonly ReportDefinition _reportDefinition;

        // The cached display name, which will either be taken from the XML or from PM, if not specified in the XML.
        private readonly string _displayName;

        // Parent of this report
        private readonly WeakReference _parent;

        /// <summary>
        /// Set only by LoadFromXElement; it is empty, not null, when the XML has no Panes element.
        /// </summary>
        public ReadOnlyCollection<Pane> Panes { get; private set; }

        /// <summary>
        /// Set only by LoadFromXElement; it is empty when the XML has no Attributes element.
        /// </summary>
        public ReadOnlyCollection<ReportAttribute> Attributes { get; private set; }

        public object Parent
        {
            // Reads null once the parent object has been garbage-collected.
            get { return _parent.Target; }
        }
 	    
        private Report(string identifier,
            string displayName,
            ReportDefinition displayableItem,
            object parent)
        {
            // Id is the definition's Name, not the XML Identifier that was used to look the
            // definition up.
            this.Id = identifier;       
            this._reportDefinition = displayableItem;
            // LoadFromXElement passes "" when the DisplayName attribute is absent, so the
            // definition's own DisplayName is used instead.
            this._displayName = String.IsNullOrEmpty(displayName) ? this._reportDefinition.DisplayName : displayName;
            this._parent = new WeakReference(parent);
        }

        /// <summary>
        /// Loads a new Report from the specified Element.
        /// </summary>
        public static Report LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            // The Identifier attribute must be present, because its Value is read directly.
            ReportDefinition reportDefinition = model.GetReportDefinition(element.Attribute(IDENTIFIER_ATTRIBUTE).Value);

            string displayName = (element.Attribute(DISPLAYNAME_ATTRIBUTE) != null) ? 
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value : 
                "";
      
            // Created before its panes so that each pane can receive this report as its parent.
            var result = new Report(reportDefinition.Name, 
                                    displayName, 
                                    reportDefinition,
                                    parent);

            XElement paneElement = element.Element(PANES_NODE);
            List<Pane> panes = new List<Pane>();
            if (paneElement != null)
            {
                // Pane elements are parsed in document order with this report as their parent.
                panes = paneElement.Elements(PANE_NODE)
                           .Select((XElement childElement) => Pane.LoadFromXElement(childElement, model, result))
                           .ToList<Pane>();
            }

            result.Panes = new ReadOnlyCollection<Pane>(panes);

            XElement attributeElement = element.Element(ATTRIBUTES_NODE);
            List<ReportAttribute> attributes = new List<ReportAttribute>();
            if (attributeElement != null)
            {
                // Each Attribute element needs both Context and DisplayName attributes.
                attributes = attributeElement.Elements(ATTRIBUTE_NODE)
                       .Select((XElement childElement) => ReportAttribute.LoadFromXElement(childElement))
                       .ToList<ReportAttribute>();
            }

            result.Attributes = new ReadOnlyCollection<ReportAttribute>(attributes);
            
            return result;
        }

        #region IDisplayable Members

        public ReportDefinition ReportDefinition
        {
            get { return this._reportDefinition; }
        }

        public string DisplayName
        {
            get { return _displayName; }
        }

        public bool IsEnabled
        {
            // Read from the definition on every access rather than cached.
            get { return this._reportDefinition.IsEnabled; }
        }

        public object DisplayableItem
        {
            get { return _reportDefinition; }
        }

        public string Id { get; private set; }

        public bool ShowShortDescription
        {
            get { return false; }
        }

        public string PMObject
        {
            // Resolved through the definition's report settings node on each access.
            get { return ReportDefinition.ReportSettingsNode.Path; } 
        }

        #endregion IDisplayable Members
    }
}
