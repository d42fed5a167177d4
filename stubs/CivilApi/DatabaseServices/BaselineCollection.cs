// Stand-in for the civil layer: the baselines of a corridor, by position or by name.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public class BaselineCollection : List<Baseline>
    {
        /// <summary>The baseline of that name, or null.</summary>
        public Baseline this[string name] => this.FirstOrDefault(b => b.Name == name);
    }
}
