// Stand-in for the civil layer: a corridor, built from baselines, regions and the assemblies applied along them.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A corridor is out of date from the time it is made (or its baselines change) until it is
    /// rebuilt; rebuilding applies each region's assembly at its start, every frequency step and
    /// its end, and flags the corridor up to date.
    /// </summary>
    public partial class Corridor : Entity
    {
        [DrawingField]
        private BaselineCollection baselines = new BaselineCollection();

        public Corridor() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        public bool IsOutOfDate { get; set; } = true;

        public bool RebuildAutomatic { get; set; }

        public double MaximumTriangleSideLength { get; set; }

        public string CodeSetStyleName { get; set; } = "All Codes";

        public bool IsReferenceObject => false;

        public ObjectId FolderId => ObjectId.Null;

        /// <summary>The baselines, in the order they were added.</summary>
        public BaselineCollection Baselines
        {
            get
            {
                baselines.Owner = this;
                foreach (var baseline in baselines)
                    baseline.Corridor = this;
                return baselines;
            }
        }

        /// <summary>The codes of the points of the assemblies applied, each once, as feature-line codes.</summary>
        public IList<FeatureLineCodeInfo> FeatureLineCodeInfos
        {
            get
            {
                var codes = new List<FeatureLineCodeInfo>();
                var seen = new HashSet<string>();
                foreach (var baseline in Baselines)
                    foreach (var code in baseline.PointCodes())
                        if (seen.Add(code))
                            codes.Add(new FeatureLineCodeInfo { CodeName = code, IsConnected = true });
                return codes;
            }
        }

        /// <summary>The extents of the points the applied assemblies placed; a corridor never built has none.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var extents = new Extents3d();
                bool any = false;
                foreach (var baseline in Baselines)
                    foreach (var region in baseline.BaselineRegions)
                        foreach (double station in region.SortedStations())
                            foreach (var sub in region.AppliedAssemblies.GetItemAt(station).GetAppliedSubassemblies())
                                foreach (var point in sub.Points)
                                {
                                    var xyz = baseline.StationOffsetElevationToXYZ(point.StationOffsetElevationToBaseline);
                                    if (!any)
                                        extents = new Extents3d(xyz, xyz);
                                    else
                                        extents.AddPoint(xyz);
                                    any = true;
                                }
                if (!any)
                    throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.NullExtents);
                return extents;
            }
        }

        /// <summary>A 3D polyline along each feature line of its baselines, with this corridor's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            foreach (var baseline in Baselines)
                foreach (var collection in baseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
                    foreach (var featureLine in collection)
                    {
                        var points = new Point3dCollection();
                        foreach (var point in featureLine.FeatureLinePoints)
                            points.Add(point.XYZ);
                        var polyline = new Polyline3d(Poly3dType.SimplePoly, points, false);
                        polyline.SetPropertiesFrom(this);
                        entitySet.Add(polyline);
                    }
        }

        /// <summary>Adds a baseline along the alignment and profile; the corridor is then out of date.</summary>
        public Baseline AddBaseline(ObjectId alignmentId, ObjectId profileId)
        {
            var baseline = new Baseline { AlignmentId = alignmentId, ProfileId = profileId };
            baselines.Add(baseline);
            baseline.Corridor = this;
            IsOutOfDate = true;
            return baseline;
        }

        /// <summary>The subassembly targets of every region.</summary>
        public SubassemblyTargetInfo[] GetTargets() => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.SelectMany(System.Linq.Enumerable.SelectMany(Baselines, b => b.BaselineRegions), r => r.Targets));

        /// <summary>Applies the assemblies anew at the stations of the regions set to build, on the baselines set to build.</summary>
        public void Rebuild()
        {
            foreach (var baseline in Baselines)
                foreach (var region in baseline.BaselineRegions)
                    if (baseline.NeedsProcessing && region.NeedsProcessing)
                        region.Build();
            IsOutOfDate = false;
        }

        /// <summary>Creates an empty corridor with the name in the model space of the document's drawing.</summary>
        public static ObjectId Create(CivilDocument document, string corridorName)
        {
            Database db = document.Database;
            var corridor = new Corridor { Name = corridorName };
            corridor.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(corridor);
                tr.AddNewlyCreatedDBObject(corridor, true);
                tr.Commit();
                return id;
            }
        }
    }
}
