using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using System.Windows;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.IOptionGroupEditProvider defines methods
    /// used for instantiating an instance of a <see cref="System.Windows.FrameworkElement"/> that represents a group.
    /// </summary>
    public interface IOptionGroupEditProvider
    {
        /// <summary>
        /// Creates a new instance of an element that supports display of the Category object
        /// either providing a view for the whole set of properties, or providing specialized
        /// support for a group of properties. This method is only called when the
        /// presentation layer is requesting an edit provider.
        /// </summary>
        /// <param name="group">The group holding the properties being edited.</param>
        /// <returns>The instance of the the user interface to edit the pane.</returns>
        FrameworkElement GetViewInstance(IDisplayGroup group);
    }
}
