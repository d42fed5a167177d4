using System;

namespace AeccHomePageInterop
{
    /// <summary>
    /// Interop exception
    /// </summary>
    class AeccHomePageInteropException : Exception
    {
        /// <summary>
        /// Constructor for AeccHomePageInteropException.
        /// </summary>
        public AeccHomePageInteropException() : base()
        {

        }
        /// <summary>
        /// Constructor for AeccHomePageInteropException, which takes 1 string argument.
        /// </summary>
        public AeccHomePageInteropException(string message) : base(message)
        {

        }
        /// <summary>
        /// Constructor for AeccHomePageInteropException, which takes a string and an exception.
        /// </summary>
        public AeccHomePageInteropException(string message, Exception innerException) : base(message, innerException)
        {

        }
        
    }
}
