using System.ComponentModel;
using System.Xml.Linq;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.ICurrentStyleService
    /// maintains the the <see cref="Models.IStyleModel"/> which forms the data that is shown
    /// to the user throughout the navigation control panel.
    /// </summary>
    public interface ICurrentStyleService : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the current <see cref="Models.IStyleModel"/>.
        /// </summary>
        /// <value>The current.</value>
        IStyleModel Current { get; }

        /// <summary>
        /// Gets or sets the full file system path to the configuration template.
        /// </summary>
        /// <value>The template path.</value>
        string TemplatePath { get; set; }
        
        /// <summary>
        /// Gets or sets the full file system path to the application schema.
        /// </summary>
        /// <value>The app schema path.</value>
        string AppSchemaPath { get; set; }
        
        /// <summary>
        /// Gets or sets the attribute map context.
        /// </summary>
        /// <value>The attribute map context.</value>
        string AttributeMapContext { get; set; }

        /// <summary>
        /// Sets the <see cref="Models.IStyleModel"/> held by at the property, <see cref="ICurrentStyleService.Current"/>.
        /// </summary>
        /// <param name="style">An initialized <see cref="XDocument" /> or <see cref="null" />.</param>
        /// <remarks>
        /// Passing a value of <see cref="null"/> will set the <see cref="Models.IStyleModel"/> to <see cref="null"/>.
        /// </remarks>
        void SetStyle(ProjectManagerNet.StyleHandling.Style style);

        /// <summary>
        /// Export the current document to a file.
        /// </summary>
        void Export();
    }
}
