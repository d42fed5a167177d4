// Stand-in for the civil layer: the catalog properties of a pressure part, by catalog id.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressurePartPropertyCollection : List<PressurePartProperty>
    {
        /// <summary>The property of the id; one without a value where the part has none of that id.</summary>
        public PressurePartProperty GetProperty(uint id) => this.FirstOrDefault(p => p.Id == id) ?? new PressurePartProperty { Id = id };
    }
}
