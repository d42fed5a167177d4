// Stand-in for the civil layer: a corridor baseline along an alignment and profile.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Baseline : BaseBaseline
    {
        private BaselineRegionCollection regions = new BaselineRegionCollection();

        public Baseline() { }

        public string Name { get; set; } = string.Empty;

        /// <summary>The regions in station order.</summary>
        public BaselineRegionCollection BaselineRegions
        {
            get
            {
                regions.Owner = this;
                foreach (var region in regions)
                    region.Baseline = this;
                return regions;
            }
            set => regions = value ?? new BaselineRegionCollection();
        }

        public override BaselineType BaselineType => BaselineType.None;

        public override double StartStation
        {
            get => BaselineRegions.Count == 0 ? Alignment.StartingStation : BaselineRegions.Min(r => r.StartStation);
            set { if (BaselineRegions.Count > 0) BaselineRegions.OrderBy(r => r.StartStation).First().StartStation = value; }
        }

        public override double EndStation
        {
            get => BaselineRegions.Count == 0 ? Alignment.EndingStation : BaselineRegions.Max(r => r.EndStation);
            set { if (BaselineRegions.Count > 0) BaselineRegions.OrderBy(r => r.EndStation).Last().EndStation = value; }
        }

        public override double[] SortedStations() => BaselineRegions.SelectMany(r => r.SortedStations()).Distinct().OrderBy(s => s).ToArray();

        /// <summary>Adds a region applying the assembly between the stations, every frequency along.</summary>
        public BaselineRegion AddRegion(ObjectId assemblyId, double startStation, double endStation, double frequency)
        {
            var region = new BaselineRegion { AssemblyId = assemblyId, StartStation = startStation, EndStation = endStation, Frequency = frequency };
            BaselineRegions.Add(region);
            region.Baseline = this;
            if (Corridor != null)
                Corridor.IsOutOfDate = true;
            return region;
        }

        /// <summary>Applies the assembly anew at the station, adding it to the built stations of the region holding it.</summary>
        public void UpdateStation(double station)
        {
            foreach (var region in BaselineRegions)
                if (station >= region.StartStation - 1e-9 && station <= region.EndStation + 1e-9 && !region.BuiltStations.Any(s => System.Math.Abs(s - station) < 1e-9))
                    region.BuiltStations = region.BuiltStations.Concat(new[] { station }).OrderBy(s => s).ToList();
        }

        /// <summary>The applied assembly of the region holding the station.</summary>
        public AppliedAssembly GetAppliedAssemblyAtStation(double station)
        {
            foreach (var region in BaselineRegions)
                if (region.SortedStations().Contains(station))
                    return region.AppliedAssemblies.GetItemAt(station);
            throw new System.ArgumentException("No assembly is applied at station " + station + ".");
        }

        /// <summary>The feature lines the applied assemblies draw along this baseline, by point code.</summary>
        public BaselineFeatureLines MainBaselineFeatureLines => new BaselineFeatureLines(this);

        internal IEnumerable<string> PointCodes()
        {
            foreach (var region in BaselineRegions)
                foreach (var station in region.SortedStations())
                    foreach (var sub in region.AppliedAssemblies.GetItemAt(station).GetAppliedSubassemblies())
                        foreach (var point in sub.Points)
                            foreach (var code in point.CorridorCodes)
                                yield return code;
        }
    }
}
