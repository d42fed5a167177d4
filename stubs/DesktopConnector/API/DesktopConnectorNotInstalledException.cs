// Stand-in for the file-sync connector API: the error raised when the connector is not installed (no drives folder is set).
using System;

namespace Autodesk.DesktopConnector.API
{
    [Serializable]
    public class DesktopConnectorNotInstalledException : ApiException
    {
        public DesktopConnectorNotInstalledException() : base("The file-sync connector is not installed.") { }

        public DesktopConnectorNotInstalledException(string message) : base(message) { }
    }
}
