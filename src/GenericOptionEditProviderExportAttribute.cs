using System;
using System.ComponentModel.Composition;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Export attibute class for <see cref="IGenericOptionEditProvider"/>.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GenericOptionEditProviderExportAttribute : ExportAttribute, IGenericOptionEditProviderMetadata
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericOptionEditProviderExportAttribute"/> class.
        /// </summary>
        /// <param name="priority">The priority.</param>
        public GenericOptionEditProviderExportAttribute(int priority)
            : base(typeof(IGenericOptionEditProvider))
        {
            // MEF exposes this value as IGenericOptionEditProviderMetadata.Priority, because that
            // interface is implemented with a matching property name.
            _priority = priority;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Attribute arguments are fixed at compile time, so the priority cannot change after
        /// export.
        /// </summary>
        private readonly int _priority;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the priority. (Higher numbers get higher priority)
        /// </summary>
        /// <value>The priority.</value>
        public int Priority
        {
            get { return _priority; }
        }

        #endregion

    }
}
