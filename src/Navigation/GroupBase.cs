using System;
using System.Collections.Generic;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// This class is the Composite Node of the View Model hierarchy. And it contains
    /// certain base capabilities that overriding classes have in common.
    /// </summary>
    public abstract class GroupBase
    {
        internal const string IDENTIFIER_ATTRIBUTE = "Identifier";
        internal const string DISPLAYNAME_ATTRIBUTE = "DisplayName";

        /// <summary>
        /// Weak reference to the parent element (Category).
        /// If the reference is null, there is no parent.
        /// </summary>
        protected WeakReference _parent;

        /// <summary>
        /// Creates a sequence of new IDisplayGroups
        /// </summary>
        /// <returns>IEnumerable<IDisplayGroup> containing new IDisplayGroup instances.</returns>
        public abstract IEnumerable<IDisplayGroup> ToDisplayGroups();

        /// <summary>
        /// Implementations add matches to the given collection; a null filter accepts everything.
        /// </summary>
        public abstract void GetDisplayables(ICollection<IDisplayable> displayables, Predicate<IDisplayable> filter = null);

        public string Identifier { get; protected set; }
        
        public string DisplayName { get; protected set; }
        
        // Gets the parent node in the hierarchy, if it exists. Else null.
        public object Parent
        {
            // Throws if a derived class never sets _parent; otherwise null after the parent is
            // collected.
            get { return _parent.Target; }
        }

        public override string ToString()
        {
            return DisplayName + "(" + Identifier + ")";
        }

        /// <summary>
        /// Enumerates an instance of an IDisplayGroup (passed in) and its children, and adds
        /// the Displayables in those instances to the ICollection<IDisplayable> passed in, if they pass the Predicate filter
        /// (or always add if no filter is specified). 
        /// NOTE THIS MUTATES THE ICollection PASSED IN by ADDING TO IT.
        /// </summary>
        protected void GetDisplayGroupDisplayables(IDisplayGroup group, ICollection<IDisplayable> displayables, Predicate<IDisplayable> filter)
        {
            // Own displayables are added before those of subgroups, giving depth-first order.
            foreach (var displayable in group.Displayables)
            {
                if (filter == null || filter(displayable))
                {                 
                    displayables.Add(displayable);
                }
            }

            foreach (IDisplayGroup subGroup in group.SubGroups)
            {
                // Recurses with no cycle check, so a group that contains itself would overflow the
                // stack.
                this.GetDisplayGroupDisplayables(subGroup, displayables, filter);
            }
        }
    }
}
