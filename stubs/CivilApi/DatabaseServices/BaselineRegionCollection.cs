// Stand-in for the civil layer: the regions of a baseline, by position or by name.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BaselineRegionCollection : List<BaselineRegion>
    {
        /// <summary>The baseline holding the regions (set by the baseline, not saved).</summary>
        internal Baseline Owner { get; set; }

        /// <summary>The region of that name, or null.</summary>
        public BaselineRegion this[string name] => this.FirstOrDefault(r => r.Name == name);

        /// <summary>Adds a region of the name applying the assembly between the stations; the corridor is then out of date.</summary>
        public BaselineRegion Add(string regionName, ObjectId assemblyId, double startStation, double endStation)
        {
            var region = new BaselineRegion { Name = regionName, AssemblyId = assemblyId, StartStation = startStation, EndStation = endStation };
            Add(region);
            region.Baseline = Owner;
            if (Owner?.Corridor != null)
                Owner.Corridor.IsOutOfDate = true;
            return region;
        }
    }
}
