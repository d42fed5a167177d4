// Stand-in for the civil layer: the values of user-defined properties an object carries, by classification and property name.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class UDPValues
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static string Key(UDP udp) => udp.ClassificationName + "/" + udp.Name;

        public object Get(UDP udp) => values.TryGetValue(Key(udp), out var v) ? v : null;

        public void Set(UDP udp, object value) => values[Key(udp)] = value;
    }
}
