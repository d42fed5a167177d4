// Stand-in for the civil layer: the feature lines a corridor baseline draws, by code.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>One collection a point code: the points of that code joined station after station.</summary>
    public class BaselineFeatureLines
    {
        private readonly BaseBaseline baseline;

        internal BaselineFeatureLines(BaseBaseline baseline)
        {
            this.baseline = baseline;
        }

        public ObjectId CorridorId => baseline.CorridorId;

        public bool IsMainBaseline => baseline is Baseline;

        public ObjectId OffsetAlignmentId => IsMainBaseline ? ObjectId.Null : baseline.AlignmentId;

        /// <summary>
        /// Always empty in this stub; in Civil 3D this property gives the name of the hardcoded
        /// offset baseline when the feature lines belong to one.
        /// </summary>
        public string HardcodedOffsetBaselineName => string.Empty;

        /// <summary>The point codes that have feature lines, in code order.</summary>
        public string[] CodeNames() => FeatureLineCollectionMap.Select(c => c.FeatureLineCodeInfo.CodeName).ToArray();

        public FeatureLineCollectionMap FeatureLineCollectionMap
        {
            get
            {
                var result = new List<FeatureLineCollection>();
                if (!(baseline is Baseline main))
                    return new FeatureLineCollectionMap(result);
                var byCode = new Dictionary<string, Dictionary<int, List<FeatureLinePoint>>>();
                foreach (var region in main.BaselineRegions)
                {
                    foreach (double station in region.SortedStations())
                    {
                        int subIndex = 0;
                        foreach (var sub in region.AppliedAssemblies.GetItemAt(station).GetAppliedSubassemblies())
                        {
                            foreach (var point in sub.Points)
                            {
                                foreach (var code in point.CorridorCodes)
                                {
                                    if (!byCode.TryGetValue(code, out var lines))
                                        byCode[code] = lines = new Dictionary<int, List<FeatureLinePoint>>();
                                    if (!lines.TryGetValue(subIndex, out var points))
                                        lines[subIndex] = points = new List<FeatureLinePoint>();
                                    points.Add(new FeatureLinePoint(station, main.StationOffsetElevationToXYZ(point.StationOffsetElevationToBaseline), false));
                                }
                            }
                            subIndex++;
                        }
                    }
                }
                foreach (var entry in byCode.OrderBy(e => e.Key))
                {
                    var info = new FeatureLineCodeInfo { CodeName = entry.Key, IsConnected = true };
                    var lines = entry.Value.Values.Select(points => new CorridorFeatureLine(CorridorId, entry.Key, points));
                    result.Add(new FeatureLineCollection(CorridorId, info, lines));
                }
                return new FeatureLineCollectionMap(result);
            }
        }
    }
}
