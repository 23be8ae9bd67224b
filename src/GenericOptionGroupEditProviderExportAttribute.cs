using System;
using System.ComponentModel.Composition;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Export attibute class for <see cref="IGenericOptionGroupEditProvider"/>.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GenericOptionGroupEditProviderExportAttribute : ExportAttribute, IGenericOptionGroupEditProviderMetadata
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericOptionGroupEditProviderExportAttribute"/> class.
        /// </summary>
        /// <param name="priority">The priority.</param>
        public GenericOptionGroupEditProviderExportAttribute(int priority)
            : base(typeof(IGenericOptionGroupEditProvider))
        {
            // MEF exposes this value as IGenericOptionGroupEditProviderMetadata.Priority, because
            // the property names match.
            _priority = priority;
        }

        #endregion

        #region Private Members

        private readonly int _priority;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the priority. (Higher numbers get higher priority)
        /// </summary>
        /// <value>The priority.</value>
        public int Priority
        {
            // Attribute arguments are fixed at compile time, so the priority cannot change after
            // export.
            get { return _priority; }
        }

        #endregion
    }
}
