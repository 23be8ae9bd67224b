using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Service that provides the ability to report messages throughout the code.
    /// </summary>
    public interface IMessageReporterService
    {
        /// <summary>
        /// Gets the messages that have been reported.
        /// </summary>
        /// <value>The user messages.</value>
        ObservableCollection<IMessage> Messages { get; }

        /// <summary>
        /// Reports a message to the collection. This also invokes the change notification.
        /// </summary>
        /// <param name="message">The message.</param>
        void ReportMessage(IMessage message);
        
        /// <summary>
        /// Used to remove messages from the <see cref="Messages"/> collection.
        /// </summary>
        void RemoveMessage(IMessage message);

        /// <summary>
        /// Clears all of the messages from the <see cref="Messages"/> collection.
        /// </summary>
        void ClearMessages();
    }
}
