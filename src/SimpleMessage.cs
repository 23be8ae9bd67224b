namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Simple message class that contains and error level and a message.
    /// </summary>
    public class SimpleMessage : IMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleMessage"/> class.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The message.</param>
        /// <param name="addtionalInformation">The addtional information.</param>
        public SimpleMessage(ErrorLevel level, string message, string addtionalInformation = "")
        {
            // Text and AdditionalInformation are stored as given, so null is kept and not turned
            // into an empty string.
            Level = level;
            Text = message;
            AdditionalInformation = addtionalInformation;
            // HasInformation is fixed here, and the properties have private setters, so it always
            // matches the information passed in.
            HasInformation = !string.IsNullOrEmpty(addtionalInformation);
        }

        /// <summary>
        /// Gets the error level of the message.
        /// </summary>
        /// <value>The error level.</value>
        public ErrorLevel Level { get; private set; }

        /// <summary>
        /// Gets the message itself.
        /// </summary>
        /// <value>The message.</value>
        public string Text { get; private set; }

        /// <summary>
        /// Gets the addtional information.
        /// </summary>
        /// <value>The addtional information.</value>
        public string AdditionalInformation { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance has information.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has information; otherwise, <c>false</c>.
        /// </value>
        public bool HasInformation { get; private set; }
    }
}
