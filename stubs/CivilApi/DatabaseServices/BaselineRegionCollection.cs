// Stand-in for the civil layer: the regions of a baseline, by position or by name.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public class BaselineRegionCollection : List<BaselineRegion>
    {
        /// <summary>The region of that name, or null.</summary>
        public BaselineRegion this[string name] => this.FirstOrDefault(r => r.Name == name);
    }
}
