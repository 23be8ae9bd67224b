/*
 * Metadata view for group edit providers; OptionGroupEditProviderExportAttribute supplies these
 * values through its constructors.
 */
using System.Diagnostics.CodeAnalysis;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Defines metadata used in finding the <see cref="IOptionGroupEditProvider"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces", Justification = "Interface enforced by Composition Container")]
    public interface IOptionGroupEditProviderMetadata
    {
        string GroupIdentifier { get; }
        /// <summary>
        /// Empty array when the export attribute is built without searchable text.
        /// </summary>
        string[] SearchableText { get; }
        string[] PropertyNames { get; }
    }
}
