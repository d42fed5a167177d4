// Stand-in for the desktop telemetry SDK: the component facet naming what an event reports on.
using System.Collections.Generic;

namespace Autodesk.ADPDesktopSDK.Facets
{
    public class Component
    {
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>();

        public string ComponentName { get; set; }
        public string ComponentType { get; set; }

        public void SetComponentAttribute(string name, string value)
        {
            _attributes[name] = value;
        }
    }
}
