// Stand-in for the civil layer: the classifications of user-defined properties, by name.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public class UDPClassificationCollection : List<UDPClassification>
    {
        public bool Contains(string name) => this.Any(c => c.Name == name);

        public UDPClassification this[string name] => this.First(c => c.Name == name);
    }
}
