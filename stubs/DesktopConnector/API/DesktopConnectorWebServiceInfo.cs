// Stand-in for the file-sync connector API: where the connector's local web service listens.
using System;

namespace Autodesk.DesktopConnector.API
{
    public class DesktopConnectorWebServiceInfo
    {
        public string Token { get; internal set; }

        public Uri Endpoint { get; internal set; }
    }
}
