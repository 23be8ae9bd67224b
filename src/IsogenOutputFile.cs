using System;
using System.IO;
using System.Linq;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Provides wrapper around those output files that may come from
    /// a completed ISOGEN run.
    /// </summary>
    public class IsogenOutputFile
    {
        /// <summary>
        /// Full path of the file to the ISOGEN output file.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// The type of output file. One of: REPORT, DRAWING, MESSAGE
        /// </summary>
        public string Type { get; private set; }

        public IsogenOutputFile(string path, string type)
        {
            Path = path;
            Type = type;
        }

        /// <summary>
        /// True only for the exact upper-case type "DRAWING".
        /// </summary>
        public bool IsPODFile
        {
            get { return Type == "DRAWING"; }
        }

        /// <summary>
        /// Anything that is neither DRAWING nor MESSAGE counts as a report, including null or
        /// unexpected types.
        /// </summary>
        public bool IsReport
        {
            get { return Type != "DRAWING" && Type != "MESSAGE"; }
        }

        public bool IsMessage
        {
            get { return Type == "MESSAGE"; }
        }

        /// <summary>
        /// Gets the file's content if the file exists.
        /// </summary>
        /// <returns>string containing text of file, or null if file does not exist.</returns>
        public string GetContent()
        {
            // Returns null rather than throwing when the file is missing; the file can still
            // vanish before it is opened.
            if (!System.IO.File.Exists(Path))
            {
                return null;
            }

            // The reader is disposed on return, releasing the file handle.
            using (StreamReader reader = new System.IO.StreamReader(Path))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
