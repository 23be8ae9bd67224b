using System;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Service interface that calculates the units and performs conversions without knowledge of UOM XML files.
    /// </summary>
    public interface IUnitsService
    {
        /// <summary>
        /// Gets the units.
        /// </summary>
        /// <param name="unitsType">Type of the units.</param>
        /// <returns>System.String.</returns>
        string GetUnits(string unitsType);

        /// <summary>
        /// The units are internally stored in the model in SI units. This function takes an internal value and converts it to the display units of format.
        /// </summary>
        /// <param name="internalValue">The internal value.</param>
        /// <param name="unitsType">The units type.</param>
        /// <returns>System.Double with the converted value.</returns>
        double ConvertToDisplayUnits(double internalValue, string unitsType);

        /// <summary>
        /// The units are internally stored in the model in SI units. 
        /// This function takes a display value and converts it to the internal format of SI format.
        /// </summary>
        /// <param name="displayValue">The display value.</param>
        /// <param name="unitsType">The units type.</param>
        /// <returns>System.Double with the converted value.</returns>
        double ConvertToInternalUnits(double displayValue, string unitsType);

        /// <summary>
        /// Occurs when [display format changed].
        /// </summary>
        event EventHandler DisplayFormatChanged;
    }
}
