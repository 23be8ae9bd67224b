using System;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// This is an IDisplayable which represents a document (AText) by identifier and an optional display name.
    /// </summary>
    public class AlternativeText : IDisplayable
    {
        // Attribute names for XML parsing
        internal const string IDENTIFIER_ATTRIBUTE = "Identifier";
        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";

        // Attribute only used for XML parsing
        private const string PRIORITY_ATTRIBUTE = "Priority";
        
        // The cached display name, which will either be taken from the XML or from PM, if not specified in the XML.
        private readonly string _displayName;
        
        // Reference to the object in the Style Model 
        private readonly AText _displayableItem;

        // Parent of this pane
        private readonly WeakReference _parent;

        /// <summary>
        /// Read from the required Priority attribute; there is no default.
        /// </summary>
        public int Priority { get; private set; }

        // The parent of this option
        public object Parent
        {
            // Null once the parent has been collected, because only a weak reference is held.
            get { return _parent.Target; }
        }

        public AlternativeText(string displayName, 
            int priority,
            AText displayableItem,
            object parent)
        {
            this._displayName = displayName;
            this.Priority = priority;
            this._displayableItem = displayableItem;
            this._parent = new WeakReference(parent);
        }

        /// <summary>
        /// Loads a new AlternativeText from the specified Element.
        /// </summary>
        public static AlternativeText LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            // Identifier and Priority are required; a missing attribute throws
            // NullReferenceException and non-numeric text throws FormatException.
            int atextId =  Convert.ToInt32(element.Attribute(IDENTIFIER_ATTRIBUTE).Value);
            int priority = Convert.ToInt32(element.Attribute(PRIORITY_ATTRIBUTE).Value);

            // Get DisplayName from XML if defined, otherwise from PM
            string displayName = (element.Attribute(DISPLAYNAME_ATTRIBUTE) != null) ? 
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value : 
                model.ProjectManagerStyle.ConfigConnection.ATextDefaults[atextId].DisplayName;
            
            AText displayableItem = model.GetAText(atextId);

            return new AlternativeText(displayName, priority, displayableItem, parent);
        }

        public override string ToString()
        {
            return DisplayName + "(" + Id + ")";
        }

        #region IDisplayable Members

        public string DisplayName
        {
            get { return _displayName; }
        }

        public object DisplayableItem
        {
            get { return _displayableItem; }
        }

        public string Id
        {
            // Empty when no AText was found for the id, so ToString then shows "Name()".
            get { return _displayableItem == null ? "" : (_displayableItem.IsogenId.ToString()); }
        }

        public bool ShowShortDescription
        {
            get { return true; }
        }

        public string PMObject
        {
            get { return "AlternativeTexts.ATexts"; }
        }

        #endregion IDisplayable Members
    }
}
