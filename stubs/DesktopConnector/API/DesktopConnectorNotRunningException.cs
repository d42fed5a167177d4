// Stand-in for the file-sync connector API: the error raised when the connector is not running.
using System;

namespace Autodesk.DesktopConnector.API
{
    [Serializable]
    public class DesktopConnectorNotRunningException : ApiException
    {
        public DesktopConnectorNotRunningException() : base("The file-sync connector is not running.") { }

        public DesktopConnectorNotRunningException(string message) : base(message) { }
    }
}
