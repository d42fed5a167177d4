// Stand-in for the file-sync connector API: the error raised when the connector needs an update.
using System;

namespace Autodesk.DesktopConnector.API
{
    [Serializable]
    public class DesktopConnectorRequiresUpdateException : ApiException
    {
        public DesktopConnectorRequiresUpdateException() : base("The file-sync connector requires an update.") { }

        public DesktopConnectorRequiresUpdateException(string message) : base(message) { }
    }
}
