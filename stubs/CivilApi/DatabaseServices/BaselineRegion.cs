// Stand-in for the civil layer: a station range of a baseline with one assembly applied.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class BaselineRegion
    {
        public BaselineRegion() { }

        public ObjectId AssemblyId { get; set; }

        public double StartStation { get; set; }

        public double EndStation { get; set; }

        /// <summary>The distance between applied assemblies along the region.</summary>
        public double Frequency { get; set; } = 25.0;

        /// <summary>The stations the assembly was applied at by the last rebuild.</summary>
        public List<double> BuiltStations { get; set; } = new List<double>();

        internal Baseline Baseline { get; set; }

        public ObjectId CorridorId => Baseline?.CorridorId ?? ObjectId.Null;

        public bool NeedsProcessing => false;

        public List<OffsetBaseline> OffsetBaselines { get; } = new List<OffsetBaseline>();

        public double[] SortedStations() => BuiltStations.OrderBy(s => s).ToArray();

        /// <summary>Stations added by hand beyond the frequency; none here.</summary>
        public double[] AdditionalStations() => new double[0];

        public AppliedAssemblyCollection AppliedAssemblies => new AppliedAssemblyCollection(this);

        /// <summary>The start, every frequency step after it, and the end.</summary>
        internal void Build()
        {
            var stations = new List<double>();
            double step = Frequency > 0 ? Frequency : EndStation - StartStation;
            for (double s = StartStation; s < EndStation - 1e-9 && step > 0; s += step)
                stations.Add(Math.Round(s, 9));
            stations.Add(EndStation);
            BuiltStations = stations;
        }
    }
}
