using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;
using CommonServiceLocator;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Properties;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// This is the composite object for a Report. It has an identifier and display name.
    /// It has one or more reports which are used for layout, and one or more ATexts
    /// which are used as alternatives to that same layout.
    /// It also contains references to two ReportAttributes, one for the Layout Report
    /// assigned to the report attribute, and one for the ATexts (Alternative Texts) attribute.
    /// </summary>
    public class ReportGroup : GroupBase
    {
        internal const string REPORTS_NODE = "Reports";
        internal const string REPORT_NODE = "Report";

        private const string ATEXTS_NODE = "ATexts";
        private const string ATEXT_NODE = "AText";

        public ReadOnlyCollection<Report> Reports { get; private set; }

        public ReadOnlyCollection<AlternativeText> AlternativeTexts { get; private set; }

        private ReportGroup(int identifier, string displayName, object parent)
        {
            this.Identifier = identifier.ToString();
            this.DisplayName = displayName;
            this._parent = new WeakReference(parent);
        }

        /// <summary>
        /// Order is the report-type pane, then the selected report's panes and attribute panes
        /// when it is one of this group's reports, then alternative texts.
        /// </summary>
        public override IEnumerable<IDisplayGroup> ToDisplayGroups()
        {
            List<IDisplayGroup> result = new List<IDisplayGroup>();
            // Id -1 and priority 0 mark a pane built in code rather than loaded from XML.
            Pane layoutReportPane = new Pane(-1, Resources.Reports_Pane_Report_Type, 0, true, this.Reports, this);
            result.Add(layoutReportPane);

            // The selected report comes from shared navigation state and may belong to another
            // group; only one of this group's own reports adds its panes.
            INavigationStateService navigationState = ServiceLocator.Current.GetInstance<INavigationStateService>();
            var selectedReport = navigationState.SelectedReport;

            if (selectedReport != null && this.Reports.Contains(selectedReport))
            {
                result.AddRange(selectedReport.Panes);
                foreach (ReportAttribute attribute in selectedReport.Attributes)
                {
                    // One pane per attribute, each showing the selected report.
                    ReportAttributesPane attributePane = new ReportAttributesPane(attribute.Context, attribute.DisplayName, selectedReport);
                    result.Add(attributePane);                    
                }
            }

            // The alternative texts pane is shown only when there is at least one text.
            if (this.AlternativeTexts.Count > 0)
            {
                Pane alternativeTextsPane = new Pane(-1, Resources.Reports_Pane_Alternative_Texts, 0, true, AlternativeTexts, this);
                result.Add(alternativeTextsPane);
            }

            return result;
        }

        public static ReportGroup LoadFromXElement(XElement element, IStyleModel model, object parent)
        {
            var newReportGroup = new ReportGroup(
                Convert.ToInt32(element.Attribute(IDENTIFIER_ATTRIBUTE).Value),
                element.Attribute(DISPLAYNAME_ATTRIBUTE).Value,
                parent);

            // Reports is required; a missing node throws NullReferenceException.
            IEnumerable<Report> reports = element.Element(REPORTS_NODE).Elements(REPORT_NODE)
                                              .Select((XElement childElement) => Report.LoadFromXElement(childElement, model, newReportGroup));
          
            // ToList runs the lazy Select once, so each report loads exactly once.
            newReportGroup.Reports = new ReadOnlyCollection<Report>(reports.ToList());

            IEnumerable<AlternativeText> alternativeTexts = new List<AlternativeText>();
            XElement atextsElement = element.Element(ATEXTS_NODE);
            if (atextsElement != null)
            {
                alternativeTexts = atextsElement.Elements(ATEXT_NODE)
                       .Select((XElement childElement) => AlternativeText.LoadFromXElement(childElement, model, newReportGroup));
            }

            // The lazy selection is materialised here, which is when the ATexts actually load.
            newReportGroup.AlternativeTexts = new ReadOnlyCollection<AlternativeText>(alternativeTexts.ToList());
     
            return newReportGroup;
        }

        /// <summary>
        /// Gets all displayables under this category that match the given predicate
        /// (or all, if not specified). 
        /// </summary>
        public override void GetDisplayables(ICollection<IDisplayable> displayables, Predicate<IDisplayable> filter = null)
        {
            // Each report comes before its pane contents; texts are added last.
            foreach (Report report in this.Reports)
            {
                // Add the report if it passes the filter
                if (filter == null || filter(report))
                {
                    displayables.Add(report);
                }

                // Then add each of its panes' elements if they pass the filter
                foreach (Pane pane in report.Panes)
                {
                    this.GetDisplayGroupDisplayables(pane, displayables, filter);
                }
            }

            // Then add any alternative texts that pass the filter
            foreach (AlternativeText alternativeText in this.AlternativeTexts)
            {
                if (filter == null || filter(alternativeText))
                {
                    displayables.Add(alternativeText);
                }
            }
        }
 	 
    }
}
