using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Hierarchy node that represents the root node of the style.
    /// </summary>
    public class StyleRoot : IHierarchyNode<Category>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StyleRoot"/> class.
        /// </summary>
        /// <param name="styleName">Name of the style.</param>
        public StyleRoot(string styleName)
        {
            // Children is left null until a caller sets it, so code that walks the tree must
            // handle a null collection here.
            DisplayName = styleName;
        }

        /// <summary>
        /// The id of the style node.
        /// </summary>
        public string Identifier { get { return "StyleRoot"; } }

        /// <summary>
        /// The display name of the style node.
        /// </summary>
        public string DisplayName { get; set; }
        
        /// <summary>
        /// The parent of the style node. This is always null - there cannot be a parent.
        /// </summary>
        public object Parent { get { return null; } }

        /// <summary>
        /// The children of the style node.
        /// </summary>
        public ReadOnlyCollection<Category> Children { get; set; }

        /// <inherited />
        public override string ToString()
        {
            // ToString returns the style name so bindings that show the node display it directly.
            return DisplayName;
        }
    }
}
