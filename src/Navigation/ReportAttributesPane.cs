using System.Collections.Generic;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Represents a wrapper around a Report that's shown as an
    /// attribute identification pane.
    /// Each ReportGroup generates two Report Attribute panes - one for
    /// the ReportGroup's ReportId, and one for the ATextReportId.
    /// This is used to identify which ReportAttributes need to be defined when adding
    /// a report to the model in these two Context points.
    /// </summary>
    public class ReportAttributesPane : IDisplayGroup
    {
        /// <summary>
        /// Holds the report attribute's Context, not a numeric id.
        /// </summary>
        public string Identifier { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>
        /// Always the highest priority in the navigation flow - all other options are below
        /// this attribute specification. Only ATExts have a lower priority.
        /// </summary>
        public int Priority
        {
            // Fixed at 1 for every instance, so these panes never outrank one another.
            get { return 1; }
        }

        public ReadOnlyCollection<IDisplayable> Displayables { get; private set; }

        /// <summary>
        /// A new empty collection on every get; these panes never have subgroups.
        /// </summary>
        public ReadOnlyCollection<IDisplayGroup> SubGroups {
            get { return new ReadOnlyCollection<IDisplayGroup>(new List<IDisplayGroup>()); }
        }

        public ReportAttributesPane(string context, string displayName, Report report)
        {
            this.Identifier = context;
            this.DisplayName = displayName;
            // The single displayable is the report the attribute belongs to.
            this.Displayables = new ReadOnlyCollection<IDisplayable>(new IDisplayable[] {report});
        }
    }

}
