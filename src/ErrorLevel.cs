using System;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// Enumeration flags that contain error level values.
    /// </summary>
    [Flags]
    public enum ErrorLevel
    {
        /// <summary>
        /// Zero value meaning there isn't an error.
        /// </summary>
        None = 0,

        /// <summary>
        /// Flag indicating this is an error meant for the developer only
        /// </summary>
        Debug = 1, // Developer Only

        /// <summary>
        /// Flag indicating this is information meant for the developer 
        /// </summary>
        Information = 2, // Developer

        /// <summary>
        /// Flag indicating this is meant for the developer and the end user 
        /// </summary>
        Warning = 4, // Developer & User

        /// <summary>
        /// Flag indicating this is an error flag.
        /// </summary>
        Error = 8, // User and Developer

        /// <summary>
        /// Flag indicating this is a success flag.
        /// </summary>
        Success = 16, //User and Developer
        
        /// <summary>
        /// Flag indicating this is meant for the end user 
        /// </summary>
        User = 12,
        
        /// <summary>
        /// Flag indicating this is meant for the developer 
        /// </summary>
        Developer = 15,

        /// <summary>
        /// All flag indicating it's everything.
        /// </summary>
        All = 31
    }
}
