namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Defines metadata used in finding the <see cref="IGenericOptionEditProvider"/>.
    /// </summary>
    public interface IGenericOptionEditProviderMetadata
    {
        /// <summary>
        /// Gets the priority. (Higher numbers get higher priority)
        /// </summary>
        /// <value>The priority.</value>
        int Priority { get; }
    }
}
