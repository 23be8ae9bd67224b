namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// User messages are used throughout the code to establish messages that are sent up to the user.
    /// They also establish a hierarchy for developer to user communication.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Gets the level of the message. Whether it's debug, information, warning, or error.
        /// </summary>
        /// <value>The level.</value>
        ErrorLevel Level { get; }

        /// <summary>
        /// Gets the message itself.
        /// </summary>
        /// <value>The text.</value>
        string Text { get; }

        /// <summary>
        /// Gets a value indicating whether this instance has more more information to display.
        /// </summary>
        /// <value><c>true</c> if this instance has more information; otherwise, <c>false</c>.</value>
        bool HasInformation { get;  }
    }
}
