using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using System.Windows;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Defines a view provider for instantiating a <see cref="FrameworkElement"/> 
    /// that allows the user to edit an Option's parameter.
    /// </summary>
    public interface IOptionEditProvider
    {
        /// <summary>
        /// Instantiates the correct edit UI for the object in accordance with the contract
        /// defined by this interface for view instances.
        /// </summary>
        /// <param name="propertyPath">The property path to the option.</param>
        /// <returns>The instance of the the user interface to edit the Option</returns>
        FrameworkElement GetViewInstance(IDisplayable propertyPath);
    }
}
