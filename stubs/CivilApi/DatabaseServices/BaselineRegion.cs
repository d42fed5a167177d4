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

        /// <summary>The distance between applied assemblies along the region (the setting's frequency along tangents).</summary>
        public double Frequency
        {
            get => AppliedAssemblySetting.FrequencyAlongTangents;
            set => AppliedAssemblySetting.FrequencyAlongTangents = value;
        }

        /// <summary>The stations the assembly was applied at by the last rebuild.</summary>
        public List<double> BuiltStations { get; set; } = new List<double>();

        internal Baseline Baseline { get; set; }

        public ObjectId CorridorId => Baseline?.CorridorId ?? ObjectId.Null;

        /// <summary>Whether the corridor's rebuild applies the assembly along this region anew.</summary>
        public bool NeedsProcessing { get; set; } = true;

        public List<OffsetBaseline> OffsetBaselines { get; } = new List<OffsetBaseline>();

        public double[] SortedStations() => BuiltStations.OrderBy(s => s).ToArray();

        /// <summary>Stations added by hand beyond the frequency.</summary>
        public double[] AdditionalStations() => AdditionalStationList.ToArray();

        public AppliedAssemblyCollection AppliedAssemblies => new AppliedAssemblyCollection(this);

        /// <summary>The start, every frequency step after it, the end, and the added stations within the range.</summary>
        internal void Build()
        {
            var stations = new List<double>();
            double step = Frequency > 0 ? Frequency : EndStation - StartStation;
            for (double s = StartStation; s < EndStation - 1e-9 && step > 0; s += step)
                stations.Add(Math.Round(s, 9));
            stations.Add(EndStation);
            foreach (double added in AdditionalStationList)
                if (added >= StartStation && added <= EndStation && !stations.Any(s => Math.Abs(s - added) < 1e-9))
                    stations.Add(added);
            stations.Sort();
            BuiltStations = stations;
        }
    }
}
