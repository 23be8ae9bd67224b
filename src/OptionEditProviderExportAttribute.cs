using System;
using System.ComponentModel.Composition;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Export attibute class for <see cref="IOptionEditProvider"/>.
    /// </summary>
    [MetadataAttribute]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class OptionEditProviderExportAttribute : ExportAttribute, IOptionEditProviderMetadata
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionEditProviderExportAttribute"/> class
        /// with an array of property names.
        /// </summary>
        /// <param name="propertyNames">The property names.</param>
        public OptionEditProviderExportAttribute(string[] propertyNames)
            : base(typeof(IOptionEditProvider))
        {
            // The array is kept by reference, so a caller that changes it afterwards changes the
            // exported metadata too.
            _propertyNames = propertyNames;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionEditProviderExportAttribute"/> class
        /// with a single property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public OptionEditProviderExportAttribute(string propertyName)
            : this(new string[] { propertyName })
        {
        }

        #endregion

        #region Private Members

        private readonly string[] _propertyNames;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the property names.
        /// </summary>
        /// <value>The property names.</value>
        public string[] PropertyNames
        {
            // This name must match IOptionEditProviderMetadata.PropertyNames for MEF to build the
            // metadata view.
            get { return _propertyNames; }
        }

        #endregion

    }
}
