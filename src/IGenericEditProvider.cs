using System;
using System.Windows;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Defines a generic edit provider for instantiating a view that allows the user to edit an object's parameter.
    /// </summary>
    public interface IGenericEditProvider
    {
        /// <summary>
        /// Determines whether this instance supports the PropertyName associated with this object.
        /// </summary>
        /// <returns>Boolean flag indicating whether the <paramref name="propertyName"/> is supported (true) or not (false).</returns>
        bool Supports(IDisplayable propertyName);
    }
}
