namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Models
{
    /// <summary>
    /// An alternative text of the style.
    /// </summary>
    public class AText
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AText"/> class.
        /// </summary>
        /// <param name="isogenId">The ISOGEN id.</param>
        public AText(int isogenId)
        {
            IsogenId = isogenId;
        }

        /// <summary>
        /// Gets the ISOGEN id.
        /// </summary>
        /// <value>The ISOGEN id.</value>
        public int IsogenId { get; private set; }
    }
}
