using System.Collections.Generic;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Defines how the locator implementor will find the <see cref="IOptionEditProvider"/>.
    /// </summary>
    /// <typeparam name="TLocatable">The property type which the implementor will use to locate the view.</typeparam>
    public interface IViewLocator<TLocatable>
    {
        /// <summary>
        /// Determines which edit providers can support the specified locatable.
        /// </summary>
        /// <returns>The located view including the property and the group associated with it.</returns>
        IEnumerable<LocatedView<TLocatable>> GetViews(IEnumerable<TLocatable> options);

        /// <summary>
        /// Gets the search data for the provided locatable.
        /// </summary>
        /// <param name="locatable">The locatable.</param>
        /// <returns>The search data.</returns>
        ISearchData GetSearchData(TLocatable locatable);
    }
}
