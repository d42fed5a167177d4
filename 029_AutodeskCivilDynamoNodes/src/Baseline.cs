using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Wraps a corridor baseline for the graph. The station list and the start and end stations are
    /// captured once, in the constructor. Index is the baseline's position in the parent corridor's
    /// Baselines, and AddRegion relies on that.
    /// </summary>
    public class Baseline
    {
        #region private constructor and properties

        private Autodesk.Civil.DatabaseServices.Corridor _corridor;
        private Autodesk.Civil.DatabaseServices.Alignment _alignment;
        private Autodesk.Civil.DatabaseServices.Profile _profile;
        private Autodesk.Civil.DatabaseServices.FeatureLine _featureLine;

        /// <summary>
        /// Captured at construction. CoordinateSystemByStation and the poly curve methods use these
        /// copies, while StartStation, EndStation and the range checks read the live baseline
        /// values.
        /// </summary>
        private double _start;
        private double _end;
        /// <summary>
        /// Read by the code lists and Codes. Each entry must have an applied assembly, because
        /// GetAppliedAssemblyAtStation is called for every one of them.
        /// </summary>
        private double[] _stations;

        private int _index;

        private IList<string> _pointCodes;
        private IList<string> _linkCodes;
        private IList<string> _shapeCodes;

        internal Autodesk.Civil.DatabaseServices.Baseline TheBaseline { get; }

        internal Baseline(Autodesk.Civil.DatabaseServices.Baseline baseline, int index)
        {
            TheBaseline = baseline;

            _start = TheBaseline.StartStation;
            _end = TheBaseline.EndStation;

            // A station is left out when the list already holds a value that rounds to the same
            // three decimals. Stations that are not duplicates are stored unrounded.
            var stationsLst = new List<double>();
            foreach (var station in TheBaseline.SortedStations())
            {
                if (!stationsLst.Exists(s => Math.Round(s, 3) == Math.Round(station, 3)))
                {
                    stationsLst.Add(station);
                }
            }

            _stations = stationsLst.ToArray();

            _index = index;

            // The corridor must be fetched before the feature line, alignment or profile, because
            // those lookups take their database from _corridor. At this point _corridor is still
            // null, so this lookup gets a null database.
            _corridor = GetParentCorridor();

            // featureLine
            if (TheBaseline.IsFeatureLineBased())
            {
                _featureLine = GetParentFeatureLine();
            }
            // alignment/profile
            else
            {
                _alignment = GetParentAlignment();
                _profile = GetParentProfile();
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return TheBaseline.Name; }
        }

        /// <summary>
        /// Set Name
        /// </summary>
        /// <param name="name"></param>
        public Baseline SetName(string name)
        {
            // Empty and whitespace-only names are rejected the same way as null.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            // The write happens only when the name actually changes and the corridor was found.
            // The baseline belongs to the corridor, so the corridor is opened for write around the
            // rename and returned to read afterwards.
            if (TheBaseline.Name != name && _corridor != null)
            {
                using (new DocumentContext(_corridor.Database))
                {
                    _corridor.UpgradeOpen();
                    TheBaseline.Name = name;
                    _corridor.DowngradeOpen();
                }
            }

            return this;
        }

        #endregion

        /// <summary>
        /// Opens the object for read inside a document context and returns it after that context is
        /// disposed. The three lookups below do the same.
        /// </summary>
        private Autodesk.Civil.DatabaseServices.FeatureLine GetParentFeatureLine()
        {
            using (var dc = new DocumentContext(_corridor?.Database))
            {
                return dc.Transaction.GetObject(TheBaseline.FeatureLineId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.FeatureLine;
            }
        }

        private Autodesk.Civil.DatabaseServices.Alignment GetParentAlignment()
        {
            using (var dc = new DocumentContext(_corridor?.Database))
            {
                return dc.Transaction.GetObject(TheBaseline.AlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
            }
        }

        private Autodesk.Civil.DatabaseServices.Profile GetParentProfile()
        {
            using (var dc = new DocumentContext(_corridor?.Database))
            {
                return dc.Transaction.GetObject(TheBaseline.ProfileId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
            }
        }

        private Autodesk.Civil.DatabaseServices.Corridor GetParentCorridor()
        {
            using (var dc = new DocumentContext(_corridor?.Database))
            {
                return dc.Transaction.GetObject(TheBaseline.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
            }
        }

        internal void UpdateStation(double station)
        {
            TheBaseline.UpdateStation(station);
        }

        /// <summary>
        /// Finds the first region whose range includes the station, both ends included, and returns
        /// its applied assembly. validStation reports the station actually used, which is the
        /// requested one unless a fallback was needed. It throws when no region yields an assembly,
        /// so callers never receive null from here.
        /// </summary>
        private Autodesk.Civil.DatabaseServices.AppliedAssembly GetNearestAppliedAssembly(double station, out double valildStation)
        {
            Autodesk.Civil.DatabaseServices.AppliedAssembly appliedAssembly = null;
            valildStation = station;
            foreach (var region in Regions)
            {
                if (station >= region.StartStation && station <= region.EndStation)
                {
                    try
                    {
                        appliedAssembly = TheBaseline.GetAppliedAssemblyAtStation(station);
                    }
                    catch (Exception)
                    {
                        // There is no assembly exactly at this station, so the nearer neighbouring
                        // section is used. BinarySearch returns the complement of the insertion
                        // index. Example: with stations [0, 20, 40] and station 25 it returns ~2,
                        // so less is 20 and more is 40. Since 5 < 15, station 20 is used. On an
                        // exact tie the larger station wins.
                        var stationsLst = new List<double>(region.Stations);
                        var idx = stationsLst.BinarySearch(station);
                        var less = stationsLst[~idx - 1];
                        var more = stationsLst[~idx];
                        valildStation = station - less < more - station ? less : more;
                        appliedAssembly = TheBaseline.GetAppliedAssemblyAtStation(valildStation);
                    }

                    if (appliedAssembly != null)
                        break;
                }
            }

            
            if (appliedAssembly == null)
            {
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_STATION_OUT_OF_BASELINE_REGION);
            }

            return appliedAssembly;
        }

        /// <summary>
        /// The alignment of this baseline
        /// </summary>
        public Alignment Alignment => new Alignment(_alignment, false);

        /// <summary>
        /// The profile of this baseline
        /// </summary>
        public Profile Profile => new Profile(_profile, false);

        /// <summary>
        /// The corridor of this baseline 
        /// </summary>
        public Corridor Corridor => new Corridor(_corridor, false);

        /// <summary>
        /// Index of this baseline
        /// </summary>
        public int Index => _index;

        /// <summary>
        /// Stations of this baseline
        /// </summary>
        public double[] Stations => _stations;

        /// <summary>
        /// Regions of this baseline
        /// </summary>
        public IList<BaselineRegion> Regions
        {
            get
            {
                // A new list of wrappers is built on every read. Each wrapper's index is its
                // position in BaselineRegions.
                IList<BaselineRegion> regions = new List<BaselineRegion>();
                for (int i = 0, len = TheBaseline.BaselineRegions.Count; i < len; ++i)
                {
                    var reg = TheBaseline.BaselineRegions[i];
                    regions.Add(new BaselineRegion(this, reg, i));
                }

                return regions;
            }
        }

        /// <summary>
        /// Returns the corridor feature lines covered by this baseline, each feature line belongs to a region among this baseline
        /// </summary>
        public IList<CorridorFeatureLine> CorridorFeatureLines
        {
            get
            {
                IList<CorridorFeatureLine> l = new List<CorridorFeatureLine>();
                // Feature lines are grouped by code name. Each wrapper is tagged with the code it
                // was listed under, so a line appearing under two codes yields two wrappers.
                foreach (string corCode in TheBaseline.MainBaselineFeatureLines.CodeNames())
                {
                    var fcl = TheBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap[corCode];
                    if (fcl != null)
                    {
                        foreach (Autodesk.Civil.DatabaseServices.CorridorFeatureLine corFeatLine in fcl)
                        {
                            l.Add(new CorridorFeatureLine(this, corFeatLine, corCode));
                        }
                    }
                }

                return l;
            }
        }

        /// <summary>
        /// Returns the corridor feature lines of the specified point code covered by this baseline, each feature line belongs to a region among this baseline
        /// </summary>
        /// <param name="pointCode">The point code to filter feature lines.</param>
        /// <returns>IList[CorridorFeatureLine]</returns>
        public IList<CorridorFeatureLine> CorridorFeatureLinesByCode(string pointCode)
        {
            IList<CorridorFeatureLine> l = new List<CorridorFeatureLine>();

            var fcl = TheBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap[pointCode];
            if (fcl != null)
            {
                foreach (Autodesk.Civil.DatabaseServices.CorridorFeatureLine corFeatLine in fcl)
                {
                    l.Add(new CorridorFeatureLine(this, corFeatLine, pointCode));
                }
            }

            return l;
        }

        /// <summary>
        /// Returns a point of station, offset and elevation relative to this baseline.
        /// </summary>
        /// <param name="station">The station of this baseline.</param>
        /// <param name="horizontalOffset">The offset relative to this baseline.</param>
        /// <param name="verticalOffset">The offset in elevation relative to this baseline.</param>
        /// <returns>Autodesk.DesignScript.Geometry.Point</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public Autodesk.DesignScript.Geometry.Point PointByStationOffsetElevation(double station, double horizontalOffset = 0.0, double verticalOffset = 0.0)
        {
            // Both ends of the baseline are valid stations.
            ArgumentOutOfRangeException.ThrowIfLessThan(station, TheBaseline.StartStation, nameof(station));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheBaseline.EndStation, nameof(station));

            // The API takes station, offset and elevation packed into a Point3d as X, Y and Z.
            var p = TheBaseline.StationOffsetElevationToXYZ(new Point3d(station, horizontalOffset, verticalOffset));
            return Autodesk.DesignScript.Geometry.Point.ByCoordinates(p.X, p.Y, p.Z);
        }

        /// <summary>
        /// Returns the coordinate system at given station relative this baseline.
        /// </summary>
        /// <param name="station">Station of this baseline.</param>
        /// <param name="vertical">If true, the Z axis will represent a direction vertical to the ground. Otherwise, the Z axis represent the tangent direction at given station.</param>
        /// <returns>Autodesk.DesignScript.Geometry.CoordinateSystem</returns>
        /// <exception cref="Exception"></exception>
        public Autodesk.DesignScript.Geometry.CoordinateSystem CoordinateSystemByStation(double station, bool vertical = true)
        {
            Autodesk.DesignScript.Geometry.CoordinateSystem cs;
            // The range check uses the station range captured at construction.
            if (station >= _start && station <= _end)
            {
                if (vertical)
                {
                    Vector3d baselineDir = TheBaseline.GetDirectionAtStation(station);
                    using (Autodesk.DesignScript.Geometry.Vector dir = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(baselineDir.X, baselineDir.Y, baselineDir.Z))
                    {
                        using (Autodesk.DesignScript.Geometry.Vector cross = dir.Cross(Autodesk.DesignScript.Geometry.Vector.ZAxis()))
                        {
                            using (Autodesk.DesignScript.Geometry.Point point = PointByStationOffsetElevation(station))
                            {
                                // X is the plan tangent crossed with world Z, Y is the tangent and
                                // Z is world Z. The frame therefore stays upright whatever the
                                // grade.
                                cs = Autodesk.DesignScript.Geometry.CoordinateSystem.ByOriginVectors(point, cross, dir, Autodesk.DesignScript.Geometry.Vector.ZAxis());
                            }
                        }
                    }
                }
                else
                {
                    // The curve spans the whole baseline, so the station maps to a normalized
                    // parameter. Example: with start 100, end 300 and station 150, the parameter
                    // is 50 / 200 = 0.25.
                    using (var polyCurve = GetPolyCurveByStationRange(_start, _end))
                    {
                        cs = polyCurve.CoordinateSystemAtParameter((station - _start) / (_end - _start));
                    }
                }

                return cs;
            }
            else
            {
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_STATION_RANGE_OUT_OF_BASELINE_SCOPE);
            }
        }

        /// <summary>
        /// Returns the PolyCurve map of this baseline
        /// </summary>
        /// <returns>Autodesk.DesignScript.Geometry.PolyCurve</returns>
        public Autodesk.DesignScript.Geometry.PolyCurve PolyCurve
        {
            // This can be null. See GetPolyCurveByStationRange.
            get { return GetPolyCurveByStationRange(_start, _end); }
        }

        /// <summary>
        /// Returns the baseline PolyCurve in specified range and offsets 
        /// </summary>
        /// <param name="startStation">Range start</param>
        /// <param name="endStation">Range end</param>
        /// <param name="horizontalOffset">The horizontal offset of returned poly curve</param>
        /// <param name="verticalOffset">The vertical offset of returned poly curve</param>
        /// <returns></returns>
        public Autodesk.DesignScript.Geometry.PolyCurve PolyCurveByRange(double startStation, double endStation, double horizontalOffset = 0.0, double verticalOffset = 0.0)
        {
            return GetPolyCurveByStationRange(startStation, endStation, horizontalOffset, verticalOffset);
        }

        /// <summary>
        /// Returns the elevation at given station of this baseline
        /// </summary>
        /// <param name="station">The station</param>
        /// <returns>double</returns>
        public double ElevationByStation(double station)
        {
            return _profile.ElevationAt(station);
        }

        /// <summary>
        /// Returns the station, offset and elevation of a given point
        /// </summary>
        /// <param name="point">Designscript Geometry Point</param>
        /// <returns>Dictionary</returns>
        [MultiReturn(new[] { "Station", "Offset", "Elevation" })]
        public Dictionary<string, object> StationOffsetByPoint(Autodesk.DesignScript.Geometry.Point point)
        {
            double station = 0;
            double offset = 0;
            _alignment.StationOffset(point.X, point.Y, ref station, ref offset);

            return new Dictionary<string, object>
            {
                ["Station"] = station,
                ["Offset"] = offset,
                ["Elevation"] = point.Z
            };
        }

        /// <summary>
        /// The range is clamped to the baseline and ordered low to high. Example: on a baseline
        /// from 0 to 300, a request from 500 to 100 becomes 100 to 300, and the curve is reversed
        /// at the end to run from 300 toward 100.
        /// </summary>
        private Autodesk.DesignScript.Geometry.PolyCurve GetPolyCurveByStationRange(double startStn, double endStn, double offset = 0.0, double elevationOffset = 0.0)
        {
            double start = Math.Max(_start, Math.Min(startStn, endStn));
            double end = Math.Min(_end, Math.Max(startStn, endStn));

            List<double> stationsLst = new List<double>(TheBaseline.SortedStations());
            List<Autodesk.DesignScript.Geometry.Point> pointCollection = new List<Autodesk.DesignScript.Geometry.Point>();
            Autodesk.DesignScript.Geometry.PolyCurve ret = null;
            double firstStation = end;
            double lastStation = start; 
            // Every sorted baseline station inside the range becomes a vertex, so the curve
            // follows the corridor's own sections.
            foreach (var sta in stationsLst)
            {
                if (sta < start || sta > end)
                {
                    continue;
                }

                pointCollection.Add(PointByStationOffsetElevation(sta, offset, elevationOffset));
                if (pointCollection.Count == 1)
                {
                    firstStation = sta;
                }

                lastStation = sta;
            }

            // The range ends are added as vertices only when they lie more than 0.0001 beyond the
            // first or last collected station. This avoids near-duplicate vertices.
            if (pointCollection.Count == 0 || start < firstStation - 0.0001)
            {
                pointCollection.Insert(0, PointByStationOffsetElevation(start, offset, elevationOffset));
            }

            if (pointCollection.Count == 0 || end > lastStation + 0.0001)
            {
                pointCollection.Add(PointByStationOffsetElevation(end, offset, elevationOffset));
            }

            // With fewer than two points no curve is made, and null is returned.
            if (pointCollection.Count >= 2)
            {
                if (startStn > endStn)
                {
                    pointCollection.Reverse();
                }

                ret = Autodesk.DesignScript.Geometry.PolyCurve.ByPoints(pointCollection, false);
            }

            // The vertex points are disposed once the curve has been built from them.
            foreach (Autodesk.DesignScript.Geometry.Point point in pointCollection)
            {
                point?.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Returns the applied subassemblies of this baseline at given station.
        /// </summary>
        /// <param name="station">The station of this baseline to get applied subassemblies. </param>
        /// <returns>AppliedSubassembly</returns>
        public IList<AppliedSubassembly> SubassembliesByStation(double station)
        {
            IList<AppliedSubassembly> result = new List<AppliedSubassembly>();
            // This needs an assembly exactly at the station, with no nearest-station fallback.
            // Each wrapper keeps the station it was read at.
            foreach (Autodesk.Civil.DatabaseServices.AppliedSubassembly id in TheBaseline.GetAppliedAssemblyAtStation(station).GetAppliedSubassemblies())
            {
                result.Add(new AppliedSubassembly(id, this, station));
            }

            return result;
        }

        /// <summary>
        /// Get points with same shape codes from a station.
        /// </summary>
        /// <param name="station">Station of this baseline.</param>
        /// <param name="shapeCode">The target shape code.</param>
        /// <returns>Dictionary</returns>
        /// <exception cref="Exception"></exception>
        [MultiReturn(["Points", "Used Station"])]
        public Dictionary<string, object> PointsByShapeCodeAtNearestStation(double station, string shapeCode)
        {
            IList<IList<Autodesk.DesignScript.Geometry.Point>> pointArray = new List<IList<Autodesk.DesignScript.Geometry.Point>>();
            // The assembly may come from a different station than requested. That station is
            // returned as "Used Station".
            var appliedAssembly = GetNearestAppliedAssembly(station, out double validStation);
            if (appliedAssembly != null)
            {
                var shapeIds = appliedAssembly.GetShapesByCode(shapeCode);
                // Each shape gives one list. Its links are chained into a single ordered outline.
                foreach (var shapeId in shapeIds)
                {
                    IList<Autodesk.DesignScript.Geometry.Point> points = new List<Autodesk.DesignScript.Geometry.Point>();
                    foreach (var calLink in shapeId.CalculatedLinks)
                    {
                        var calPoints = calLink.CalculatedPoints;
                        bool isReverse = false;
                        // Each link is oriented so that it continues from the last collected
                        // point. The end that is nearer in plan, by squared XY distance with Z
                        // ignored, becomes its start. Example: if the last point is (0,0) and the
                        // link ends are (3,4) and (1,0), then 25 > 1, so the link is walked
                        // backwards.
                        if (points.Count != 0)
                        {
                            var lastPoint = points[points.Count - 1];
                            var tempPoint1 = TheBaseline.StationOffsetElevationToXYZ(calPoints[0].StationOffsetElevationToBaseline);
                            var tempPoint2 = TheBaseline.StationOffsetElevationToXYZ(calPoints[calPoints.Count - 1].StationOffsetElevationToBaseline);
                            Double distance1 = Math.Pow(tempPoint1.X - lastPoint.X, 2) + Math.Pow(tempPoint1.Y - lastPoint.Y, 2);
                            Double distance2 = Math.Pow(tempPoint2.X - lastPoint.X, 2) + Math.Pow(tempPoint2.Y - lastPoint.Y, 2);
                            if (distance1 > distance2)
                            {
                                isReverse = true;
                            }
                        }

                        if(isReverse)
                        {
                            for (int i = calPoints.Count - 1; i >= 0; i--)
                            {
                                // When walking backwards, the link's last point is the joint
                                // already collected, so it is skipped unless the list is still
                                // empty.
                                if (points.Count <= 0 || i != calPoints.Count - 1)
                                {
                                    var pt = calPoints[i];
                                    var p = TheBaseline.StationOffsetElevationToXYZ(pt.StationOffsetElevationToBaseline);
                                    points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(p.X, p.Y, p.Z));
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < calPoints.Count; i++)
                            {
                                // When walking forwards, the link's first point is the shared
                                // joint, so it is skipped unless the list is still empty.
                                if (points.Count <= 0 || i != 0)
                                {
                                    var pt = calPoints[i];
                                    var p = TheBaseline.StationOffsetElevationToXYZ(pt.StationOffsetElevationToBaseline);
                                    points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(p.X, p.Y, p.Z));
                                }
                            }
                        }
                    }

                    // remove the closed end
                    if (points.Count > 1 && points[points.Count - 1].DistanceTo(points[0]) < 0.0001)
                    {
                        points.RemoveAt(points.Count - 1);
                    }

                    pointArray.Add(points);
                }
            }

            return new Dictionary<string, object>
            {
                ["Points"] = pointArray,
                ["Used Station"] = validStation
            };
        }

        /// <summary>
        /// Get points at same link codes from a station.
        /// </summary>
        /// <param name="station">Station of this baseline.</param>
        /// /// <param name="linkCode">The target link code.</param>
        /// <returns>Dictionary</returns>
        /// <exception cref="Exception"></exception>
        [MultiReturn(["Points", "Used Station"])]
        public Dictionary<string, object> PointsByLinkCodeAtNearestStation(double station, string linkCode)
        {
            IList<IList<Autodesk.DesignScript.Geometry.Point>> pointArray = new List<IList<Autodesk.DesignScript.Geometry.Point>>();
            var appliedAssembly = GetNearestAppliedAssembly(station, out double validStation);
            if (appliedAssembly != null)
            {
                var linkIds = appliedAssembly.GetLinksByCode(linkCode);
                // This gives one list per link, with points in their calculated order. Points
                // shared between links appear in each list.
                foreach (var linkId in linkIds)
                {
                    IList<Autodesk.DesignScript.Geometry.Point> points = new List<Autodesk.DesignScript.Geometry.Point>();
                    foreach(var calPoint in linkId.CalculatedPoints)
                    {
                        var p = TheBaseline.StationOffsetElevationToXYZ(calPoint.StationOffsetElevationToBaseline);
                        points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(p.X, p.Y, p.Z));
                    }

                    pointArray.Add(points);
                }
            }

            return new Dictionary<string, object>
            {
                ["Points"] = pointArray,
                ["Used Station"] = validStation
            };
        }

        /// <summary>
        /// Get points at same point codes from a station.
        /// </summary>
        /// <param name="station">Station of the baseline.</param>
        /// <param name="pointCode">The target point code.</param>
        /// <returns>Dictionary</returns>
        /// <exception cref="Exception"></exception>
        [MultiReturn(new[] { "Points", "Used Station" })]
        public Dictionary<string, object> PointsByPointCodeAtNearestStation(double station, string pointCode)
        {
            IList<Autodesk.DesignScript.Geometry.Point> points = new List<Autodesk.DesignScript.Geometry.Point>();
            var appliedAssembly = GetNearestAppliedAssembly(station, out double validStation);
            if(appliedAssembly != null)
            {
                // Points with the code are returned in one flat list, not grouped.
                var pointIds = appliedAssembly.GetPointsByCode(pointCode);
                foreach(var pointId in pointIds)
                {
                    var p = TheBaseline.StationOffsetElevationToXYZ(pointId.StationOffsetElevationToBaseline);
                    points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(p.X, p.Y, p.Z));
                }
            }

            return new Dictionary<string, object>
            {
                ["Points"] = points,
                ["Used Station"] = validStation
            };
        }

        /// <summary>
        /// Returns a list contains all the link codes of this baseline among all stations
        /// </summary>
        public List<string> LinkCodes
        {
            get
            {
                List<string> returnList = new List<string>();

                // The codes are recomputed on every read by visiting every station. Distinct keeps
                // the order in which each code was first seen. PointCodes and ShapeCodes work the
                // same way.
                foreach (var station in _stations)
                {
                    Autodesk.Civil.DatabaseServices.AppliedAssembly ass = TheBaseline.GetAppliedAssemblyAtStation(station);

                    foreach (CalculatedLink link in ass.Links)
                    {
                        CorridorCodeCollection codes = link.CorridorCodes;
                        returnList.AddRange(codes);
                    }

                    returnList = returnList.Distinct().ToList();
                }

                return returnList;
            }
        }

        /// <summary>
        /// Returns a list contains all the point codes of this baseline among all stations
        /// </summary>
        public List<string> PointCodes
        {
            get
            {
                List<string> returnList = new List<string>();

                foreach (var station in _stations)
                {
                    Autodesk.Civil.DatabaseServices.AppliedAssembly ass = TheBaseline.GetAppliedAssemblyAtStation(station);

                    foreach (CalculatedPoint point in ass.Points)
                    {
                        CorridorCodeCollection codes = point.CorridorCodes;
                        returnList.AddRange(codes);
                    }

                    returnList = returnList.Distinct().ToList();
                }

                return returnList;
            }
        }

        /// <summary>
        /// Returns a list contains all the shape codes of this baseline among all stations
        /// </summary>
        public List<string> ShapeCodes
        {
            get
            {
                List<string> returnList = new List<string>();

                foreach (var station in _stations)
                {
                    Autodesk.Civil.DatabaseServices.AppliedAssembly ass = TheBaseline.GetAppliedAssemblyAtStation(station);

                    foreach (CalculatedShape shape in ass.Shapes)
                    {
                        CorridorCodeCollection codes = shape.CorridorCodes;
                        returnList.AddRange(codes);
                    }

                    returnList = returnList.Distinct().ToList();
                }

                return returnList;
            }
        }


        /// <summary>
        /// Adds a section at given station of this baseline.
        /// </summary>
        /// <param name="station">The station of this baseline you want to add</param>
        /// <param name="description">The description of this section</param>
        /// <param name="rebuild">If true, the corridor will be rebuilt if needed Otherwise, the corridor will not automatically rebuilt. Please explicitly call corridor.Rebuild() method.</param>
        /// <returns>Baseline</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="Exception"></exception>
        public Baseline AddSection(double station, string description = "", bool rebuild = false)
        {
            ArgumentOutOfRangeException.ThrowIfLessThan(station, TheBaseline.StartStation, nameof(station));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheBaseline.EndStation, nameof(station));
            bool added = false;
            // The section goes into the first region whose range includes the station. A station
            // on the boundary between two regions goes into the earlier one. It throws when no
            // region covers the station.
            foreach (var region in Regions)
            {
                if (station >= region.StartStation && station <= region.EndStation)
                {
                    added = true;
                    region.AddSection(station, description, rebuild);
                    break;
                }
            }

            if (!added)
            {
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_STATION_OUT_OF_BASELINE_REGION);
            }
            return this;
        }

        /// <summary>
        /// Find baseline region with given name.
        /// </summary>
        /// <param name="regionName"></param>
        /// <returns></returns>
        public BaselineRegion? RegionByName(string regionName)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(regionName, nameof(regionName));
            // The index counts every region, including those that don't match, so it agrees with
            // the index used by Regions.
            int idx = 0;
            foreach (Autodesk.Civil.DatabaseServices.BaselineRegion region in TheBaseline.BaselineRegions)
            {
                if (region.Name == regionName)
                {
                    return new BaselineRegion(this, region, idx);
                }

                ++idx;
            }

            // A missing name gives null rather than an exception.
            return null;
        }

        /// <summary>
        /// Set the alignment and profile of this baseline.
        /// </summary>
        /// <param name="alignment"></param>
        /// <param name="profile"></param>
        /// <returns></returns>
        public Baseline SetAlignmentAndProfile(Alignment alignment, Profile profile)
        {
            // The baseline belongs to the corridor, so the corridor must be open for write while
            // the baseline is changed.
            _corridor.UpgradeOpen();
            TheBaseline.SetAlignmentAndProfile(alignment.InternalObjectId, profile.InternalObjectId);
            _corridor.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Adds a new baseline region with given assembly, start station and end station.
        /// </summary>
        /// <param name="regionName">The name of added baseline region. If region with same name already exists, the range and assembly of it will be updated.</param>
        /// <param name="assembly">The assembly of the added region</param>
        /// <param name="startStation">The start station of the added region</param>
        /// <param name="endStation">The end station of the added region</param>
        /// <param name="rebuild">If true, the corridor will be rebuilt if needed Otherwise, the corridor will not automatically rebuilt. Please explicitly call corridor.Rebuild() method.</param>
        /// <returns>BaselineRegion</returns>
        public BaselineRegion AddRegion(string regionName, Assembly assembly, double startStation, double endStation, bool rebuild = false)
        {
            using (new DocumentContext(_corridor.Database))
            {
                try
                {
                    _corridor.UpgradeOpen();
                    // The baseline is fetched again from the open corridor by index, which assumes
                    // Index still matches its position in Baselines.
                    var baseline = _corridor.Baselines[_index];
                    // Region names act as keys. An existing region with this name is updated in
                    // place instead of a second one being added.
                    var r = baseline.BaselineRegions.FirstOrDefault(x => x.Name == regionName);
                    if (r == null)
                    {
                        baseline.BaselineRegions.Add(regionName, assembly.InternalObjectId, startStation, endStation);
                    }
                    else
                    {
                        r.StartStation = startStation;
                        r.EndStation = endStation;
                        // The assembly id is looked up by the assembly's name in the current
                        // document.
                        r.AssemblyId = SelectionByQuery.ObjectOfTypeByName("Assembly", assembly.Name, Autodesk.AutoCAD.DynamoNodes.Document.Current).InternalObjectId;
                    }

                    // Rebuilding happens while the corridor is still open for write.
                    if (rebuild)
                    {
                        _corridor.Rebuild();
                    }
                    _corridor.DowngradeOpen();
                }
                catch (Exception e)
                {
                    // Only the message of the original exception is kept.
                    throw new InvalidOperationException(e.Message);
                }
            }

            // The region is looked up by name in a freshly built list, so the returned wrapper
            // carries its current index.
            return Regions.First(x => x.Name == regionName);
        }

        /// <summary>
        /// The end station of this baseline.
        /// </summary>
        public double EndStation => ((Autodesk.Civil.DatabaseServices.BaseBaseline)TheBaseline).EndStation;

        /// <summary>
        /// Returns true if this baseline is based on a feature line.
        /// </summary>
        public bool IsFeatureLineBased => TheBaseline.IsFeatureLineBased();

        /// <summary>
        /// The start station of this baseline.
        /// </summary>
        public double StartStation => ((Autodesk.Civil.DatabaseServices.BaseBaseline)TheBaseline).StartStation;

        /// <summary>
        /// Deletes a section at given station.
        /// </summary>
        /// <param name="station">The station of this baseline you want to delete</param>
        /// <param name="rebuild">If true, the corridor will be rebuilt if needed Otherwise, the corridor will not automatically rebuilt. Please explicitly call corridor.Rebuild() method.</param>
        /// <returns>Baseline</returns>
        public Baseline DeleteSection(double station, bool rebuild = false)
        {
            ArgumentOutOfRangeException.ThrowIfLessThan(station, TheBaseline.StartStation, nameof(station));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheBaseline.EndStation, nameof(station));
            bool deleted = false;
            _corridor.UpgradeOpen();
            // Every region whose range includes the station is visited. A station shared by two
            // adjacent regions can therefore be removed from both.
            foreach (Autodesk.Civil.DatabaseServices.BaselineRegion region in TheBaseline.BaselineRegions)
            {
                if (station >= region.StartStation && station <= region.EndStation)
                {
                    foreach (var sta in region.SortedStations())
                    {
                        // Stations within 0.0001 of the requested one count as a match, and only
                        // the first match in each region is deleted. If the delete fails, the scan
                        // of that region stops and nothing is counted as deleted.
                        if (Math.Abs(sta - station) <= 0.0001)
                        {
                            try
                            {
                                region.DeleteStation(sta);
                                deleted = true;
                                break;
                            }
                            catch (Exception)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // A rebuild only happens when something was deleted. A station with no match leaves
            // the corridor unchanged and throws nothing.
            if (rebuild & deleted)
            {
                _corridor.Rebuild();
            }
            _corridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The type of this baseline
        /// </summary>
        public string BaselineType => ((Autodesk.Civil.DatabaseServices.BaseBaseline)TheBaseline).BaselineType.ToString();

        /// <summary>
        /// Returns this baseline's feature line. If this baseline is not based on a feature line, an exception will be thrown.
        /// </summary>
        /// <returns>FeatureLine</returns>
        /// <exception cref="System.Exception"></exception>
        [NodeCategory("Query")]
        public FeatureLine? FeatureLine()
        {
            if (!IsFeatureLineBased)
            {
                throw new Exception( "Not feature line based.");
            }

            // Null is returned when the id does not resolve to a feature line.
            if (AutoCADUtility.GetAutoCADObjectById(TheBaseline.FeatureLineId) is Autodesk.Civil.DatabaseServices.FeatureLine aacFeatureLine)
            {
                return new FeatureLine(aacFeatureLine, false);
            }

            return null;
        }

        /// <summary>
        /// Returns true if this baseline will be included in the corridor build process. Otherwise return false.
        /// If you set it to true, make sure you rebuild the corridor by using either corridor.Rebuild or corridor.RebuildAsync method.
        /// </summary>
        public bool WillBuild => TheBaseline.NeedsProcessing;

        /// <summary>
        /// Specifies whether this baseline will be included in the corridor build process.
        /// If set to true, make sure you rebuild the corridor by using either corridor.Rebuild or corridor.RebuildAsync method.
        /// </summary>
        public Baseline SetWillBuild(bool willBuild)
        {
            DBObject dbObject = _corridor;
            dbObject.UpgradeOpen();
            TheBaseline.NeedsProcessing = willBuild;
            dbObject.DowngradeOpen();

            return this;
        }

        public override string ToString()
        {
            return "Baseline(" +
                "Name = " + Name + "" +
                ")";
        }

        /// <summary>
        /// Returns point codes, link codes, shape codes of a baseline.
        /// </summary>
        /// <returns></returns>
        [AcNodeObsolete("DEPRECATE_LEVEL_2_MULTI_OR", typeof(Resources.Resources), new object[] { "Baseline.PointCodes, Baseline.LinkCodes", "Baseline.ShapeCodes" })]
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Point Codes", "Link Codes", "Shape Codes" })]
        public Dictionary<string, object> Codes()
        {
            // The codes are gathered on the first call and kept for the life of this object. Later
            // calls return the same lists even if the corridor changes.
            if (_pointCodes == null || _linkCodes == null || _shapeCodes == null)
            {
                _pointCodes = new List<string>();
                _linkCodes = new List<string>();
                _shapeCodes = new List<string>();

                foreach (var station in _stations)
                {
                    Autodesk.Civil.DatabaseServices.AppliedAssembly ass = TheBaseline.GetAppliedAssemblyAtStation(station); //gets the assembly applied at a certain station
                    CalculatedPointCollection points = ass.Points;
                    CalculatedLinkCollection lnks = ass.Links;
                    CalculatedShapeCollection shps = ass.Shapes;

                    foreach (CalculatedPoint pt in points)
                    {
                        foreach (string c in pt.CorridorCodes)
                        {
                            _pointCodes.Add(c);
                        }
                    }

                    foreach (CalculatedLink ln in lnks)
                    {
                        foreach (string c in ln.CorridorCodes)
                        {
                            _linkCodes.Add(c);
                        }
                    }

                    foreach (CalculatedShape sp in shps)
                    {
                        foreach (string c in sp.CorridorCodes)
                        {
                            _shapeCodes.Add(c);
                        }
                    }

                    // Duplicates are removed after each station, keeping the order in which each
                    // code first appeared.
                    _pointCodes = _pointCodes.Distinct().ToList();
                    _linkCodes = _linkCodes.Distinct().ToList();
                    _shapeCodes = _shapeCodes.Distinct().ToList();
                }
            }

            return new Dictionary<string, object>
            {
                ["Point Codes"] = _pointCodes,
                ["Link Codes"] = _linkCodes,
                ["Shape Codes"] = _shapeCodes
            };
        }
    }
}
