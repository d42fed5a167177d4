// Stand-in for the file-sync connector API: the answer to a property request.
using System.Collections.Generic;

namespace Autodesk.DesktopConnector.API
{
    public class PropertyValues
    {
        public IEnumerable<PropertyValue> Values { get; internal set; }
    }
}
