using System;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Option class that wraps a style property or a style node so that it can be displayed in the navigation hierarchy.
    /// </summary>
    public class Option : IDisplayable
    {
        #region XML Constants

        /// <summary>
        /// Options are identified by the model path, read from the Path attribute.
        /// </summary>
        internal const string IDENTIFIER_ATTRIBUTE = "Path";

        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";

        private const string SHOW_SHORT_DESCRIPTION_ATTRIBUTE = "ShowShortDescription";

        #endregion

        #region Private Members

        private readonly string _displayName;
        private readonly object _displayableItem;
        private readonly string _identifier;
        private readonly WeakReference _parent;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="Option" /> class.
        /// </summary>
        /// <param name="displayName">The option display name.</param>
        /// <param name="displayableItem">The style property or style node that is displayed.</param>
        /// <param name="showShortDescription">if set to <c>true</c> the short description is shown.</param>
        /// <param name="parent">The parent.</param>
        /// <exception cref="System.ArgumentException">Thrown when the item is neither a style property nor a style node.</exception>
        public Option(string displayName, object displayableItem, bool showShortDescription, object parent)
        {
            ShowShortDescription = showShortDescription;

            // Only style properties and style nodes are accepted, so the cast below cannot fail; a
            // null item is rejected here too.
            if (!(displayableItem is StyleProperty) && !(displayableItem is StyleNode))
                throw new ArgumentException(Properties.Resources.Invalid_Argument, "displayableItem");

            _displayName = displayName;
            _displayableItem = displayableItem;

            StyleProperty property = displayableItem as StyleProperty;
            // The identifier is the model path and is captured once, so it does not follow later
            // path changes in the model.
            _identifier = property != null ? property.Path : ((StyleNode)displayableItem).Path;

            // The parent is held weakly so the option does not keep its group alive; Parent can
            // return null.
            _parent = new WeakReference(parent);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether to show the short description of the object.
        /// </summary>
        /// <value><c>true</c> if [show short description]; otherwise, <c>false</c>.</value>
        public bool ShowShortDescription { get; private set; }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public object Parent
        {
            get { return _parent.Target; }
        }

        /// <summary>
        /// Gets the name that can be displayed in the hierarchy tree.
        /// </summary>
        /// <value>The name of the display.</value>
        public string DisplayName
        {
            get { return _displayName; }
        }

        /// <summary>
        /// Gets the displayable item which is the actual model.
        /// </summary>
        /// <value>The item.</value>
        public object DisplayableItem
        {
            get { return _displayableItem; }
        }

        /// <summary>
        /// Gets the identifier of the option, which is the path of the underlying item.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id
        {
            get { return _identifier; }
        }

        /// <summary>
        /// Gets the PMObject for the general tab of the generic option settings window.
        /// </summary>
        /// <value>The PMObject.</value>
        public string PMObject
        {
            get
            {
                StyleProperty property = _displayableItem as StyleProperty;
                if (property != null)
                    return property.Descriptor.FullPath;

                // Only collection nodes give a PMObject; other style nodes fall through to an
                // empty string.
                StyleCollectionNode collectionNode = _displayableItem as StyleCollectionNode;
                if (collectionNode != null)
                    return collectionNode.Descriptor.FullPath;

                return string.Empty;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an <see cref="Option"/> object from an XML element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="model">The model.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>Option.</returns>
        /// <exception cref="System.Exception">Throws an exception if the path cannot be found in the model.</exception>
        public static Option LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            // A missing Path attribute throws NullReferenceException here.
            string path = element.Attribute(IDENTIFIER_ATTRIBUTE).Value;
            XAttribute displayNameAttribute = element.Attribute(DISPLAYNAME_ATTRIBUTE);
            string displayName = displayNameAttribute != null ? displayNameAttribute.Value : "";

            // A path that matches both a property and a node resolves to the property, because
            // properties are looked up first.
            object item = model.GetStyleProperty(path);
            if (item == null)
                item = model.GetStyleNode(path);

            if (item == null)
                throw new Exception(string.Format(Properties.Resources.Invalid_Path_Loading_Option, path, parent));

            //Fall back to the display name of the model item.
            if (string.IsNullOrEmpty(displayName))
            {
                StyleProperty property = item as StyleProperty;
                displayName = property != null ? property.Descriptor.DisplayName : ((StyleNode)item).DisplayName;
            }

            // ShowShortDescription defaults to true when the attribute is missing. A present but
            // unparsable value sets it to false, because TryParse writes false on failure.
            bool showShortDescription = true;
            XAttribute showShortDescriptionAttribute = element.Attribute(SHOW_SHORT_DESCRIPTION_ATTRIBUTE);
            if (showShortDescriptionAttribute != null)
                bool.TryParse(showShortDescriptionAttribute.Value, out showShortDescription);

            return new Option(displayName, item, showShortDescription, parent);
        }

        /// <inherited />
        public override string ToString()
        {
            // Example: display name "Size" with path "A/B" gives "Size(A/B)".
            return DisplayName + "(" + _identifier + ")";
        }

        #endregion
    }
}
