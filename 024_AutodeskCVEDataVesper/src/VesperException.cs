using System;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Raised when a Vesper element or file cannot be read or written; the original error is the
    /// inner exception.
    /// </summary>
    [Serializable]
    public class VesperException : Exception
    {
        public VesperExceptionReason Reason { get; private set; }

        public VesperException()
        {
        }

        public VesperException(string message)
            : base(message)
        {
        }

        public VesperException(string message, VesperExceptionReason reason)
            : base(message)
        {
            Reason = reason;
        }

        public VesperException(string message, Exception innerException, VesperExceptionReason reason)
            : base(message, innerException)
        {
            Reason = reason;
        }
    }
}
