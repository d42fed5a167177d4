// Stand-in for the file-sync connector API: the error raised when the connector must be updated before use.
using System;

namespace Autodesk.DesktopConnector.API
{
    [Serializable]
    public class DesktopConnectorForcedUpdateException : ApiException
    {
        public DesktopConnectorForcedUpdateException() : base("The file-sync connector must be updated.") { }

        public DesktopConnectorForcedUpdateException(string message) : base(message) { }
    }
}
