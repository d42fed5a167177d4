// Stand-in for the host GIS layer's workflow framework: makes the connection implementation for a provider.
using System.Workflow.ComponentModel;

namespace Autodesk.Gis.Map.Workflow.Services
{
    public static class ConnectImplFactory
    {
        public static ConnectImpl CreateConnection(string providerName, Activity activity)
        {
            return new ConnectImpl(providerName, activity);
        }
    }
}
