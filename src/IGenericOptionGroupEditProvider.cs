using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Navigation;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.IGenericOptionGroupEditProvider is an extended <see cref="IOptionGroupEditProvider"/>
    /// that has a priority associated with it and operates on a category.
    /// </summary>
    public interface IGenericOptionGroupEditProvider : IOptionGroupEditProvider, IGenericEditProvider 
    {
        /// <summary>
        /// Gets the search data.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns>ISearchData</returns>
        ISearchData GetSearchData(IDisplayGroup group);
        
        /// <summary>
        /// Determines whether this instance supports the properties from the specified group.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns>bool</returns>
        bool Supports(IDisplayGroup group);
    }
}
