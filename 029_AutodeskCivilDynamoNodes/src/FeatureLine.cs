/*
 * Wraps a Civil 3D feature line as a Dynamo node object: it creates one from Dynamo points,
 * queries stations, grades, elevations and geometry, and edits elevations, curve radii, site and
 * reference surface. Each member works through TheFeatureLine, the underlying database object.
 * Station-based members measure along the flattened plan curve from GetFlattenCurve and reject
 * stations outside zero to Length2D. Mutating methods bracket their edits with UpgradeOpen and
 * DowngradeOpen and return this so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;
using Arc = Autodesk.DesignScript.Geometry.Arc;
using Curve = Autodesk.DesignScript.Geometry.Curve;
using Helix = Autodesk.DesignScript.Geometry.Helix;
using Line = Autodesk.DesignScript.Geometry.Line;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Node-facing feature line class registered for trace, so the construction in ByPoints can be
    /// matched against an existing object on re-run.
    /// </summary>
    [RegisterForTrace]
    public class FeatureLine : CivilObject
    {
        #region Internal Properties

        internal Autodesk.Civil.DatabaseServices.FeatureLine TheFeatureLine
        {
            // The as-cast yields null when the wrapped object is not a Civil feature line, so
            // every member reading TheFeatureLine expects a feature line to be wrapped.
            get { return AcObject as Autodesk.Civil.DatabaseServices.FeatureLine; }
        }

        #endregion

        #region Private constructors

        internal FeatureLine(Autodesk.Civil.DatabaseServices.FeatureLine featureLine, bool isDynamoOwned)
            : base(featureLine, isDynamoOwned)
        {
        }

        #endregion

        #region Public constructors

        /// <summary>
        /// Builds a feature line through a temporary 3D polyline, or updates a traced one in place.
        /// Needs at least two points; site is optional and a null site creates the line without a
        /// site. An empty name is passed straight to the Civil create call.
        /// </summary>
        public static FeatureLine ByPoints(List<Point> points, [DefaultArgument("null")] Site site = null, string name = "", bool closed = false)
        {
            ArgumentNullException.ThrowIfNull(points);
            ArgumentOutOfRangeException.ThrowIfLessThan(points.Count, 2);

            var doc = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            var cDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(doc.AcDocument.Database);
            // Get style and layer from settings
            var tableName = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.FeatureLine);
            // Takes the feature line style from the create-feature-lines command settings and
            // falls back to the first style in the drawing when that setting is null.
            var styleId = cDoc.Settings.GetSettings<SettingsCmdCreateFeatureLines>().Styles.FeatureLineStyleId.Value;
            if (styleId == ObjectId.Null)
            {
                styleId = cDoc.Styles.FeatureLineStyles[0];
            }
            // A null site becomes ObjectId.Null, which selects the site-less create overload below
            // and the MoveToNoneSite branch in the update lambda.
            var siteId = site?.InternalObjectId ?? ObjectId.Null;
            //Convert the input points to AutoCAD points
            var acPoints = new Point3dCollection();
            foreach (var point in points)
            {
                acPoints.Add(point.ToAc());
            }
            bool nameIsUsed = false;
            // The first lambda creates a new object; the second runs on the object the base
            // construct hands back, with existing telling whether it was already there.
            var fl = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<FeatureLine, Autodesk.Civil.DatabaseServices.FeatureLine>(
                tableName, doc,
                ctx =>
                {
                    // Names are checked before anything is written; on a clash the lambda only
                    // raises a flag and returns null, and the exception is thrown after
                    // CommonConstruct returns.
                    var existingNames = Selection.GetCivilObjectNames(Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.FeatureLine)));
                    if (!String.IsNullOrEmpty(name) && existingNames.Contains(name))
                    {
                        nameIsUsed = true;
                        return null;
                    }
                    //------- STEP 2. MAKE A AcDb Polyline OBJECT
                    var plinedb = ctx.Database;
                    var bt = ctx.Transaction.GetObject(plinedb.BlockTableId, OpenMode.ForWrite) as BlockTable;
                    var bd = ctx.Transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    if (bd == null)
                    {
                        return null;
                    }
                    // The temporary polyline is a simple, non-fitted 3D polyline through the input
                    // vertices, closed when requested, and it must be in model space with an
                    // ObjectId before FeatureLine.Create can read it.
                    var poly = new Polyline3d(Poly3dType.SimplePoly, acPoints, closed);
                    bd.AppendEntity(poly);
                    ctx.Transaction.AddNewlyCreatedDBObject(poly, true);

                    // ------- STEP 3. SAVE ACAD POLYLINE TO CIVIL3D FEATURELINE OBJECT
                    var fl_Id = ObjectId.Null;
                    // A failed create is logged as a warning rather than thrown, leaving fl_Id as
                    // Null so the lambda returns null.
                    try
                    {
                        fl_Id = siteId == ObjectId.Null ? Autodesk.Civil.DatabaseServices.FeatureLine.Create(name, poly.ObjectId) : Autodesk.Civil.DatabaseServices.FeatureLine.Create(name, poly.ObjectId, siteId);
                    }
                    catch (Exception ex)
                    {
                        LogWarningMessageEvents.OnLogWarningMessage(ex.Message);
                    }
                    finally
                    {
                        // Erased in finally so the temporary polyline never stays in the drawing,
                        // whether or not the feature line was created from it.
                        poly.Erase();
                    }

                    if (fl_Id == ObjectId.Null)
                    {
                        return null;
                    }
                    var flDynModelSpace = fl_Id.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.FeatureLine;
                    if (flDynModelSpace == null)
                    {
                        return null;
                    }

                    // The new feature line gets the style resolved before the transaction started.
                    flDynModelSpace.StyleId = styleId;
                    return flDynModelSpace;
                },
                (ctx, fl, existing) =>
            {
                // Reuse holds only when closure and PI points match the inputs; on either mismatch
                // the old line is renamed with the current local time appended as digits, for
                // example "FL1" becomes "FL1" plus a 14-digit stamp, so its name is freed, and
                // false is returned.
                if (existing)
                {
                    var originalName = fl.Name + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (fl.Closed != closed)
                    {
                        fl.Name = originalName;
                        return false;
                    }
                    // Compares PI points only, in order, so elevation points added later to the
                    // existing line do not affect the match.
                    var points2 = fl.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.PIPoint).Cast<Point3d>().Select(pt => pt.ToDyn()).ToList();
                    if (!points2.SequenceEqual(points))
                    {
                        fl.Name = originalName;
                        return false;
                    }
                    // Site is changed in place before the name check, so it is applied even when
                    // the name check below returns false.
                    if (fl.SiteId != siteId)
                    {
                        if (siteId == ObjectId.Null)
                            Autodesk.Civil.DatabaseServices.FeatureLine.MoveToNoneSite(fl.ObjectId);
                        else
                            Autodesk.Civil.DatabaseServices.FeatureLine.MoveToSite(fl.ObjectId, siteId);
                    }
                    // An empty requested name or a name already used by another feature line
                    // returns false; otherwise the traced line is renamed to the new name.
                    if (fl.Name != name)
                    {
                        if (String.IsNullOrEmpty(name))
                        {
                            return false;
                        }
                        var civilObjNames = Selection.GetCivilObjectNames(Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.FeatureLine)));
                        if (!civilObjNames.Contains(name))
                        {
                            fl.Name = name;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return true;
            });
            // Reported here because the create lambda cannot throw the localized message itself.
            if (nameIsUsed)
            {
                throw new InvalidOperationException(string.Format(Autodesk.Civil.DynamoNodes.Resources.Resources.FEATURELINE_BYPOINTS_FEATURELINE_ALREADY_EXISTS, name));
            }
            return fl;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Drapes the line onto surface, optionally including intermediate grade breaks. With
        /// setRelative, every point is then made relative to that surface at the same
        /// relativeElevation, for example 0.5 puts each point half a unit above the surface.
        /// </summary>
        public FeatureLine SetElevationsFromSurface(Surface surface, bool includeIntermediate = true, bool setRelative = false, double relativeElevation = 0.0)
        {
            ArgumentNullException.ThrowIfNull(surface);
            using var ctx = new DocumentContext(TheFeatureLine.Database);
            TheFeatureLine.UpgradeOpen();
            TheFeatureLine.AssignElevationsFromSurface(surface.InternalObjectId, includeIntermediate);
            
            // Returns right after the drape when no relative setting is requested.
            if (!setRelative) return this;
            TheFeatureLine.RelativeSurfaceId = surface.InternalObjectId;
            var points = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.AllPoints);
            for (int i = 0; i < points.Count; i++)
            {
                TheFeatureLine.SetPointRelativeElevation(points[i], true, relativeElevation);
            }
            TheFeatureLine.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Builds a frame at a plan station whose Y axis follows the plan tangent and whose X axis
        /// is that tangent crossed with world Z. A tangent of (1,0,0) gives X = (0,-1,0), so
        /// positive X points to the right of the direction of travel.
        /// </summary>
        public CoordinateSystem CoordinateSystemAtStation(double station, bool vertical = true)
        {
            ArgumentOutOfRangeException.ThrowIfLessThan(station, 0.0);
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheFeatureLine.Length2D);
            using var ctx = new DocumentContext(Autodesk.AutoCAD.DynamoNodes.Document.Current.AcDocument);
            using var flatPline = TheFeatureLine.GetFlattenCurve();
            // Offset 0 gives the point on the line itself at this station.
            var acStnPt = PointAtStationOffset(station).ToAc();
            var yAxis = flatPline.GetFirstDerivative(acStnPt);
            // When vertical is false the tangent's Z is replaced by the grade back, which is null
            // at station 0 and then treated as 0, so the Y axis tilts with the line.
            if (!vertical)
            {
                var grade = GradeBack(acStnPt.ToDyn());
                yAxis = new Vector3d(yAxis.X, yAxis.Y, grade ?? 0.0);
            }
            var xAxis = yAxis.CrossProduct(Vector3d.ZAxis);
            return CoordinateSystem.ByOriginVectors(acStnPt.ToDyn(), xAxis.ToDyn(), yAxis.ToDyn());
        }

        /// <summary>
        /// segmentIndex is passed unchanged to the Civil call.
        /// </summary>
        public double CurveRadius(int segmentIndex)
        {
            return TheFeatureLine.GetCurveRadius(segmentIndex);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Plan projection of the line converted to a Dynamo PolyCurve; the temporary flattened
        /// curve is disposed after conversion.
        /// </summary>
        public PolyCurve Curve2D
        {
            get
            {
                using var curve = TheFeatureLine.GetFlattenCurve();
                return curve.ToPolyCurve();
            }
        }

        /// <summary>
        /// Rejects export when the flattened curve length differs from Length2D by more than
        /// 0.0001, since the segment reconstruction in DoExportGeometry relies on the plan
        /// geometry.
        /// </summary>
        private void GeometryCheck()
        {
            using var curve = TheFeatureLine.GetFlattenCurve();
            if (Math.Abs(curve.Length - TheFeatureLine.Length2D) > 0.0001)
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_FAILED_TO_CONVERT_FEATURELINE_GEOMETRY);
            }
        }
        /// <summary>
        /// Straight-only lines become one polyline through all points. With arcs, each consecutive
        /// pair of points becomes a segment.
        /// </summary>
        protected override Geometry DoExportGeometry()
        {
            // Check if the featurelien length is valid.
            GeometryCheck();
            var pts = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.AllPoints);
            var pivotPts = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.PIPoint);

            if (TheFeatureLine.CurvesCount == 0)
            {
                return PolyCurve.ByPoints(pts.Cast<Point3d>().Select(x => x.ToDyn()).ToList(), false);
            }

            // add the curved segments if this is a full 3D polyline
            var bulge = 0.0;
            var segments = new List<Curve>();
            for (int i = 0; i <= pts.Count - 2; i++)
            {
                // Bulge is read only at PI points and carried over to the elevation points after
                // them, since elevation points split an arc into several pieces that share its
                // bulge.
                if (pivotPts.Contains(pts[i]))
                    bulge = TheFeatureLine.GetBulge(i);
                segments.Add(MakeSegment(pts[i], pts[i + 1], bulge, TheFeatureLine.GetFirstDerivative(pts[i])));
            }
            // Segments are joined with a 0.001 tolerance into one open PolyCurve.
            return PolyCurve.ByJoinedCurves(segments, 0.001, false, 0);
        }

        /// <summary>
        /// Chooses a line, a flat arc or a helix from the bulge and the elevation change, using tan
        /// as the start tangent for arcs.
        /// </summary>
        private static Curve MakeSegment(Point3d start, Point3d end, double bulge, Vector3d tan)
        {
            // if the segment bulge is 0, then it is just a 2D Line segment
            if (Math.Abs(bulge) < 1e-6)
            {
                return Line.ByStartPointEndPoint(start.ToDyn(), end.ToDyn());
            }
            // if the segment bulge is non-zero, but has uniform elevation, then it is a 2D arc segment
            else if (Math.Abs(start.Z - end.Z) < 1e-6)
            {
                return Arc.ByStartPointEndPointStartTangent(start.ToDyn(), end.ToDyn(), tan.ToDyn());
            }
            // otherwise, this is a non-zero bulge segment with changing elevation - this is a sloped arc, which is best represented by a 3d Helix (also arc)
            var arc2D = Arc.ByStartPointEndPointStartTangent(start.ToDyn(), Point.ByCoordinates(end.X, end.Y, start.Z), tan.ToDyn());
            var center = arc2D.CenterPoint;
            var pitch = end.Z - start.Z;
            var sweep = arc2D.SweepAngle;
            var helixAxis = Vector.ZAxis();
            // Helix pitch is rise per full turn with sweep in degrees: a rise of 2 over a 90
            // degree sweep gives pitch 2 * 360 / 90 = 8.
            pitch *= 360 / sweep;
            // A negative bulge turns the other way, so the axis is reversed and the pitch negated
            // to keep the rise going from start to end.
            if (bulge < 0)
            {
                helixAxis = helixAxis.Reverse();
                pitch *= -1;
            }
            return Helix.ByAxis(center, helixAxis, start.ToDyn(), pitch, sweep);
        }

        /// <summary>
        /// Returns both grades at a plan station; either value is null at the line's start or end
        /// respectively.
        /// </summary>
        [MultiReturn(["Grade Back", "Grade Ahead"])]
        public Dictionary<string, double?> GradeAtStation(double station)
        {
            ArgumentOutOfRangeException.ThrowIfLessThan(station, 0.0);
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheFeatureLine.Length2D);
            var p = TheFeatureLine.GetPointAtDist(station);
            return new Dictionary<string, double?>
            {
                {"Grade Back", GradeBack(p.ToDyn())},
                {"Grade Ahead", GradeAhead(p.ToDyn())}
            };
        }

        /// <summary>
        /// Moves the station point sideways by offset along tangent crossed with Z. For tangent
        /// (1,0,0) at (10,5,2), an offset of 3 gives (10,2,2): positive offsets go right, negative
        /// ones go left.
        /// </summary>
        public Point PointAtStationOffset(double station, double offset = 0.0)
        {
            ArgumentOutOfRangeException.ThrowIfLessThan(station, 0.0);
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheFeatureLine.Length2D);
            // compute the coords of the station point on allignment
            using var flatPline = TheFeatureLine.GetFlattenCurve();
            // The station point keeps its 3D elevation, so the offset point carries the line's
            // elevation at that station.
            var stnPt = TheFeatureLine.GetPointAtDist(station);
            var t = flatPline.GetFirstDerivative(stnPt); // tangent vec
            var yAxis = t.CrossProduct(Vector3d.ZAxis).GetNormal().MultiplyBy(offset); // y axis (normal to t)
            stnPt = stnPt.Add(yAxis);
            return stnPt.ToDyn();
        }

        /// <summary>
        /// One dictionary per point, in feature line order; Station is the plan distance along the
        /// flattened curve.
        /// </summary>
        [MultiReturn(["Index", "Station", "Location", "Point Type", "Actual Elevation", "Is Relative Elevation", "Relative Elevation", "Grade Back", "Grade Ahead"])]
        [NodeCategory(NodeCategories.Query)]
        public List<Dictionary<string, object>> PointInfo()
        {
            var pointList = new List<Dictionary<string, object>>();
            var pts = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.AllPoints);
            var pivots = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.PIPoint);
            using var flatPline = TheFeatureLine.GetFlattenCurve();
            for (int i = 0; i < pts.Count; i++)
            {
                var pt = pts[i];
                // Null unless a reference surface is set and this point is relative to it.
                var relElev = PointRelativeElevation(pt.ToDyn());
                var dict = new Dictionary<string, object>
                {
                    {"Index", i},
                    {"Location", pt.ToDyn()},
                    {"Station", flatPline.GetDistAtPoint(pt)},
                    {"Actual Elevation", pt.Z},
                    {"Relative Elevation", relElev},
                    {"Grade Back", GradeBack(pt.ToDyn())},
                    {"Grade Ahead", GradeAhead(pt.ToDyn())},
                    {"Is Relative Elevation", TheFeatureLine.IsElevationRelativeToSurface(pt)},
                    {"Point Type", pivots.Contains(pt) ? Autodesk.Civil.DatabaseServices.FeatureLinePointType.PIPoint.ToString() : Autodesk.Civil.DatabaseServices.FeatureLinePointType.ElevationPoint.ToString()}
                };
                pointList.Add(dict);
            }
            return pointList;
        }

        /// <summary>
        /// Returns null when the line has no reference surface or when this point's elevation is
        /// absolute.
        /// </summary>
        public double? PointRelativeElevation(Point point)
        {
            if (TheFeatureLine.RelativeSurfaceId == ObjectId.Null)
            {
                return null;
            }
            if (TheFeatureLine.IsElevationRelativeToSurface(point.ToAc()))
            {
                return TheFeatureLine.GetPointRelativeElevation(point.ToAc());
            }
            return null;
        }

        /// <summary>
        /// With relative, elevation is a height above the reference surface; otherwise it replaces
        /// the point's elevation. The point is matched in plan only, so its Z does not need to be
        /// accurate.
        /// </summary>
        public FeatureLine SetPointElevation(Point point, double elevation, bool relative = false)
        {
            ArgumentNullException.ThrowIfNull(point);
            // Checked before UpgradeOpen, so this error leaves the object's open mode unchanged.
            if (relative && TheFeatureLine.RelativeSurfaceId == ObjectId.Null)
            {
                throw new InvalidOperationException("No reference surface set.");
            }
            TheFeatureLine.UpgradeOpen();
            Point3d pt;
            var pnt = GetPoint(point);
            if (pnt == null)
            {
                throw new Exception("Point not found in feature line");
            }
            pt = pnt.Value;
            if (relative)
            {
                TheFeatureLine.SetPointRelativeElevation(pt, true, elevation);
            }
            else
            {
                // overwrite the existing elevation
                var index = GetPointIndex(point);
                if (index == -1)
                {
                    throw new Exception("Point not found in feature line");
                }
                TheFeatureLine.SetPointElevation(index, elevation);
            }
            TheFeatureLine.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Grade into the point with the sign flipped; null only at a station of exactly 0, where
        /// nothing lies behind.
        /// </summary>
        private double? GradeBack(Point point)
        {
            var grade = TheFeatureLine.GetGradeInAtPoint(point.ToAc());
            var station = TheFeatureLine.GetDistAtPoint(point.ToAc());
            if (station == 0)
            {
                return null;
            }
            return -grade;
        }

        /// <summary>
        /// Grade out of the point; null within 0.0001 of Length2D, where nothing lies ahead.
        /// </summary>
        private double? GradeAhead(Point point)
        {
            var grade = TheFeatureLine.GetGradeOutAtPoint(point.ToAc());
            var station = TheFeatureLine.GetDistAtPoint(point.ToAc());
            // if close to end, return null
            if (Math.Abs(station - TheFeatureLine.Length2D) < 0.0001)
            {
                return null;
            }
            return grade;
        }

        /// <summary>
        /// Returns the index of the first point within 0.00001 of the given X and Y, ignoring Z, or
        /// -1 when none matches.
        /// </summary>
        private int GetPointIndex(Point point)
        {
            var pts = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.AllPoints);
            for (int i = 0; i < pts.Count; i++)
            {
                var pt = pts[i];
                if (Math.Abs(pt.X - point.X) < 0.00001 && Math.Abs(pt.Y - point.Y) < 0.00001)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same plan match as GetPointIndex but returns the stored 3D point, or null when no point
        /// matches.
        /// </summary>
        private Point3d? GetPoint(Point point)
        {
            var pts = TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.AllPoints);
            for (int i = 0; i < pts.Count; i++)
            {
                var pt = pts[i];
                if (Math.Abs(pt.X - point.X) < 0.00001 && Math.Abs(pt.Y - point.Y) < 0.00001)
                {
                    return pt;
                }
            }
            return null;

        }

        /// <summary>
        /// Finds the nearest point on the plan curve, without extension, to the input dropped to Z
        /// 0 and takes its station. The offset is the input's X in the station frame, positive to
        /// the right.
        /// </summary>
        [MultiReturn(["Station", "Offset"])]
        public Dictionary<string, double> StationOffsetAtPoint(Point point)
        {
            var stationOffset = new Dictionary<string, double>();
            using var flattenPline = TheFeatureLine.GetFlattenCurve();
            var zeroPoint = new Point3d(point.X, point.Y, 0);
            var closestPoint = flattenPline.GetClosestPointTo(zeroPoint, false);
            var station = flattenPline.GetDistAtPoint(closestPoint);
            var coordSys = CoordinateSystemAtStation(station);
            // Dropping the frame to Z 0 keeps the line's elevation out of the inverse transform.
            coordSys = coordSys.Translate(Vector.ByCoordinates(0, 0, -coordSys.Origin.Z));

            var invCoordSys = coordSys.Inverse();
            var invTransformedPoint = zeroPoint.ToDyn().Transform(invCoordSys) as Point;
            var offset = invTransformedPoint!.X;
            var dir = Vector.ByTwoPoints(coordSys.Origin, zeroPoint.ToDyn());
            // The input must lie along the frame's X axis. A point beyond either end snaps to an
            // endpoint and usually fails this test, which raises the outside-limits error.
            if (!dir.Normalized().IsParallel(coordSys.XAxis))
            {
                throw new Exception(string.Format(Autodesk.Civil.DynamoNodes.Resources.Resources.EXCEPTION_FEATURELINE_STATION_OFFSET_OUTSIDE_LIMITS));
            }
            stationOffset.Add("Station", station);
            stationOffset.Add("Offset", offset);

            return stationOffset;
        }

        /// <summary>
        /// All vertices, both PI and elevation points, in order, as Dynamo points.
        /// </summary>
        public IList<Point> AllPoints => TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.AllPoints).Cast<Point3d>().Select(x => x.ToDyn()).ToList();

        public int CurvesCount => TheFeatureLine.CurvesCount;

        public IList<Point> ElevationPoints => TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.ElevationPoint).Cast<Point3d>().Select(x => x.ToDyn()).ToList();

        /// <summary>
        /// Returns plan length and length along the 3D line.
        /// </summary>
        [NodeCategory(NodeCategories.Query)]
        [MultiReturn(["Length 2D", "Length 3D"])]
        public Dictionary<string, double> Length()
        {
            return new Dictionary<string, double>()
            {
                {"Length 2D", TheFeatureLine.Length2D },
                {"Length 3D", TheFeatureLine.Length3D }
            };
        }

        public double MaxElevation => TheFeatureLine.MaxElevation;

        public double MaxGrade => TheFeatureLine.MaxGrade;

        public double MinElevation => TheFeatureLine.MinElevation;

        public double MinGrade => TheFeatureLine.MinGrade;

        public IList<Point> PIPoints => TheFeatureLine.GetPoints(Autodesk.Civil.DatabaseServices.FeatureLinePointType.PIPoint).Cast<Point3d>().Select(x => x.ToDyn()).ToList();

        /// <summary>
        /// Null when the line has no site or the id does not resolve to a site; the wrapper is
        /// created with isDynamoOwned false.
        /// </summary>
        public Site Site
        {
            get
            {
                var site = AutoCADUtility.GetAutoCADObjectById(TheFeatureLine.SiteId) as Autodesk.Civil.DatabaseServices.Site;
                if (site != null)
                {
                    return new Site(site, false);
                }
                return null;
            }
        }

        /// <summary>
        /// Null when no reference surface is set or the id does not resolve to a surface; the
        /// wrapper is created with isDynamoOwned false.
        /// </summary>
        public Surface SurfaceRelativeTo
        {
            get
            {
                var id = TheFeatureLine.RelativeSurfaceId;
                if (id == ObjectId.Null)
                {
                    return null;
                }
                var surface = AutoCADUtility.GetAutoCADObjectById(id) as Autodesk.Civil.DatabaseServices.Surface;
                if (surface != null)
                {
                    return new Surface(surface, false);
                }
                return null;

            }
        }

        /// <summary>
        /// segmentIndex and radius are passed unchanged to the Civil setter.
        /// </summary>
        public FeatureLine SetCurveRadius(int segmentIndex, double radius)
        {
            TheFeatureLine.UpgradeOpen();
            TheFeatureLine.SetCurveRadius(segmentIndex, radius);
            TheFeatureLine.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// A null surface clears the reference, so PointRelativeElevation returns null afterwards
        /// and relative SetPointElevation calls throw.
        /// </summary>
        public FeatureLine SetSurfaceRelativeTo(Surface surface)
        {
            TheFeatureLine.UpgradeOpen();
            if (surface == null)
            {
                TheFeatureLine.RelativeSurfaceId = ObjectId.Null;
                TheFeatureLine.DowngradeOpen();
                return this;
            }
            TheFeatureLine.RelativeSurfaceId = surface.InternalObjectId;
            TheFeatureLine.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            return $"FeatureLine(Name = {TheFeatureLine.Name})";
        }

        #endregion
    }
}
