using System.Collections.Generic;
using System.Linq;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// POCO class that contains the results for a sample run from the runtime major database. This keeps track of the reports and success or failure -
    /// therefore it's known whether the output or error files are available.
    /// </summary>
    public class SampleRunResults
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRunResults" /> class.
        /// </summary>
        /// <param name="succeeded">A flag indicating whether the sample run succeeded.</param>
        /// <param name="isogenFiles">The isogen files produced by the sample run.</param>
        /// <param name="runPath">The file or folder path where the run results exist.</param>
        /// <param name="exception">The exception that occurred during the sample run.</param>
        public SampleRunResults(bool succeeded, IEnumerable<IsogenOutputFile> isogenFiles, string runPath, System.Exception exception = null)
        {
            // Succeeded is taken as given and is not derived from the exception, so a run can
            // report failure with a null exception.
            this.Succeeded = succeeded;
            // A null file list becomes an empty list, so PodFile, MessageFile and GetReportFile
            // return null instead of throwing.
            _isogenFiles = isogenFiles ?? new List<IsogenOutputFile>();
            this.RunPath = runPath;
            this.Exception = exception;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRunResults" /> class.
        /// </summary>
        /// <param name="succeeded">A flag indicating whether the sample run succeeded.</param>
        /// <param name="isogenFiles">The isogen files produced by the sample run.</param>
        /// <param name="runPath">The file or folder path where the run results exist.</param>
        /// <param name="resultCode">The process result code.</param>
        /// <param name="errorText">The error text generated from the process.</param>
        public SampleRunResults(bool succeeded, IEnumerable<IsogenOutputFile> isogenFiles, string runPath, int resultCode, string errorText)
        {
            // This overload leaves Exception null, and the first one leaves ResultCode at zero and
            // ErrorText null, so callers tell the two failure kinds apart by which of these is
            // set.
            this.Succeeded = succeeded;
            _isogenFiles = isogenFiles ?? new List<IsogenOutputFile>();
            this.RunPath = runPath;
            this.ResultCode = resultCode;
            this.ErrorText = errorText;
        }

        /// <summary>
        /// Gets a value indicating whether the sample run succeeded.
        /// </summary>
        /// <value><c>true</c> if succeeded; otherwise, <c>false</c>.</value>
        public bool Succeeded { get; private set; }

        /// <summary>
        /// Gets the Pod file.
        /// </summary>
        /// <value>The Pod file.</value>
        public IsogenOutputFile PodFile { get { return _isogenFiles.FirstOrDefault(x => x.IsPODFile); } }

        /// <summary>
        /// Gets the Message file.
        /// </summary>
        /// <value>The Message file.</value>
        public IsogenOutputFile MessageFile { get { return _isogenFiles.FirstOrDefault(x => x.IsMessage); } }

        /// <summary>
        /// Gets the file or folder path where the run results exist.
        /// </summary>
        /// <value>The run path.</value>
        public string RunPath { get; private set; }

        /// <summary>
        /// Gets the exception that occurred during the sample run.
        /// </summary>
        /// <value>The exception.</value>
        public System.Exception Exception { get; private set; }

        /// <summary>
        /// Gets the process result code.
        /// </summary>
        /// <value>The result code.</value>
        /// <remarks>This only exists when the Output/Error files do not parse correctly.</remarks>
        public int ResultCode { get; private set; }

        /// <summary>
        /// Gets the error text generated from the process.
        /// </summary>
        /// <value>The error text.</value>
        /// <remarks>This only exists when the Output/Error files do not parse correctly.</remarks>
        public string ErrorText { get; private set; }
        
        /// <summary>
        /// Retrieves the specific Report Output file for the given file type.
        /// </summary>
        /// <param name="fileType">Type of the file.</param>
        /// <returns>The <see cref="IsogenOutputFile"/> for the given file type</returns>
        public IsogenOutputFile GetReportFile(string fileType)
        {
            // The type is compared with ordinal, case-sensitive string equality, and only the
            // first file of that type is returned when several share it.
            return _isogenFiles.FirstOrDefault(x => x.Type == fileType);
        }

        /// <summary>
        /// The sequence is kept as passed, not copied, so a lazy query is re-evaluated on every
        /// lookup.
        /// </summary>
        private readonly IEnumerable<IsogenOutputFile> _isogenFiles;
    }
}
