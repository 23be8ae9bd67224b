using System.Diagnostics.CodeAnalysis;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
   /// <summary>
    /// Defines metadata used in finding the <see cref="IOptionEditProvider"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces", Justification = "Interface enforced by Composition Container")]
    public interface IOptionEditProviderMetadata
    {
        /// <summary>
        /// This name must match OptionEditProviderExportAttribute.PropertyNames for MEF to build
        /// the metadata view.
        /// </summary>
        string[] PropertyNames { get; }
    }
}
