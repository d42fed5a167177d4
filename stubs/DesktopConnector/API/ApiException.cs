// Stand-in for the file-sync connector API: the base of the errors its calls raise.
using System;

namespace Autodesk.DesktopConnector.API
{
    [Serializable]
    public class ApiException : Exception
    {
        public ApiException() { }

        public ApiException(string message) : base(message) { }

        public ApiException(string message, Exception innerException) : base(message, innerException) { }
    }
}
