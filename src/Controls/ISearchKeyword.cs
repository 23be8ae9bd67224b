using System;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.Controls
{
    /// <summary>
    /// A keyword of the search box, such as "optionname:", with the text that it filters by.
    /// </summary>
    public interface ISearchKeyword
    {
        /// <summary>
        /// Gets a value indicating whether this instance is valid (it has a filter text).
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Determines whether the target matches the keyword's filter.
        /// </summary>
        /// <param name="target">The target object to test.</param>
        /// <returns><c>true</c> if the target matches; otherwise, <c>false</c>.</returns>
        bool IsMatch(object target);

        /// <summary>
        /// Occurs when the <see cref="SearchText"/> has been updated.
        /// </summary>
        event EventHandler<EventArgs> UpdateSearchText;

        /// <summary>
        /// Gets the tag name of the keyword.
        /// </summary>
        string Keyword { get; }

        /// <summary>
        /// Gets the searchable display name of the keyword.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the complete search text (the tag plus the filter text).
        /// </summary>
        string SearchText { get; }

        /// <summary>
        /// Gets or sets the text that is used to filter items by.
        /// </summary>
        string FilterText { get; set; }

        /// <summary>
        /// Attempts to parse the keyword and data into the filter text.
        /// </summary>
        /// <param name="keyword">The keyword portion of the text.</param>
        /// <param name="data">The text to use as the filter.</param>
        /// <returns><c>true</c> if the text was parsed; otherwise, <c>false</c>.</returns>
        bool ParseText(string keyword, string data);
    }
}
