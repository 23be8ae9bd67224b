namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.IGenericOptionEditProvider is an extended <see cref="IOptionEditProvider"/>
    /// that has a priority associated with it and operates on any option it supports.
    /// </summary>
    public interface IGenericOptionEditProvider : IOptionEditProvider, IGenericEditProvider
    {
    }
}
