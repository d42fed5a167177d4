using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DesignScriptPolyCurve = Autodesk.DesignScript.Geometry.PolyCurve;
using DesignScriptMesh = Autodesk.DesignScript.Geometry.Mesh;
using DesignScriptGeometry = Autodesk.DesignScript.Geometry.Geometry;
using MgPondType = Autodesk.Civil.DatabaseServices.PondType;
using MgStageStorageCalculationMethod = Autodesk.Civil.DatabaseServices.PondStageStorageCalculationMethod;
using MgPoint3d = Autodesk.AutoCAD.Geometry.Point3d;
using MgPoint3dCollection = Autodesk.AutoCAD.Geometry.Point3dCollection;
using ColPair = System.Collections.Generic.KeyValuePair<object, string>;
using Utilities = Autodesk.AutoCAD.DynamoNodes.Utilities;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Dynamo wrapper for a Civil pond; Freeboard, BottomInfiltrationRate and Boundary are
    /// overridden here because the base class throws for them.
    /// </summary>
    public class Pond : StormwaterControl
    {
        /// <summary>
        /// Maps each pond type to a localized description; PondType() indexes it directly, so a
        /// type missing from this map throws KeyNotFoundException.
        /// </summary>
        public static readonly ImmutableDictionary<object, string> PondTypeDictionary = new[]
        {
            new ColPair(MgPondType.ContourBased, Resources.Resources.POND_TYPE_CONTOUR_BASED),
            new ColPair(MgPondType.SurfaceBased, Resources.Resources.POND_TYPE_SURFACE_BASED),
            new ColPair(MgPondType.Unknown, Resources.Resources.POND_TYPE_UNKNOWN)
        }.ToImmutableDictionary();

        /// <summary>
        /// Same rule for the calculation method: a method not listed here makes
        /// StorageCalculationMethod() throw.
        /// </summary>
        public static readonly ImmutableDictionary<object, string> StorageCalculationMethodDictionary = new[]
        {
            new ColPair(MgStageStorageCalculationMethod.BySurfaceVolume, Resources.Resources.POND_STORAGE_CALC_METHOD_SURFACE_VOLUME),
            new ColPair(MgStageStorageCalculationMethod.ByAreaElevationsUsingConicApproximations, Resources.Resources.POND_STORAGE_CALC_METHOD_CONIC_APPROXIMATION),
            new ColPair(MgStageStorageCalculationMethod.AverageEndAreaMethod, Resources.Resources.POND_STORAGE_CALC_METHOD_AVERAGE_END_AREA)
        }.ToImmutableDictionary();

        internal Pond(DatabaseServices.Pond pond, bool isDynamoOwned) : base(pond, isDynamoOwned)
        {
        }

        internal DatabaseServices.Pond MgdPond => AcObject as DatabaseServices.Pond;

        public override string ToString() => $"Pond(Name = {Name})";

        /// <summary>
        /// The bottom infiltration rate for this pond.
        /// </summary>
        public override double BottomInfiltrationRate => MgdPond.BottomInfiltrationRate;

        /// <summary>
        /// The Boundary (also known as the pond's volume inflection contour) for this pond.
        /// </summary>
        public override DesignScriptPolyCurve Boundary => AutoCADToDynamo.ToPolyCurve(MgdPond.GetOuterBoundaryPolyline());

        /// <summary>
        /// Get contours for this Pond.
        /// </summary>
        public List<PondContour> Contours
        {
            get
            {
                var contours = new List<PondContour>();
                var mgdContours = MgdPond.GetContours();
                if (mgdContours != null)
                {
                    foreach (DatabaseServices.PondContour mgdContour in mgdContours)
                    {
                        // Each contour keeps a reference to the managed pond, so its Pond property
                        // can rebuild a wrapper later.
                        contours.Add(new PondContour(MgdPond, mgdContour));
                    }
                }

                return contours;
            }
        }

        /// <summary>
        /// The freeboard for this pond.
        /// </summary>
        public override double Freeboard => MgdPond.Freeboard;

        /// <summary>
        /// The Mesh for this pond.
        /// </summary>
        public DesignScriptMesh Mesh => AutoCADToDynamo.ToMesh(MgdPond.GetMesh());

        /// <summary>
        /// Create a pond or update its contour data.
        /// </summary>
        /// <param name="contours">
        /// A list of polycurves representing the pond's contours.
        /// </param>
        /// <param name="name">
        /// The name of the Pond.
        /// </param>
        /// <returns>
        /// A Pond with the given name, or null if the operation failed.
        /// </returns>
        public static Pond ByContours(List<DesignScriptPolyCurve> contours, string name)
        {
            // The first lambda creates a new pond; the second runs on every call and, for an
            // existing pond, replaces its contours.
            return ObjectBase.CommonConstruct<Pond, DatabaseServices.Pond>(
                Document.Current,
                ctx => {
                    var pondContours = ContoursFromPolyCurves(contours);
                    var createdObjID = DatabaseServices.Pond.Create(ctx.Database, name, pondContours);
                    // A null creation id gives null, which makes the node return null.
                    return createdObjID.IsNull ? null : createdObjID.GetObject(OpenMode.ForWrite) as DatabaseServices.Pond;
                },
                (ctx, pond, existing) =>
                {
                    if (existing)
                    {
                        var pondContours = ContoursFromPolyCurves(contours);
                        // Contours are set before the rename check, so they stay changed even when
                        // the rename fails below.
                        pond.SetContours(pondContours);
                        if (pond.Name != name)
                        {
                            // The rename is refused when another pond already has the name;
                            // returning false marks the operation as failed.
                            if (!DrainageDesignUtility.EntityExists<DatabaseServices.Pond>(name))
                            {
                                pond.Name = name;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                });
        }

        /// <summary>
        /// Create a pond or update its contour data.
        /// </summary>
        /// <param name="boundary">
        /// A polyline representing the Pond's boundary.  This is also known as the volume inflection contour.
        /// </param>
        /// <param name="depths">
        /// An array of doubles that represent depths for the contours.
        /// </param>
        /// <param name="sideSlopes">
        /// An array of doubles that represent side slopes for the contours.
        /// </param>
        /// <returns>
        /// A Pond with the given name, or null if the operation failed.
        /// </returns>
        public static Pond ByPolyCurve(DesignScriptPolyCurve boundary, string name,
            double[] depths, double[] sideSlopes)
        {
            // The boundary is converted once, outside the lambdas, and reused by both the create
            // path and the update path.
            Polyline boundaryPolyline = DynamoToAutoCAD.ToPolyline(boundary);
            return ObjectBase.CommonConstruct<Pond, DatabaseServices.Pond>(
                Document.Current,
                ctx =>
                {
                    // Invalid depths or slopes throw ArgumentException from inside the construct
                    // callback.
                    var contours = ContoursByDepthsAndSlopes(boundaryPolyline, depths, sideSlopes);
                    var createdObjID = DatabaseServices.Pond.Create(ctx.Database, name, contours);
                    return createdObjID.IsNull ? null : createdObjID.GetObject(OpenMode.ForWrite) as DatabaseServices.Pond;
                },
                (ctx, pond, existing) =>
                {
                    if (existing)
                    {
                        var contours = ContoursByDepthsAndSlopes(boundaryPolyline, depths, sideSlopes);
                        pond.SetContours(contours);
                        if (pond.Name != name)
                        {
                            if (!DrainageDesignUtility.EntityExists<DatabaseServices.Pond>(name))
                            {
                                pond.Name = name;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                });
        }

        /// <summary>
        /// Query the pond's type
        /// </summary>
        [NodeCategory(NodeCategories.QUERY)]
        [MultiReturn(new[] { "Pond Type", "Description" })]
        public Dictionary<string, string> PondType() => new Dictionary<string, string>
        {
            { "Pond Type", MgdPond.PondType.ToString() },
            { "Description", PondTypeDictionary[MgdPond.PondType] }
        };

        /// <summary>
        /// Query the pond's storage calculation method
        /// </summary>
        [NodeCategory(NodeCategories.QUERY)]
        [MultiReturn(new[] { "Storage Calculation Method", "Description" })]
        public Dictionary<string, string> StorageCalculationMethod()
        {
            var stageStorageCalculationMethod = MgdPond.GetStageStorageCalculationMethod();
            return new Dictionary<string, string>
            {
                { "Storage Calculation Method", stageStorageCalculationMethod.ToString() },
                { "Description", StorageCalculationMethodDictionary[stageStorageCalculationMethod] }
            };
        }

        /// <summary>
        /// Set the bottom infiltration rate for this pond.
        /// </summary>
        /// <param name="bottomInfiltrationRate">
        /// The bottom infiltration rate for this pond.
        /// </param>
        public override StormwaterControl SetBottomInfiltrationRate(double bottomInfiltrationRate)
        {
            return DoWriteOperation(p => p.BottomInfiltrationRate = bottomInfiltrationRate);
        }


        /// <summary>
        /// Relocates the contours for this pond.
        /// </summary>
        /// <param name="contours">
        /// A list of polycurves representing one or more pond contours.
        /// </param>
        public Pond SetContours(List<DesignScriptPolyCurve> contours)
        {
            var aeccContours = ContoursFromPolyCurves(contours);
            return DoWriteOperation(p => p.SetContours(aeccContours));
        }

        /// <summary>
        /// Set the freeboard for this pond.
        /// </summary>
        /// <param name="freeboard">
        /// The freeboard for this pond.
        /// </param>
        public override StormwaterControl SetFreeboard(double freeboard)
        {
            return DoWriteOperation(p => p.Freeboard = freeboard);
        }

        /// <summary>
        /// Set the storage calculation method for this pond.
        /// </summary>
        /// <param name="storageCalculationMethod">
        /// The storage calculation method that this pond will use.  Refer to the pond style's Volume tab.
        /// If the pond is surface-based, you will need to use "By Surface Volume", otherwise you can use any of the
        /// other methods.
        /// </param>
        [NodeCategory(NodeCategories.ACTION)]
        public Pond SetStorageCalculationMethod(string storageCalculationMethod)
        {
            // Parsing ignores case but needs the enum member name, such as "AverageEndAreaMethod",
            // not the description text; an unknown name throws ArgumentException.
            var calcMethod = (MgStageStorageCalculationMethod)Enum.Parse(typeof(MgStageStorageCalculationMethod),
                storageCalculationMethod, true);
            return DoWriteOperation(p => p.SetStageStorageCalculationMethod(calcMethod));
        }

        /// <summary>
        /// Export is blocked here; the error text points users to the Pond.Mesh node.
        /// </summary>
        protected override DesignScriptGeometry DoExportGeometry()
        {
            throw new InvalidOperationException(string.Format(Resources.Resources.WARNING_USE_NODE_INSTEAD, "Pond.Mesh"));
        }

        /// <summary>
        /// The pond is opened for write only while the change runs, then set back to read. If the
        /// operation throws, DowngradeOpen is skipped.
        /// </summary>
        internal Pond DoWriteOperation(Action<DatabaseServices.Pond> operation)
        {
            MgdPond.UpgradeOpen();
            operation(MgdPond);
            MgdPond.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Null curves, and a null list, are skipped quietly; the result may be an empty
        /// collection.
        /// </summary>
        private static PondContourCollection ContoursFromPolyCurves(List<DesignScriptPolyCurve> polyCurves)
        {
            var mgdPondContours = new PondContourCollection();
            if (polyCurves != null)
            {
                foreach (var polyCurve in polyCurves)
                {
                    if (polyCurve != null)
                    {
                        var polyline = DynamoToAutoCAD.ToPolyline(polyCurve);
                        mgdPondContours.Add(new DatabaseServices.PondContour(polyline));
                    }
                }
            }

            return mgdPondContours;
        }

        private static PondContourCollection ContoursByDepthsAndSlopes(Polyline boundary,
            double[] depths, double[] slopes)
        {
            ArgumentNullException.ThrowIfNull(boundary, nameof(boundary));
            ArgumentNullException.ThrowIfNull(depths, nameof(depths));
            ArgumentNullException.ThrowIfNull(slopes, nameof(slopes));

            // Each depth needs a side slope, and at least one pair is required.
            if (depths.Length != slopes.Length || depths.Length < 1)
            {
                throw new ArgumentException(Resources.Resources.WARNING_DEPTH_SLOPE_COUNT_MISMATCH);
            }

            ValidateDepths(depths);
            ValidateSideSlopes(slopes);

            // The boundary comes first, and every later contour is offset from the one before it,
            // so the depths add up as steps.
            var contours = new PondContourCollection();
            var startContour = new DatabaseServices.PondContour(boundary);
            contours.Add(startContour);

            var lastContour = startContour;
            for (var i = 0; i < depths.Length; i++)
            {
                // The sign of the depth is dropped; only the sign of the slope picks the
                // direction.
                var depth = Math.Abs(depths[i]);
                var slope = slopes[i];
                // Example: a depth of 2 with a slope of -4 gives side -2 and offset -0.5, a
                // horizontal run of depth divided by slope.
                var side = slope > 0 ? depth : -depth;
                // The offset is always non-positive whatever the signs, so the horizontal step
                // always goes the same way.
                var offset = -Math.Abs(depth / slope);
                var currentContour = lastContour.GetOffsetContour(offset, side);
                contours.Add(currentContour);
                lastContour = currentContour;
            }

            return contours;
        }

        private static void ValidateDepths(params double[] depths)
        {
            // A depth of zero, within 1e-5, would give a contour that does not move; it is
            // rejected.
            if (depths.Any(depth => Utilities.FuzzyEqual(depth, 0.0, 0.00001)))
            {
                throw new ArgumentException(Resources.Resources.WARNING_INVALID_DEPTH_ZERO);
            }
        }

        private static void ValidateSideSlopes(params double[] sideSlopes)
        {
            foreach (var sideSlope in sideSlopes)
            {
                // A slope above 1e8 in size is treated as vertical, since depth/slope would then
                // be near zero.
                if (Math.Abs(sideSlope) > 1.0e8)
                {
                    throw new ArgumentException(Resources.Resources.WARNING_INVALID_SIDE_SLOPE_VERTICAL);
                }

                // A zero slope would divide the depth by zero when the offset is computed.
                if (Utilities.FuzzyEqual(sideSlope, 0.0, 0.00001))
                {
                    throw new ArgumentException(Resources.Resources.WARNING_INVALID_SIDE_SLOPE_HORIZONTAL);
                }
            }
        }
    }
}
