// Stand-in for the civil layer: a baseline region's added and deleted stations, its frequency settings, overrides, matching and solid export.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class BaselineRegion
    {
        private static readonly System.Reflection.MethodInfo SetSolidBoundary =
            typeof(Solid3d).GetMethod("SetBoundary", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>The frequencies the rebuild applies the assembly at.</summary>
        public AppliedAssemblySetting AppliedAssemblySetting { get; set; } = new AppliedAssemblySetting();

        /// <summary>The stations added by hand, applied by the next rebuild.</summary>
        public List<double> AdditionalStationList { get; set; } = new List<double>();

        private Corridor OwningCorridor => Baseline?.Corridor;

        private void MarkOutOfDate()
        {
            if (OwningCorridor != null)
                OwningCorridor.IsOutOfDate = true;
        }

        /// <summary>Adds a station (one already added there is kept once); the description is not kept.</summary>
        public void AddStation(double station, string description)
        {
            if (station < StartStation || station > EndStation)
                throw new ArgumentOutOfRangeException(nameof(station));
            if (!AdditionalStationList.Any(s => Math.Abs(s - station) < 1e-9))
                AdditionalStationList.Add(station);
            MarkOutOfDate();
        }

        /// <summary>Removes the station from the added ones and from the stations built; a station the region does not have throws.</summary>
        public void DeleteStation(double station)
        {
            int added = AdditionalStationList.RemoveAll(s => Math.Abs(s - station) < 1e-9);
            int built = BuiltStations.RemoveAll(s => Math.Abs(s - station) < 1e-9);
            if (added + built == 0)
                throw new ArgumentException("The region has no station " + station.ToString(CultureInfo.InvariantCulture) + ".");
            MarkOutOfDate();
        }

        public void ClearAdditionalStations()
        {
            AdditionalStationList.Clear();
            MarkOutOfDate();
        }

        private static double StationOfOverride(string key) =>
            double.Parse(key.Substring(0, key.IndexOf('|')), CultureInfo.InvariantCulture);

        /// <summary>The stations with overridden parameters, in order; geometry is never overridden here.</summary>
        public OverriddenStationInfo[] GetOverriddenStations() =>
            ParameterOverrides.Keys.Select(StationOfOverride).Distinct().OrderBy(s => s)
                .Select(s => new OverriddenStationInfo(s, true, false)).ToArray();

        /// <summary>Clears the overrides made at the station; false where there were none.</summary>
        public bool RemoveOverriddenStation(double station)
        {
            var keys = ParameterOverrides.Keys.Where(k => Math.Abs(StationOfOverride(k) - station) < 1e-6).ToList();
            foreach (var key in keys)
                ParameterOverrides.Remove(key);
            return keys.Count > 0;
        }

        /// <summary>Writes the targets back (the region keeps copies).</summary>
        public void SetTargets(IEnumerable<SubassemblyTargetInfo> targets)
        {
            Targets = targets.Select(t => t.Copy()).ToList();
            MarkOutOfDate();
        }

        /// <summary>Takes over the source region's frequencies, or its assembly and targets, or both.</summary>
        public void Match(BaselineRegion sourceRegion, RegionMatchType matchType)
        {
            if (matchType == RegionMatchType.Frequencies || matchType == RegionMatchType.All)
                AppliedAssemblySetting = sourceRegion.AppliedAssemblySetting.Copy();
            if (matchType == RegionMatchType.AssemblyAndTargets || matchType == RegionMatchType.All)
            {
                AssemblyId = sourceRegion.AssemblyId;
                Targets = sourceRegion.Targets.Select(t => t.Copy()).ToList();
            }
            MarkOutOfDate();
        }

        /// <summary>
        /// One solid for each shape of the codes asked for between each two built stations from start to end:
        /// the shape's outline at the first station joined to its outline at the next. Each solid goes to model
        /// space on a layer named after the corridor and the shape's first code.
        /// </summary>
        public ObjectIdCollection ExportSolids(ExportCorridorSolidsParams exportParams, double startStation, double endStation, Database db)
        {
            var ids = new ObjectIdCollection();
            if (!exportParams.ExportShapes || Baseline == null)
                return ids;
            var stations = SortedStations().Where(s => s >= startStation - 1e-9 && s <= endStation + 1e-9).ToArray();
            string corridorName = OwningCorridor?.Name ?? string.Empty;
            for (int i = 0; i + 1 < stations.Length; i++)
            {
                var from = AppliedAssemblies.GetItemAt(stations[i]).Shapes;
                var to = AppliedAssemblies.GetItemAt(stations[i + 1]).Shapes;
                for (int k = 0; k < from.Count && k < to.Count; k++)
                {
                    var codes = from[k].CorridorCodes;
                    if (exportParams.IncludedCodes.Length > 0 && !codes.Any(exportParams.IncludedCodes.Contains))
                        continue;
                    if (codes.Any(exportParams.ExcludedCodes.Contains))
                        continue;
                    var a = Outline(from[k]);
                    var b = Outline(to[k]);
                    if (a.Count < 3 || a.Count != b.Count)
                        continue;
                    int n = a.Count;
                    var points = a.Concat(b).Select(p => Baseline.StationOffsetElevationToXYZ(p)).ToList();
                    var faces = new List<int[]>
                    {
                        Enumerable.Range(0, n).Reverse().ToArray(),
                        Enumerable.Range(n, n).ToArray(),
                    };
                    for (int j = 0; j < n; j++)
                        faces.Add(new[] { j, (j + 1) % n, n + (j + 1) % n, n + j });
                    var solid = new Solid3d();
                    SetSolidBoundary.Invoke(solid, new object[] { points, faces });
                    solid.SetDatabaseDefaults(db);
                    solid.Layer = LayerFor(db, corridorName + "-" + (codes.FirstOrDefault() ?? "Shape"));
                    using (var tr = db.TransactionManager.StartTransaction())
                    {
                        var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                        var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                        ids.Add(modelSpace.AppendEntity(solid));
                        tr.AddNewlyCreatedDBObject(solid, true);
                        tr.Commit();
                    }
                }
            }
            return ids;
        }

        /// <summary>The shape's boundary points (station, offset, elevation) in link order, each once.</summary>
        private static List<Point3d> Outline(CalculatedShape shape)
        {
            var outline = new List<Point3d>();
            foreach (var link in shape.CalculatedLinks)
            {
                var pts = link.CalculatedPoints.Select(p => p.StationOffsetElevationToBaseline).ToList();
                if (outline.Count > 0 && pts.Count > 0 && !outline[outline.Count - 1].IsEqualTo(pts[0]) && outline[outline.Count - 1].IsEqualTo(pts[pts.Count - 1]))
                    pts.Reverse();
                foreach (var p in pts)
                    if (outline.Count == 0 || !outline[outline.Count - 1].IsEqualTo(p))
                        outline.Add(p);
            }
            if (outline.Count > 1 && outline[0].IsEqualTo(outline[outline.Count - 1]))
                outline.RemoveAt(outline.Count - 1);
            return outline;
        }

        private static string LayerFor(Database db, string name)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                if (!layers.Has(name))
                {
                    layers.UpgradeOpen();
                    var layer = new LayerTableRecord { Name = name };
                    layers.Add(layer);
                    tr.AddNewlyCreatedDBObject(layer, true);
                }
                tr.Commit();
            }
            return name;
        }
    }
}
