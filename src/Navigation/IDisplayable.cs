namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation.IDisplayable is an object
    /// that can be displayed by simply being added as a child node to a tree.
    /// </summary>
    public interface IDisplayable
    {
        /// <summary>
        /// Gets the name that can be displayed in the hierarchy tree.
        /// </summary>
        /// <value>The name of the display.</value>
        string DisplayName { get; }

        /// <summary>
        /// Gets the displayable item which is the actual model.
        /// </summary>
        /// <value>The item.</value>
        object DisplayableItem { get; }

        /// <summary>
        /// Gets the identifier of the displayable option.
        /// </summary>
        /// <value>The identifier.</value>
        string Id { get; }

        /// <summary>
        /// Gets a value indicating whether to show the short description of the object.
        /// </summary>
        /// <value><c>true</c> if [show short description]; otherwise, <c>false</c>.</value>
        bool ShowShortDescription { get; }

        /// <summary>
        /// Gets the PMObject for the general tab of the generic option settings window.
        /// </summary>
        /// <value>The PMObject.</value>
        string PMObject { get; }
    }
}
