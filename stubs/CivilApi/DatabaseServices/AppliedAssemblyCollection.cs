// Stand-in for the civil layer: the assemblies applied along a corridor region, by station.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedAssemblyCollection : IEnumerable<AppliedAssembly>
    {
        private readonly BaselineRegion region;

        internal AppliedAssemblyCollection(BaselineRegion region)
        {
            this.region = region;
        }

        public int Count => region.BuiltStations.Count;

        public double[] Stations() => region.BuiltStations.ToArray();

        /// <summary>The assembly applied at the station; throws where none is.</summary>
        public AppliedAssembly GetItemAt(double station)
        {
            if (!region.BuiltStations.Any(s => Math.Abs(s - station) < 1e-9))
                throw new ArgumentException("No assembly is applied at station " + station + ".");
            return new AppliedAssembly(region, station);
        }

        public IEnumerator<AppliedAssembly> GetEnumerator() => region.SortedStations().Select(s => new AppliedAssembly(region, s)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
