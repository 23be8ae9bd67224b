using System;
using System.ComponentModel.Composition;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Export attibute class for <see cref="IOptionGroupEditProvider"/>.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OptionGroupEditProviderExportAttribute : ExportAttribute, IOptionGroupEditProviderMetadata
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionGroupEditProviderExportAttribute"/> class, with
        /// the specified group identifier and an array of property names.
        /// </summary>
        /// <param name="groupIdentifier">The group identifier.</param>
        /// <param name="propertyNames">The property names.</param>
        /// <param name="searchableText">The searchable text.</param>
        public OptionGroupEditProviderExportAttribute(string groupIdentifier, string[] propertyNames, string[] searchableText)
            : base(typeof(IOptionGroupEditProvider))
        {
            // The arrays are stored by reference and not checked for null.
            _propertyNames = propertyNames;
            _groupIdentifier = groupIdentifier;
            _searchableText = searchableText;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionGroupEditProviderExportAttribute"/> class, with
        /// the specified group identifier and an array of property names.
        /// </summary>
        /// <param name="groupIdentifier">The group identifier.</param>
        /// <param name="propertyNames">The property names.</param>
        public OptionGroupEditProviderExportAttribute(string groupIdentifier, string[] propertyNames)
            : this(groupIdentifier, propertyNames, new string[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionGroupEditProviderExportAttribute"/> class, with
        /// the specified group identifier and a single property name.
        /// </summary>
        /// <param name="groupIdentifier">The group identifier.</param>
        /// <param name="propertyName">Name of the property.</param>
        public OptionGroupEditProviderExportAttribute(string groupIdentifier, string propertyName)
            : this(groupIdentifier, new string[] { propertyName }, new string[0])
        {
        }

        #endregion

        #region Private Members

        private readonly string[] _propertyNames;
        private readonly string _groupIdentifier;
        private readonly string[] _searchableText;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the searchable text.
        /// </summary>
        /// <value>The searchable text.</value>
        public string[] SearchableText
        {
            // The property names here must match IOptionGroupEditProviderMetadata so MEF can map
            // the attribute onto that view.
            get { return _searchableText; }
        }

        /// <summary>
        /// Gets the property names.
        /// </summary>
        /// <value>The property names.</value>
        public string[] PropertyNames
        {
            get { return _propertyNames; }
        }

        /// <summary>
        /// Gets the group identifier.
        /// </summary>
        /// <value>The group identifier.</value>
        public string GroupIdentifier
        {
            get { return _groupIdentifier; }
        }

        #endregion

    }
}
