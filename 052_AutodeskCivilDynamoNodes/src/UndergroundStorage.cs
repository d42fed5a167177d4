/*
 * Wraps a Civil 3D underground storage object as a Dynamo node, exposing its boundary,
 * stage-storage design, void ratios and bottom infiltration rate. ByPolyCurve validates a closed,
 * planar, horizontal, line-only polycurve. It then passes CommonConstruct two callbacks: one
 * creates the object, and one brings an existing object in line with the inputs. Each setter reads
 * the stage design collection, edits that copy, then upgrades the object to write, stores the
 * collection and downgrades again. VoidRatioAtDepth treats the first stage as the shallowest and
 * the last as the deepest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;

using Autodesk.Civil.DatabaseServices;

using Dynamo.Graph.Nodes;

using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;

using DSPoint = Autodesk.DesignScript.Geometry.Point;
using Line = Autodesk.DesignScript.Geometry.Line;

namespace Autodesk.Civil.DynamoNodes
{
    public class UndergroundStorage : StormwaterControl
    {
        /// <summary>
        /// The "as" cast yields null if AcObject is not an underground storage.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.UndergroundStorage MgdUndergroundStorage => AcObject as Autodesk.Civil.DatabaseServices.UndergroundStorage;
        internal UndergroundStorage(Autodesk.Civil.DatabaseServices.UndergroundStorage undergroundStorage, bool isDynamoOwned) : base(undergroundStorage, isDynamoOwned) { }

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            // The using block disposes the temporary solid once it has been converted to a Dynamo
            // solid.
            using (var solid = MgdUndergroundStorage.GetSolid())
                return solid.ToSolid();
        }

        public override string ToString()
        {
            return $"UndergroundStorage(Name = {Name})";
        }

        public override double BottomInfiltrationRate => MgdUndergroundStorage.BottomInfiltrationRate;

        public static UndergroundStorage ByPolyCurve(PolyCurve boundary, string name, double depth)
        {
            // Validation runs before any points are read, so an unsuitable curve throws
            // ArgumentException and nothing is created.
            ValidateBoundaryForUgs(boundary);
            var boundaryPoints = boundary.Points.ToList();
            // The boundary lies in a plane parallel to world XY, so every point has the same Z.
            // The first point's Z therefore serves as the top elevation.
            var topElevation = boundaryPoints[0].Z;
            var points2d = DrainageDesignUtility.ToPoint2dCollection(boundaryPoints);

            return ObjectBase.CommonConstruct<UndergroundStorage, Autodesk.Civil.DatabaseServices.UndergroundStorage>(
                Document.Current,
                (ctx) =>
                {
                    // Create UndergroundStorage

                    var id = Autodesk.Civil.DatabaseServices.UndergroundStorage.Create(ctx.Database, name, points2d, topElevation, depth);
                    // A null id means Create produced nothing, so this callback returns null
                    // instead of an object.
                    if (id.IsNull)
                    {
                        return null;
                    }

                    return id.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.UndergroundStorage;
                },
                (ctx, ugs, existing) =>
                {
                    // This callback runs for new and existing objects. A new object needs no
                    // changes because Create already applied every input.
                    if (existing)
                    {
                        if (ugs.BoundaryPoints != points2d)
                            ugs.BoundaryPoints = points2d;
                        var stageDesignCollection = ugs.GetStageDesign();
                        if (stageDesignCollection is not null)
                        {
                            // With exactly two stages, only the last one's depth is changed. Any
                            // other count is first cut down to the first stage and then gets the
                            // new depth appended. For example, stages at 0, 1, 2 and 3 with depth
                            // 4 become 0 and 4.
                            if (stageDesignCollection.Count == 2)
                            {
                                var d = stageDesignCollection.LastOrDefault();
                                if (d is not null && !d.Depth.FuzzyEqual(depth))
                                {
                                    d.Depth = depth;
                                    ugs.SetStageDesign(stageDesignCollection);
                                }
                            }
                            else
                            {
                                while (stageDesignCollection.Count > 1)
                                    stageDesignCollection.RemoveAt(1);
                                stageDesignCollection.Add(depth);
                                ugs.SetStageDesign(stageDesignCollection);
                            }
                        }

                        // The top elevation is changed by moving the location's Z while keeping
                        // its X and Y.
                        if (!ugs.TopElevation.FuzzyEqual(topElevation))
                        {
                            var p = ugs.Location;
                            ugs.Location = new Point3d(p.X, p.Y, topElevation);
                        }

                        // The rename is applied only when no other underground storage already
                        // uses the name. Otherwise the callback returns false and the other
                        // updates are left in place.
                        if (ugs.Name != name)
                        {
                            if (!DrainageDesignUtility.EntityExists<Autodesk.Civil.DatabaseServices.UndergroundStorage>(name))
                                ugs.Name = name;
                            else
                                return false;
                        }
                    }

                    return true;
                });
        }
        
        public override PolyCurve Boundary
        {
            get
            {
                var boundaryPointColl = MgdUndergroundStorage.BoundaryPoints;
                var elevation = MgdUndergroundStorage.TopElevation;

                var pts = new List<DSPoint>();
                // The loop stops before the last stored point. ByPoints with true then closes the
                // curve back to the first point at the top elevation.
                for (int i = 0; i < boundaryPointColl.Count - 1; ++i)
                {
                    var pt = boundaryPointColl[i];
                    pts.Add(DSPoint.ByCoordinates(pt.X, pt.Y, elevation));
                }

                return PolyCurve.ByPoints(pts, true);
            }
        }

        public double? OverallVoidRatio
        {
            get
            {
                var sdColl = MgdUndergroundStorage.GetStageDesign();
                if (sdColl is null)
                    throw new InvalidOperationException(Resources.Resources.WARNING_INVALID_STAGE_STORAGE_DATA);

                // Null means the overall void ratio is switched off, whatever value is stored.
                return sdColl.UseOverallVoidRatio ? sdColl.OverallVoidRatio : null;
            }
        }

        public override StormwaterControl SetBottomInfiltrationRate(double bottomInfiltrationRate)
        {
            // The object is upgraded to write only for this assignment and then downgraded back.
            MgdUndergroundStorage.UpgradeOpen();
            MgdUndergroundStorage.BottomInfiltrationRate = bottomInfiltrationRate;
            MgdUndergroundStorage.DowngradeOpen();

            return this;
        }

        public UndergroundStorage SetOverallVoidRatio(double? overallVoidRatio)
        {
            var sdColl = MgdUndergroundStorage.GetStageDesign();
            if (sdColl is null)
                throw new InvalidOperationException(Resources.Resources.WARNING_INVALID_STAGE_STORAGE_DATA);

            // Passing null only turns the overall ratio off and leaves the stored OverallVoidRatio
            // value untouched.
            if (overallVoidRatio is not null)
            {
                sdColl.UseOverallVoidRatio = true;
                sdColl.OverallVoidRatio = (double)overallVoidRatio;
            }
            else
            {
                sdColl.UseOverallVoidRatio = false;
            }

            MgdUndergroundStorage.UpgradeOpen();
            MgdUndergroundStorage.SetStageDesign(sdColl);
            MgdUndergroundStorage.DowngradeOpen();

            return this;
        }

        public UndergroundStorage SetStorageCurve(double[] depths, [DefaultArgument("[]")] double[] voidRatios = null)
        {
            // An empty depth array leaves the object unchanged.
            if (depths.Length < 1)
                return this;

            var stageDesignColl = MgdUndergroundStorage.GetStageDesign();
            if (stageDesignColl is null)
                throw new InvalidOperationException(Resources.Resources.WARNING_INVALID_STAGE_STORAGE_DATA);

            // Only the first stage is kept, and its void ratio is reset to 1.0 before the new
            // stages are added.
            while (stageDesignColl.Count > 1)
                stageDesignColl.RemoveAt(1);

            stageDesignColl[0].VoidRatio = 1.0;

            // Any supplied void ratios switch off the overall ratio. When none are given, that
            // setting is left as it was.
            if (voidRatios != null && voidRatios.Length > 0)
                stageDesignColl.UseOverallVoidRatio = false;

            for (int i = 0; i < depths.Length; ++i)
            {
                var depth = depths[i];
                // A depth fuzzily equal to zero is not added. Its ratio is still applied through
                // GetByDepth to whichever stage already has that depth. For example, depths 0, 1,
                // 2 with ratios 0.9, 0.4 add stages 1 and 2, set 0.9 at depth 0 and 0.4 at depth
                // 1, and leave depth 2 at its default.
                if (!depth.FuzzyEqual(0.0))
                    stageDesignColl.Add(depth);

                if (voidRatios != null && i < voidRatios.Length)
                    stageDesignColl.GetByDepth(depth).VoidRatio = voidRatios[i];
            }

            MgdUndergroundStorage.UpgradeOpen();
            MgdUndergroundStorage.SetStageDesign(stageDesignColl);
            MgdUndergroundStorage.DowngradeOpen();

            return this;
        }

        [NodeCategory("Query")]
        public double VoidRatioAtDepth(double depth)
        {
            var stageDesignColl = MgdUndergroundStorage.GetStageDesign();
            if (stageDesignColl is null || stageDesignColl.Count < 1)
                throw new InvalidOperationException(Resources.Resources.WARNING_INVALID_STAGE_STORAGE_DATA);

            // A requested depth outside the first-to-last stage range throws
            // ArgumentOutOfRangeException.
            var minDepth = stageDesignColl[0].Depth;
            var maxDepth = stageDesignColl[stageDesignColl.Count - 1].Depth;
            ArgumentOutOfRangeException.ThrowIfLessThan(depth, minDepth, nameof(depth));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(depth, maxDepth, nameof(depth));

            var deepestStageBelowDepth = minDepth;
            // Stages are walked in order and the walk stops at the first stage deeper than the
            // request, giving the stage at or directly above it. With stages 0, 1 and 3, depth 2
            // gives the ratio of stage 1, and depth 3 gives stage 3.
            foreach (var stageDesign in stageDesignColl)
            {
                if (stageDesign.Depth > depth)
                    break;

                deepestStageBelowDepth = stageDesign.Depth;
            }

            var deepestStageDesignBelowDepth = stageDesignColl.GetByDepth(deepestStageBelowDepth);
            if (deepestStageDesignBelowDepth is null)
                throw new InvalidOperationException(Resources.Resources.WARNING_INVALID_STAGE_STORAGE_DATA);

            return deepestStageDesignBelowDepth.VoidRatio;
        }

        /// <summary>
        /// The boundary must be closed, planar and parallel to world XY, and made only of straight
        /// lines. Each failed rule throws ArgumentException with its own message.
        /// </summary>
        private static void ValidateBoundaryForUgs(PolyCurve polyCurve)
        {
            if (!polyCurve.IsClosed)
                throw new ArgumentException(Resources.Resources.WARNING_POLYCURVE_NOT_CLOSED);

            if (!polyCurve.IsPlanar)
                throw new ArgumentException(Resources.Resources.WARNING_POLYCURVE_NOT_PLANAR);

            if (!polyCurve.BasePlane().IsParallelWithWorldXY())
                throw new ArgumentException(Resources.Resources.WARNING_POLYCURVE_PLANE_NOT_PARALLEL);

            // Arcs or any other non-Line segments are rejected, because the storage keeps its
            // boundary as a list of 2D points.
            if (polyCurve.Curves().Any((curve => curve is not Autodesk.DesignScript.Geometry.Line)))
                throw new ArgumentException(Resources.Resources.WARNING_POLYCURVE_UNSUPPORTED_COMPONENTS);
        }
    }
}
