using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Pelrenor.PersonalISOGEN.ISOGENControlPanel.Controls;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Search
{
    /// <summary>
    /// Generic TextSearchKeyword control. This defines the keyword by its name (lowercase without spaces), the searchable display name which
    /// are used in the auto complete text box, and the text that the keyword is looking for. This class supports most text based searches where
    /// other keywords may not be necessary.
    /// </summary>
    public abstract class TextSearchKeyword : ISearchKeyword
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextSearchKeyword" /> class.
        /// </summary>
        /// <param name="displayName">Display name of the keyword.</param>
        /// <param name="keyword">The keyword tag name (non-spaced lower case with colon at the end).</param>
        protected TextSearchKeyword(string displayName, string keyword = null)
        {
            _displayName = displayName;
            // Without an explicit keyword, the display name is used with spaces removed and in
            // lower case; for example "Option Name" becomes "optionname:". ToLower uses the
            // current culture.
            _keyword = string.IsNullOrEmpty(keyword) ? _displayName.Replace(" ", "").ToLower() : keyword;
            // A trailing colon is added only when it is missing, so "name" and "name:" both give
            // "name:".
            if (!_keyword.EndsWith(":", System.StringComparison.CurrentCulture))
                _keyword += ":";

            // The filter starts empty, so a new keyword is not valid until text is set.
            _filterText = "";
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid (if the <see cref="FilterText"/> is blank, it shouldn't be selected).
        /// </summary>
        public bool IsValid { get { return !(string.IsNullOrEmpty(FilterText)); } }

        /// <summary>
        /// Used to determine if the searchable object contains matches to the filter.
        /// </summary>
        /// <param name="target">The target object you are testing against.</param>
        /// <returns>boolean value indicating whether the keyword's filter criteria is true.</returns>
        public abstract bool IsMatch(object target);

        /// <summary>
        /// Occurs when the <see cref="SearchText"/> has been updated.
        /// </summary>
        public event EventHandler<EventArgs> UpdateSearchText;

        /// <summary>
        /// Gets the tag name of the keyword.
        /// </summary>
        public string Keyword { get { return _keyword; } }

        /// <summary>
        /// Gets the non-spaded, searchable name of the keyword.
        /// </summary>
        public string DisplayName { get { return _displayName; } }

        /// <summary>
        /// Gets the complete search text (which is tag plus filter text).
        /// </summary>
        public string SearchText { get { return !string.IsNullOrEmpty(_filterText) ? _keyword + " " + _filterText : _keyword; } }

        /// <summary>
        /// Gets or sets the text that is used to filter items by.
        /// </summary>
        public string FilterText { get { return _filterText; } set { SetFilterText(value); } }

        /// <summary>
        /// Attempts to parse this keyword into a filter text component.
        /// </summary>
        /// <param name="keyword">The keyword portion of the string being parsed</param>
        /// <param name="data">The text entered into the autocomplete box that should be used as the filter.</param>
        /// <returns>Boolean value indicating whether it successfully parsed the text.</returns>
        /// <remarks>The text and filter should be split from the original autocomplete text data that is entered. This function will take care of loading the filter.</remarks>
        public bool ParseText(string keyword, string data)
        {
            //Picks up any words after the keyword and attempts to parse them.
            if (keyword.Trim().Equals(_keyword, System.StringComparison.OrdinalIgnoreCase))
            {
                // The keyword is escaped, so regex characters in a keyword match literally. Only the
                // first run of non-space characters after it is captured.
                Regex reg = new Regex(@"\s*" + Regex.Escape(keyword.Trim()) + @"\s*(\S+)?");
                // Keyword and data are joined with no separator, so data "abc" yields the filter
                // "abc", and any words after the first are dropped.
                Match m = reg.Match(keyword.Trim() + data.Trim());
                // Setting the field directly skips SetFilterText, so UpdateSearchText is not
                // raised when text is parsed.
                _filterText = m.Success ? m.Groups[1].Value : "";
                       
                return m.Success;
            }

            // A keyword that does not match, ignoring case, leaves the existing filter text
            // unchanged.
            return false;
        }

        private void SetFilterText(string filterText)
        {
            // The event is raised only on a real change, so setting the same text twice does not
            // notify listeners twice.
            if (_filterText != filterText)
            {
                _filterText = filterText;

                if (UpdateSearchText != null)
                    UpdateSearchText(this, new EventArgs());
            }
        }

        #region Private Fields

        private readonly string _displayName;
        private readonly string _keyword;
        private string _filterText;

        #endregion
    }
}
