// Stand-in for the file-sync connector API: the error raised when the connector API needs an update.
using System;

namespace Autodesk.DesktopConnector.API
{
    [Serializable]
    public class DesktopConnectorApiRequiresUpdateException : ApiException
    {
        public DesktopConnectorApiRequiresUpdateException() : base("The file-sync connector API requires an update.") { }

        public DesktopConnectorApiRequiresUpdateException(string message) : base(message) { }
    }
}
