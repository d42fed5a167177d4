/*
 * Exception raised when a C++ module fails to load, offering message and inner-exception
 * constructors plus the serialization constructor; Nested holds fixed text describing a second
 * exception that follows the primary one.
 */
using System;
using System.Runtime.Serialization;


namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }
}
