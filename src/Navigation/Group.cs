using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using System;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Properties;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Group class that is used as a simple grouping tool. They have a name and a collection of panes.
    /// </summary>
    public class Group : GroupBase
    {
        #region XML Constants

        internal const string PANES_NODE = "Panes";

        internal const string PANE_NODE = "Pane";

        internal const string ATEXTS_NODE = "ATexts";

        internal const string ATEXT_NODE = "AText";

        #endregion

        #region Properties

        /// <summary>
        /// Gets the alternative texts that will only display in the generic option window.
        /// </summary>
        /// <value>The alternative texts.</value>
        public ReadOnlyCollection<IDisplayable> AlternativeTexts { get; private set; }

        /// <summary>
        /// Gets the panes.
        /// </summary>
        /// <value>The panes.</value>
        public ReadOnlyCollection<Pane> Panes { get; private set; }

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="Group" /> class.
        /// </summary>
        /// <param name="identifier">The identification number.</param>
        /// <param name="displayName">The pane display name.</param>
        /// <param name="panes">The panes.</param>
        /// <param name="alternativeTexts">The alternative texts.</param>
        /// <param name="parent">The parent category.</param>
        public Group(int identifier, string displayName, IEnumerable<Pane> panes, IEnumerable<IDisplayable> alternativeTexts, object parent)
            : this(identifier, displayName, parent)
        {
            // Both lists are copied, so later changes to the caller's sequences do not reach the
            // group; null gives an empty collection.
            Panes = panes != null ? new ReadOnlyCollection<Pane>(panes.ToList()) : new ReadOnlyCollection<Pane>(new Pane[0]);
            AlternativeTexts = alternativeTexts != null ? new ReadOnlyCollection<IDisplayable>(alternativeTexts.ToList()) : new ReadOnlyCollection<IDisplayable>(new AlternativeText[0]);
        }

        private Group(int identifier, string displayName, object parent)
        {
            Identifier = identifier.ToString();
            DisplayName = displayName;
            // The parent is held weakly so a child does not keep its category alive; Parent can
            // become null once that is collected.
            _parent = new WeakReference(parent);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts this group of panes to a collection of <see cref="IDisplayGroup"/>.
        /// </summary>
        /// <returns>A collection of <see cref="IDisplayGroup"/>.</returns>
        public override IEnumerable<IDisplayGroup> ToDisplayGroups()
        {
            return Panes;
        }

        /// <summary>
        /// Creates a <see cref="Group"/> object from an XML element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="model">The model.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>Pane.</returns>
        /// <exception cref="System.Exception">Throws an exception if the property path or pane contains any errors.</exception>
        public static Group LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            // Missing identifier or display name attributes throw NullReferenceException, and a
            // non-numeric identifier throws FormatException.
            Group newGroup = new Group(Convert.ToInt32(element.Attribute(IDENTIFIER_ATTRIBUTE).Value),
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value,
                parent);

            // Panes and ATexts elements are required; if either is missing, Element returns null
            // and the following Elements call throws.
            var panes = element.Element(PANES_NODE)
                .Elements(PANE_NODE)
                .Select(childElement => Pane.LoadFromXElement(childElement, model, newGroup)).ToList();

            //Load the alternative texts.
            IEnumerable<IDisplayable> altTexts = element.Element(ATEXTS_NODE)
                .Elements(ATEXT_NODE)
                .Select(childElement => AlternativeText.LoadFromXElement(childElement, model, newGroup));

            // ToList runs the query once to build the stored texts; the Count below and the extra
            // pane then enumerate altTexts again, so each alternative text is loaded more than
            // once and the pane holds different instances.
            newGroup.AlternativeTexts = new ReadOnlyCollection<IDisplayable>(altTexts.ToList());

            //Add the panes.
            if (altTexts.Count() > 0)
                panes.Add(new Pane(-1, Properties.Resources.Alternative_Texts_Pane_Name, 1, true, altTexts, newGroup));

            // Any alternative-texts pane is added after the panes from XML, so it is always last,
            // with id -1 and priority 1.
            newGroup.Panes = new ReadOnlyCollection<Pane>(panes);
            return newGroup;
        }

        /// <summary>
        /// Gets displayable objects from the display group.
        /// </summary>
        /// <param name="displayables">The container that will be used for adding all of the displayables.</param>
        /// <param name="filter">The filter.</param>
        public override void GetDisplayables(ICollection<IDisplayable> displayables, Predicate<IDisplayable> filter = null)
        {
            foreach (Pane pane in this.Panes)
            {
                // Pane displayables are collected before alternative texts, so callers see them in
                // that order.
                GetDisplayGroupDisplayables(pane, displayables, filter);
            }

            foreach (IDisplayable altText in this.AlternativeTexts)
            {
                // A null filter accepts every item.
                if (filter == null || filter(altText))
                {
                    displayables.Add(altText);
                }
            }
        }

        #endregion
    }
}
