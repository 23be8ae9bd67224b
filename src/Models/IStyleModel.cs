namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// The style model that the navigation is loaded against. The control panel hands it in.
    /// </summary>
    public interface IStyleModel
    {
        /// <summary>
        /// Gets the project manager style the model was built from.
        /// </summary>
        /// <value>The project manager style.</value>
        ProjectManagerNet.StyleHandling.Style ProjectManagerStyle { get; }

        /// <summary>
        /// Gets the AText with the given ISOGEN id.
        /// </summary>
        /// <param name="isogenId">The ISOGEN id.</param>
        /// <returns>The AText, or null if there is none.</returns>
        AText GetAText(int isogenId);

        /// <summary>
        /// Gets the style property at the given path.
        /// </summary>
        /// <param name="path">The property path.</param>
        /// <returns>The style property, or null if there is none.</returns>
        StyleProperty GetStyleProperty(string path);

        /// <summary>
        /// Gets the style node at the given path.
        /// </summary>
        /// <param name="path">The node path.</param>
        /// <returns>The style node, or null if there is none.</returns>
        StyleNode GetStyleNode(string path);

        /// <summary>
        /// Gets the report definition with the given name.
        /// </summary>
        /// <param name="name">The report name.</param>
        /// <returns>The report definition.</returns>
        ReportDefinition GetReportDefinition(string name);
    }
}
