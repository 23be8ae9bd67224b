using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Represents a top-level "Step" category in the navigation.
    /// </summary>
    public class Category : IHierarchyNode<GroupBase>
    {
        // Element names for XML parsing.
        internal const string GROUPS_NODE = "Groups";
        internal const string GROUP_NODE = "Group";
        internal const string REPORTGROUP_NODE = "ReportGroup";

        // Attribute names for XML parsing
        internal const string IDENTIFIER_ATTRIBUTE = "Identifier";
        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";

        private const string IMAGE_RESOURCE_KEY = "ImageResourceKey";
        private const string DEFAULT_IMAGE_RESOURCE_KEY = "IM_IConfigure_Tile_DrawingManager";

        // Weak reference to the parent element (Category).
        // If the reference is null, there is no parent.
        private readonly WeakReference _parent;

        // Specifies the specific identifier of this node (Panes have their own identifiers in the xml component).
        public string Identifier { get; private set; }
        
        // Specifies the specific display name of this node (Panes have their own display names in the xml component).
        public string DisplayName { get; private set; }

        /// <summary>
        /// Specifies the image to display in the UX for this component, referenced by the resource key.
        /// The resource must exist in the application somewhere.
        /// If null, will use the application-wide default.
        /// </summary>
        public string ImageResourceKey { get; private set; }

        /// <summary>
        /// Child items of this category, in order of priority.
        /// </summary>
        public ReadOnlyCollection<GroupBase> Children { get; protected set; }

        public object Parent
        {
            get { return _parent.Target; }
        }

        /// <summary>
        /// Creates a category holding the given groups.
        /// </summary>
        public Category(int identifier, string displayName, string imageResourceKey, IEnumerable<GroupBase> groups, object parent)
            : this(identifier, displayName, imageResourceKey, parent)
        {
            this.Children = new ReadOnlyCollection<GroupBase>(groups.ToList());
        }

        protected Category(int identifier, string displayName, string imageResourceKey, object parent)
        {
            this.Identifier = identifier.ToString();
            this.DisplayName = displayName;
            this.ImageResourceKey = String.IsNullOrEmpty(imageResourceKey) ? DEFAULT_IMAGE_RESOURCE_KEY : imageResourceKey;
            this._parent = new WeakReference(parent);
        }

        /// <summary>
        /// Loads a new Category from the specified XElement.
        /// </summary>
        /// <param name="element">The XElement to load from.</param>
        /// <param name="model">The IStyleModel to populate which contains the data source from the XElement.</param>
        public static Category LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            // A missing attribute uses the default key; an empty one is also replaced, by the
            // constructor.
            var imageResourceKey = ((element.Attribute(IMAGE_RESOURCE_KEY) != null)) ? element.Attribute(IMAGE_RESOURCE_KEY).Value : DEFAULT_IMAGE_RESOURCE_KEY;

            var newCategory = new Category(
                Convert.ToInt32(element.Attribute(IDENTIFIER_ATTRIBUTE).Value),
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value,
                imageResourceKey,
                parent);

            // Groups node is required. All Group elements load before any ReportGroup, so document
            // order between the two kinds is lost.
            var newGroups = element.Element(GROUPS_NODE).Elements(GROUP_NODE)
                .Select((XElement childElement) => Group.LoadFromXElement(childElement, model, newCategory))
                .ToList<GroupBase>();     
            newGroups.AddRange(element.Element(GROUPS_NODE).Elements(REPORTGROUP_NODE)
                .Select((XElement childElement) => ReportGroup.LoadFromXElement(childElement, model, newCategory))
                .ToList<GroupBase>());

            // Children are replaced after load so each child can hold the new category as parent.
            newCategory.Children = new ReadOnlyCollection<GroupBase>(newGroups);
            return newCategory;
        }

        public override string ToString()
        {
            return DisplayName + "(" + Identifier + ")";
        }

        /// <summary>
        /// Gets all displayables under this category that match the given predicate
        /// (or all, if not specified). 
        /// </summary>
        public void GetDisplayables(ICollection<IDisplayable> displayables, Predicate<IDisplayable> filter = null)
        {
            // Lists groups in Children order and delegates filtering to each group.
            foreach (GroupBase group in Children)
            {
                group.GetDisplayables(displayables, filter);
            }
        }
    }
}
