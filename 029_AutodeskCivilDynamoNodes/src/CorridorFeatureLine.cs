/*
 * Wraps a Civil 3D corridor feature line for Dynamo, exposing its points, station range, side,
 * curve and station-based lookups. The vertices are cached as AutoCAD Point3d values, either
 * preloaded by the second constructor or read once from the feature line. Each read of Points
 * converts those vertices into fresh Dynamo points. PointByStation cuts the cached polyline with a
 * plane taken from the baseline at a station, and both OffsetElevationByStation and
 * CoordinateSystemByStation build on the point it finds. A lazily built PolyCurve backs
 * CoordinateSystemByStation and is released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using AcCorridorFeatureLine = Autodesk.Civil.DatabaseServices.CorridorFeatureLine;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Station-based queries (PointByStation, OffsetElevationByStation, CoordinateSystemByStation)
    /// use _baseline, which both constructors set. The second constructor also sets Baseline
    /// and preloads _points.
    /// </summary>
    public class CorridorFeatureLine : IDisposable
    {
        private AcCorridorFeatureLine _corridorFeatureLine;
        private string _code;
        /// <summary>
        /// Holds cached AutoCAD copies of the vertices. It stays null until CachedAcadPoints fills
        /// it, unless the second constructor has already set it.
        /// </summary>
        private IList<Autodesk.AutoCAD.Geometry.Point3d> _points;
        /// <summary>
        /// Built on first use by CachedPolyCurve and owned by this object; Dispose releases it. The
        /// public PolyCurve property does not use this cache.
        /// </summary>
        private PolyCurve _polyCurve;
        private Autodesk.Civil.DynamoNodes.Baseline _baseline;
        private Autodesk.Civil.DynamoNodes.Baseline Baseline;

        internal CorridorFeatureLine(Autodesk.Civil.DynamoNodes.Baseline baseline,
            AcCorridorFeatureLine corridorFeatureLine, string code)
        {
            _baseline = baseline;
            _corridorFeatureLine = corridorFeatureLine;
            _code = code;
        }

        internal CorridorFeatureLine(Corridor corridor, Autodesk.Civil.DatabaseServices.Baseline baseline,
            Autodesk.Civil.DatabaseServices.BaselineRegion region, AcCorridorFeatureLine cfl, List<Point>
            points)
        {
            _code = cfl.CodeName;
            // The given Dynamo points are converted to AutoCAD form here, so CachedAcadPoints
            // never reads the feature line's own points for this instance.
            _points = points.Select(p => p.ToAc()).ToList();
            _corridorFeatureLine = cfl;
            try
            {
                Baseline = corridor.BaselineByName(baseline.Name);
                _baseline = Baseline;
            }
            catch
            {
                // A failed lookup by name is swallowed. In that case _baseline keeps its default
                // null value as well.
                Baseline = null;
            }
        }

        [IsVisibleInDynamoLibrary(false)]
        public void Dispose()
        {
            _polyCurve?.Dispose();
            _polyCurve = null;
        }

        public string Code
        {
            get { return _code; }
        }
        
        private IList<Autodesk.AutoCAD.Geometry.Point3d> CachedAcadPoints
        {
            get
            {
                if (_points == null)
                {
                    _points = new List<Autodesk.AutoCAD.Geometry.Point3d>();
                    foreach (var fp in _corridorFeatureLine.FeatureLinePoints)
                    {
                        // Copies each feature line point's XYZ into a Point3d. The list is built
                        // once and reused on later calls.
                        _points.Add(new Autodesk.AutoCAD.Geometry.Point3d(fp.XYZ.X, fp.XYZ.Y, fp.XYZ.Z));
                    }
                }
                return _points;
            }
        }

        private PolyCurve CachedPolyCurve
        {
            get
            {
                if (_polyCurve == null)
                {
                    // The temporary Dynamo points are only needed to build the curve, so they are
                    // disposed right after it is made.
                    var points = Points;
                    _polyCurve = PolyCurve.ByPoints(points);
                    foreach (var point in points)
                    {
                        point?.Dispose();
                    }
                }
                return _polyCurve;
            }
        }

        public IList<Point> Points
        {
            get
            {
                IList<Point> points = new List<Point>();
                foreach (var fp in CachedAcadPoints)
                {
                    points.Add(fp.ToDyn());
                }
                return points;
            }
        }

        public double StartStation
        {
            // Returns the station of the first feature line point. An empty point list would make
            // this index throw.
            get { return _corridorFeatureLine.FeatureLinePoints[0].Station; }
        }

        public double EndStation
        {
            get { return _corridorFeatureLine.FeatureLinePoints[ _corridorFeatureLine.FeatureLinePoints.Count - 1].Station; }
        }
        
        public double Side
        {
            // The side is judged from the first point's offset alone. A negative offset gives
            // -1.0, while zero or positive gives 1.0; for example, an offset of -3.5 gives -1.0.
            get { return _corridorFeatureLine.FeatureLinePoints[0].Offset < 0 ? -1.0 : 1.0; }
        }

        public PolyCurve PolyCurve
        {
            get
            {
                var points = Points;
                // Unlike CachedPolyCurve, this builds a new curve on every read, and the caller
                // owns it.
                PolyCurve polyCurve = PolyCurve.ByPoints(points);
                foreach (var point in points)
                {
                    point?.Dispose();
                }
                return polyCurve;
            }
        }

        /// <summary>
        /// Get offset and elevation by station along a corridor feature line
        /// </summary>
        /// <param name="station"></param>
        /// <returns> A dictionary with keys "Offset" and "Elevation" </returns>
        [MultiReturn(new[] { "Offset", "Elevation" })]
        public Dictionary<string, object> OffsetElevationByStation(double station)
        {
            Point point = PointByStation(station);
            // A null point means the plane at this station crosses no segment of the feature line.
            if (point == null)
            {
                return null;
            }

            double station1 = station;
            double offset = 0;
            // StationOffset projects the found point onto the baseline's alignment and writes the
            // offset through the ref argument. The station written back into station1 is not used.
            _baseline.Alignment.TheAlignment.StationOffset
                (point.X, point.Y, ref station1, ref offset);

            double elevation = point.Z;
            point?.Dispose();
            return new Dictionary<string, object>
            {
                { "Offset", offset },
                { "Elevation", elevation }
            };
        }

        
        /// <summary>
        /// Get a 3D point along a corridor feature line at station
        /// </summary>
        /// <param name="station"></param>
        /// <returns> 3D Point </returns>
        public Point PointByStation(double station)
        {
            Point point = null;
            // The baseline's coordinate system at the station supplies the plane's origin, and its
            // Y axis becomes the plane's normal.
            using (CoordinateSystem coordinateSystem = _baseline.CoordinateSystemByStation(station, true))
            {
                var pt = coordinateSystem.Origin.ToAc();
                var normal = coordinateSystem.YAxis.ToAc();
                var plane = new Autodesk.AutoCAD.Geometry.Plane(pt, normal);

                var polylinePts = CachedAcadPoints;

                var result = new List<Autodesk.AutoCAD.Geometry.Point3d>();
                // Each pair of consecutive vertices forms one segment. With fewer than two
                // vertices there are no segments, so the method returns null.
                for (var i = 1; i < polylinePts.Count; i++)
                {
                    var line = new Autodesk.AutoCAD.Geometry.LineSegment3d(polylinePts[i - 1], polylinePts[i]);
                    var iPts = plane.IntersectWith(line);
                    if (iPts != null)
                        foreach (var iPt in iPts)
                        {
                            result.Add(iPt);
                        }
                }
                Autodesk.AutoCAD.Geometry.Point3d? nearPt = null;
                var distMin = double.MaxValue;
                // Several segments may cross the plane, and the crossing nearest the baseline
                // origin is kept. For example, crossings 12 and 4 units away keep the one at 4.
                foreach (var iPt in result)
                {
                    var d = pt.DistanceTo(iPt);
                    if (d < distMin)
                    {
                        nearPt = iPt;
                        distMin = d;
                    }
                }
                if (nearPt != null)
                {
                    point = nearPt.Value.ToDyn();
                }
            }

            return point;
        }

        /// <summary>
        /// Get the CoordinateSystem by station along a corridor feature line
        /// </summary>
        /// <param name="station">the station value</param>
        /// <param name="vertical">if vertical = true, the corresponding CoordinateSystem's YAxis is vertical.</param>
        /// <returns> CoordinateSystem </returns>
        public CoordinateSystem CoordinateSystemByStation(double station, bool vertical=true)
        {
            // The identity system is replaced on success. When no point is found the method
            // throws, so the identity system is never returned.
            CoordinateSystem coordinateSystem = CoordinateSystem.Identity();
            Point point = PointByStation(station);
            if (point != null)
            {
                PolyCurve polyCurve = CachedPolyCurve;
                // ParameterAtPoint gives the normalized position of the found point along the
                // cached curve.
                double parameter = polyCurve.ParameterAtPoint(point);

                // At the end point, parameter is 1.0
                // The coordinate system at this point is the same as the point 0.999999999999 along the poly curve
                parameter = Math.Min(parameter, 0.999999999999);
                coordinateSystem = polyCurve.CoordinateSystemAtParameter(parameter);

                // The system is rebuilt from the curve system's X and Y axes with their Z parts
                // set to zero, together with the world Z axis, at the same origin.
                if (vertical)
                {
                    using (Vector xAxis = Vector.ByCoordinates(coordinateSystem.XAxis.X, coordinateSystem.XAxis.Y, 0))
                    using (Vector yAxis = Vector.ByCoordinates(coordinateSystem.YAxis.X, coordinateSystem.YAxis.Y, 0))
                    using (Vector zAxis = Vector.ZAxis())
                    {
                        coordinateSystem = CoordinateSystem.ByOriginVectors(coordinateSystem.Origin, xAxis, yAxis, zAxis);
                    }
                }
                point?.Dispose();
            } 
            else
            {
                // A station whose plane meets no segment ends in an exception rather than a
                // default coordinate system.
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_STATION_RANGE_OUT_OF_BASELINE_SCOPE);
            }

            return coordinateSystem;
        }

        /// <summary>
        /// Get the Corridor that contains this CorridorFeatureLine as a baseline region target
        /// </summary>
        public Corridor Corridor
        {
            get
            {
                // A missing object, or one that is not a corridor, makes this property return
                // null.
                if ((AutoCADUtility.GetAutoCADObjectById(_corridorFeatureLine.CorridorId) is Autodesk.Civil.DatabaseServices.Corridor corridor) && (corridor != null))
                {
                    return new Corridor(corridor, false);
                }

                return null;
            }
        }


        public override string ToString()
        {
            return $"CorridorFeatureLine(Code = {Code})";
        }
    }
}
