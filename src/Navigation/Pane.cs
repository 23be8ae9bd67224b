using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using System.Diagnostics.CodeAnalysis;
using CommonServiceLocator;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Represents a pane, a collection of options that an user may select from to customize their model.
    /// Maintains reference to its parent node, and the collection of Options it holds.
    /// NOTE: A collection of Panes under a single Group must have exacetly one DefaultPane.
    /// </summary>
    public class Pane : IHierarchyNode<IDisplayable>, IDisplayGroup
    {
        // Attribute names for XML parsing
        internal const string OPTIONS_NODE = "Options";
        internal const string OPTION_NODE = "Option";
        internal const string IDENTIFIER_ATTRIBUTE = "Identifier";
        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";
        private const string PRIORITY_ATTRIBUTE = "Priority";
        /// <summary>
        /// IsDefault is true only when the value is exactly "-1"; any other value is false.
        /// </summary>
        private const string ISDEFAULT_ATTRIBUTE = "IsDefault";

        // XML we look fore
        private const string XML_TRUE = "-1";
        
        // Weak reference to the parent element (Group).
        // If the reference is null, there is no parent.
        private readonly WeakReference _parent;

        protected ReadOnlyCollection<IDisplayGroup> _subGroups;

        public string Identifier { get; private set; }

        public string DisplayName { get; private set; }

        public int Priority { get; private set; }

        public bool IsDefault { get; private set; }

        /// <summary>
        /// Parent of this panel.
        /// </summary>
        public object Parent
        {
            get { return _parent.Target; }
        }

        /// <summary>
        /// The children of this group, typically options but may also be search results, in which
        /// case they won't be Options but IDisplayables.
        /// </summary>
        public ReadOnlyCollection<IDisplayable> Children { get; protected set; }

        protected ReadOnlyCollection<IDisplayable> Displayables
        {
            get { return Children; }
        }

        ReadOnlyCollection<IDisplayable> IDisplayGroup.Displayables
        {
            get { return Displayables; }
        }

        ReadOnlyCollection<IDisplayGroup> IDisplayGroup.SubGroups
        {
            get { return _subGroups; }
        }

        /// <summary>
        /// Constructor for a Pane with the given children. If no options are given,
        /// the pane has no children.
        /// </summary>
        public Pane(int identifier, string displayName, int priority, bool isDefault, IEnumerable<IDisplayable> options, object parent)
            : this (identifier, displayName, priority, isDefault, parent)
        {
            // Null options give an empty pane; the list is copied so later changes to the source
            // are not seen.
            this.Children = options != null ? new ReadOnlyCollection<IDisplayable>(options.ToList<IDisplayable>())
                                    : new ReadOnlyCollection<IDisplayable>(new Option[] { });
        }

        private Pane(int identifier, string displayName, int priority, bool isDefault, object parent)
        {
            this.Identifier = identifier.ToString();
            this.DisplayName = displayName;
            this.Priority = priority;
            this.IsDefault = isDefault;
            this._parent = new WeakReference(parent);

            // Empty unless a derived class replaces it.
            this._subGroups = new ReadOnlyCollection<IDisplayGroup>(new IDisplayGroup[] { });
        }

        /// <summary>
        /// Loads a new Pane from the specified XElement.
        /// </summary>
        /// <param name="element">The XElement to load from.</param>
        /// <param name="model">The IStyleModel to populate which contains the data source from the XElement.</param>
        public static Pane LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            // Identifier, DisplayName, Priority, IsDefault and Options are required; a missing one
            // throws.
            var newPane = new Pane(  
                Convert.ToInt32(element.Attribute(IDENTIFIER_ATTRIBUTE).Value),
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value,
                Convert.ToInt32(element.Attribute(PRIORITY_ATTRIBUTE).Value),
                element.Attribute(ISDEFAULT_ATTRIBUTE).Value == XML_TRUE,
                parent);

            List<IDisplayable> options = new List<IDisplayable>();
            foreach(XElement optionElement in element.Element(OPTIONS_NODE).Elements(OPTION_NODE))
            {
                // A failing option is reported and skipped, so the pane loads with the options
                // that succeeded.
                try
                {
                    Option option = Option.LoadFromXElement(optionElement, model, newPane);
                    options.Add(option);
                }
                catch(Exception ex)
                {
                    // This is a minor failure, so log it and continue
                    IMessageReporterService service = ServiceLocator.Current.GetInstance<IMessageReporterService>();
                    // ToString here gives the pane's name and id.
                    string errorMessage = String.Format(Properties.Resources.Error_Loading_Option, newPane.ToString());
                    service.ReportMessage(new SimpleMessage(ErrorLevel.Error, errorMessage, ex.Message));
                }
            }

            // Children are set after load because options need the pane as parent.
            newPane.Children = new ReadOnlyCollection<IDisplayable>(options);
            return newPane;
        }

        public override string ToString()
        {
            return DisplayName + "(" + Identifier + ")";
        }
    }
}
