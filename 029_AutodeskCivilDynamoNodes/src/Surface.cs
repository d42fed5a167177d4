using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Dynamo.Graph.Nodes;
using DynamoServices;
using Point = Autodesk.DesignScript.Geometry.Point;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// A terrain model created in Civil3D from a point cloud
    /// </summary>
    public class Surface : CivilObject
    {
        // Internal reference to native surface
        internal DatabaseServices.Surface TheSurface
        {
            get { return AcObject as DatabaseServices.Surface; }
        }

        // Internal constructor to prevent external construction
        internal Surface(DatabaseServices.Surface aeccSurface, Boolean isDynamoOwned)
            : base(aeccSurface, isDynamoOwned)
        {
        }

        /// <summary>
        /// Sample the Surface at the X and Y of the supplied Point, and returns a new Point with the Z-Value.
        /// </summary>
        /// <param name="point">Point barely taking x,y in order to evaluate the surface elevation
        /// </param>
        /// <returns name="Point">Point</returns>
        public Point SamplePoint(Autodesk.DesignScript.Geometry.Point point)
        {
            if (point == null)
            {
                throw new System.ArgumentNullException("point");
            }

            try
            {
                // Any failure from the elevation lookup is reported as the point lying outside the
                // surface, whatever the actual cause.
                double z = this.TheSurface.FindElevationAtXY(point.X, point.Y);
                return Point.ByCoordinates(point.X, point.Y, z);
            }
            catch
            {
                throw new System.InvalidOperationException(String.Format(Civil.DynamoNodes.Resources.Resources.POINT_OUTSIDE_OF_SURFACE, this.TheSurface.Name));
            }
        }

        /// <summary>
        /// Given CoordinateSystem, containing origin point and three vectors(X, Y, Z),
        /// find intersection point of surface with point and vector
        /// at the given slope
        /// </summary>
        /// <param name="coordinateSystem">CoordinateSystem</param>
        /// <param name="slope">Slope</param>
        /// <param name="side">Side is left or right, using the YAxis to determine</param>
        /// <returns>Point</returns>
        public Point FindTargetPoint(Autodesk.DesignScript.Geometry.CoordinateSystem coordinateSystem, double slope, string side)
        {
            if (coordinateSystem == null)
            {
                throw new ArgumentNullException("coordinateSystem");
            }

            // The side check is case-insensitive, so "left", "Left" and "LEFT" are all accepted. A
            // null side throws a NullReferenceException here, before the check runs.
            string upperSide = side.ToUpper();
            if (!upperSide.Equals("LEFT") && !upperSide.Equals("RIGHT"))
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_INVALID_SIDE_VALUE);
            }

            //Get angle from XAxis
            double angle = Math.Atan(slope) * 180 / Math.PI;
            // For the left side the angle is mirrored about the Y axis. A 45 degree slope becomes
            // 135 degrees, so the rotated vector points back along negative X while keeping the
            // same rise.
            if (side.ToUpper().Equals("LEFT"))
            {
                angle = 180 - angle;
            }

            Vector XAxis = coordinateSystem.XAxis;
            Vector YAxis = coordinateSystem.YAxis;

            // Rotating the X axis about the Y axis tilts the direction within the XZ plane of the
            // coordinate system. The temporary vector is disposed once it has been copied into an
            // AutoCAD Vector3d.
            using (var newVector = XAxis.Rotate(YAxis, angle))
            {
                var point3d = new Point3d(coordinateSystem.Origin.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
                var vector3d = new Vector3d(newVector.X, newVector.Y, newVector.Z);

                try
                {
                    // Any failure from the intersection call, including a ray that never meets the
                    // surface, is reported as an ArgumentOutOfRangeException that carries the
                    // surface name, side and slope.
                    var point3d2 = TheSurface.GetIntersectionPoint(point3d, vector3d);

                    return Point.ByCoordinates(point3d2.X, point3d2.Y, point3d2.Z);
                }
                catch (Exception)
                {
                    throw new ArgumentOutOfRangeException(String.Format(Resources.Resources.POINT_AND_VECTOR_HAS_NO_INTERSECTION_POINTS_WITH_SURFACE, this.Name, side, slope));
                }
            }
        }

        /// <summary>
        /// Rebuild the surface in order to make the Surface boundaries take effect
        /// </summary>
        /// <returns>Surface</returns>
        public Surface Rebuild()
        {
            // Rebuild needs the object open for write. The document context encloses the upgrade,
            // rebuild and downgrade so the change runs inside a transaction on this object's
            // database.
            using (var ctx = new DocumentContext(this.AcDatabase))
            {
                this.TheSurface.UpgradeOpen();
                this.TheSurface.Rebuild();
                this.TheSurface.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// A list of boundaries of the surface
        /// </summary>
        public IList<PolyCurve> Boundaries
        {
            get
            {
                var boundaryCurves = new List<PolyCurve>();
                var boundaries = TheSurface.BoundariesDefinition;
                for (int i = 0; i < boundaries.Count; i++)
                {
                    foreach (var boundary in boundaries[i])
                    {
                        var pts = boundary.Vertices;
                        IList<Autodesk.DesignScript.Geometry.Point> points = new List<Autodesk.DesignScript.Geometry.Point>();
                        foreach (Point3d pt in pts)
                        {
                            points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(pt.X, pt.Y, pt.Z));
                        }
                        if (points.Count > 0)
                        {
                            var polyCurve = this.CreatePolyCurveHelper(points);
                            // Boundaries whose curve cannot be built are left out silently, so the
                            // result can be shorter than the boundary definition.
                            if (polyCurve != null)
                                boundaryCurves.Add(polyCurve);
                        }
                    }
                }

                return boundaryCurves;
            }
        }

        /// <summary>
        /// Get the intersection point on the surface, given a pair of x,y coordinates
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <returns>Z coordinate</returns>
        public double ElevationAtXY(double x, double y)
        {
            try
            {
                return this.TheSurface.FindElevationAtXY(x, y);
            }
            catch
            {
                // The temporary point is disposed before the exception leaves. Only the surface
                // name goes into the message.
                using (var point = Autodesk.DesignScript.Geometry.Point.ByCoordinates(x, y))
                    throw new ArgumentOutOfRangeException(String.Format(Resources.Resources.POINT_OUTSIDE_OF_SURFACE, this.TheSurface.Name));
            }
        }

        /// <summary>
        /// Get the Azimuth direction at a specific x and y coordinate
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <returns>direction</returns>
        public double DirectionAtXY(double x, double y)
        {
            // The direction is converted to degrees. SlopeAtXY returns the native value without
            // converting it.
            return this.TheSurface.FindDirectionAtXY(x, y).ToDeg();
        }

        /// <summary>
        /// Get the slope angle at a specific x and y coordinate
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <returns>slope angle</returns>
        public double SlopeAtXY(double x, double y)
        {
            return this.TheSurface.FindSlopeAtXY(x, y);
        }

        /// <summary>
        /// Get the plane with 3d curves to the intersections on the surface through
        /// the given points. This method will stay in the XY plane by using the XY of the
        /// given points. 
        /// </summary>
        /// <param name="points">points that the plane should go through to calculate intersection with the surface</param>
        /// <returns name="PolyCurve">Profile</returns>
        public PolyCurve QuickProfileByPoints(IList<Point> points)
        {
            bool isTin = TheSurface is DatabaseServices.TinSurface;
            bool isGrid = TheSurface is DatabaseServices.GridSurface;

            // Checked before the surface type, so a list with fewer than two points fails even on
            // an unsupported surface. A null list throws a NullReferenceException here.
            if (points.Count < 2)
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_LESS_THAN_TWO_POINTS);
            }

            if (!isTin && !isGrid)
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_SURFACE_TYPE_NOT_SUPPORTED);
            }

            IList<Point> pointList = new List<Point>();

            var tinSurface = TheSurface as DatabaseServices.TinSurface;
            var gridSurface = TheSurface as DatabaseServices.GridSurface;
            for (int i = 0, count = points.Count; i < (count - 1); i++)
            {
                Point p1 = points[i];
                Point p2 = points[i + 1];
                // Z is dropped, so the profile follows only the plan (XY) path between consecutive
                // input points, and the elevations come from the surface.
                var pt1 = new Point3d(p1.X, p1.Y, 0);
                var pt2 = new Point3d(p2.X, p2.Y, 0);

                Point3dCollection pts = isTin ? tinSurface.SampleElevations(pt1, pt2) : gridSurface.SampleElevations(pt1, pt2);
                for (int j = 0, size = pts.Count; j < size; j++)
                {
                    // Each segment's first sample repeats the previous segment's last sample. It
                    // is skipped for every segment after the first so the shared vertex appears
                    // only once in the profile.
                    if (j == 0 && pointList.Count > 0)
                    {
                        continue;
                    }
                    pointList.Add(Point.ByCoordinates(pts[j].X, pts[j].Y, pts[j].Z));
                }
            }

            return CreatePolyCurveHelper(pointList);
        }

        /// <summary>
        /// Get the plane with 3d curves to the intersections on the surface through
        /// the given object's points. If the given object is a line, this method
        /// will stay in the XY plane by using the XY of the
        /// line's start point and end point.
        /// </summary>
        /// <param name="object">Object that the plane should go through to calculate intersection with the surface</param>
        /// <returns name="PolyCurve">Profile</returns>
        public PolyCurve QuickProfileByObject(Autodesk.AutoCAD.DynamoNodes.Object @object)
        {
            var dbObject = @object.InternalDBObject;
            IList<Point> pointList = new List<Point>();
            // Lines are sampled between their two endpoints through QuickProfileByPoints. Every
            // other Curve is sampled along its own path by the surface.
            if(dbObject is Autodesk.AutoCAD.DatabaseServices.Line) //we don't unproject lines, because if absolute Z is what user wants, he can select the points for the Line, then pass them into this as QuickProfileByPoints
            {
                var curveObj = dbObject as Autodesk.AutoCAD.DatabaseServices.Line;
                var startPt = curveObj.StartPoint;
                var endPt = curveObj.EndPoint;
                pointList.Add(Point.ByCoordinates(startPt.X, startPt.Y, startPt.Z));
                pointList.Add(Point.ByCoordinates(endPt.X, endPt.Y, endPt.Z));
                return QuickProfileByPoints(pointList);
            }
            else if(dbObject is Autodesk.AutoCAD.DatabaseServices.Curve)
            {
                return QuickProfileByCurve(dbObject.ObjectId);
            }
            else
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_OBJECT_TYPE_NOT_SUPPORTED);
            }
        }

        private PolyCurve QuickProfileByCurve(ObjectId curveId)
        {
            // An invalid object id gives a null profile rather than an exception.
            if (curveId.IsValid)
            {
                if (!(TheSurface is DatabaseServices.TinSurface) && !(TheSurface is DatabaseServices.GridSurface))
                {
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_SURFACE_TYPE_NOT_SUPPORTED);
                }

                IList<Point> pointList = new List<Point>();
                Autodesk.AutoCAD.Geometry.Point3dCollection pointsCollection = new Autodesk.AutoCAD.Geometry.Point3dCollection();

                var tinSurface = TheSurface as DatabaseServices.TinSurface;
                if (tinSurface != null)
                {
                    pointsCollection = tinSurface.SampleElevations(curveId);
                }
                else
                {
                    var gridSurface = TheSurface as DatabaseServices.GridSurface;
                    if (gridSurface != null)
                    {
                        pointsCollection = gridSurface.SampleElevations(curveId);
                    }
                }

                foreach (Point3d point in pointsCollection)
                {
                    pointList.Add(Point.ByCoordinates(point.X, point.Y, point.Z));
                }

                return CreatePolyCurveHelper(pointList);
            }
            return null;
        }

        private PolyCurve CreatePolyCurveHelper(IList<Point> points)
        {
            // An empty list returns null. Every caller that receives this result must therefore
            // handle null.
            if (points.Count > 0)
            {
                //ClosedCurve Point case, Check whether first and last point are the same.
                bool closed = points.Last().Equals(points.First());

                try
                {
                    //Removing any duplication point should be done before the PolyCurve is created because once it's created it throws an exception.
                    var pointsWithoutDuplication = Autodesk.AutoCAD.DynamoNodes.AutoCADUtility.RemoveDuplicationPoints(points, 0.001);
                    if (pointsWithoutDuplication != null && pointsWithoutDuplication.Count > 0)
                        return PolyCurve.ByPoints(pointsWithoutDuplication, closed);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Determines whether the surface has a backup snapshot.
        /// </summary>
        /// <returns name="bool"></returns>
        public bool HasSnapshot
        {
            get { return TheSurface.HasSnapshot; }
        }

        /// <summary>
        /// Checks whether the surface is outdated (The surface needs to run rebuild method).
        /// If automatic rebuild is set to true, then surface will never be out of date and this method will return false.
        /// </summary>
        /// <returns name="bool">If true is returned, the surface needs to rebuild.</returns>
        public bool IsOutOfDate
        {
            get { return TheSurface.IsOutOfDate; }
        }

        /// <summary>
        /// Gets whether the surface is locked.
        /// </summary>
        /// <returns name="bool"></returns>
        public bool IsLocked
        {
            get { return TheSurface.Lock; }
        }

        /// <summary>
        /// Sets whether the surface is locked.
        /// </summary>
        /// <param name="locked"></param>
        /// <returns name="Surface">Surface</returns>
        public Surface SetLocked(bool locked)
        {
            // Unlike Rebuild, this write is not wrapped in a DocumentContext.
            this.TheSurface.UpgradeOpen();
            this.TheSurface.Lock = locked;
            this.TheSurface.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Gets the number of points that are used to create the surface
        /// </summary>
        /// <returns name="int"></returns>
        public int PointCount
        {
            get
            {
                var props = TheSurface.GetGeneralProperties();
                return props.NumberOfPoints;
            }
        }

        /// <summary>
        /// Get the Maximum Elevation of the surface.
        /// </summary>
        /// <returns name="double"></returns>
        public double MaxElevation
        {
            get
            {
                var props = TheSurface.GetGeneralProperties();
                return props.MaximumElevation;
            }
        }

        /// <summary>
        /// Get the Minimum Elevation of the surface.
        /// </summary>
        /// <returns name="double"></returns>
        public double MinElevation
        {
            get
            {
                var props = TheSurface.GetGeneralProperties();
                return props.MinimumElevation;
            }
        }

        /// <summary>
        /// Get the mean elevation of the surface.
        /// </summary>
        /// <returns name="double (meter)">Mean elevation</returns>
        public double MeanElevation
        {
            get
            {
                var props = TheSurface.GetGeneralProperties();
                return props.MeanElevation;
            }
        }

        /// <summary>
        /// Get the maximum slope steepness found from the triangles in the TIN surface.
        /// </summary>
        /// <returns name="double (slope)">Max grade value. If not found returns 0.</returns>
        public double MaxGrade
        {
            get
            {
                // Surfaces that do not expose terrain properties report 0, which looks the same as
                // a real grade of 0.
                var stat = this.TheSurface as ITerrainSurface;
                if (stat != null)
                {
                    var props = stat.GetTerrainProperties();
                    return props.MaximumGradeOrSlope;
                }
                return 0;
            }
        }

        /// <summary>
        /// Get the minimum slope steepness found from the triangles in the TIN surface.
        /// </summary>
        /// <returns name="double (slope)">Min grade value. If not found returns 0.</returns>
        public double MinGrade
        {
            get
            {
                var stat = this.TheSurface as ITerrainSurface;
                if (stat != null)
                {
                    var props = stat.GetTerrainProperties();
                    return props.MinimumGradeOrSlope;
                }
                return 0;
            }
        }

        /// <summary>
        /// Get the average slope steepness found from the triangles in the TIN surface.
        /// </summary>
        /// <returns name="double (slope)">Mean grade value. If not found returns 0.</returns>
        public double MeanGrade
        {
            get
            {
                var stat = this.TheSurface as ITerrainSurface;
                if (stat != null)
                {
                    var props = stat.GetTerrainProperties();
                    return props.MeanGradeOrSlope;
                }
                return 0;
            }
        }

        /// <summary>
        /// Get the 2d and 3d area of the TIN surface. If there is a boundary on the TIN surface, the area reported will be the area within the boundary.
        /// </summary>
        /// <returns name="double2d">Area in xy plane</returns>
        /// <returns name="double3d">Surface Area</returns>
        [NodeCategory(NodeCategories.Query)]
        [MultiReturn(new[] { "Area 2D", "Area 3D" })]
        public Dictionary<string, object> Area()
        {
            var surface = TheSurface as ITerrainSurface;

            if (surface != null)
            {
                TerrainSurfaceProperties props = surface.GetTerrainProperties();
                double area2d = props.SurfaceArea2D;
                double area3d = props.SurfaceArea3D;

                return new Dictionary<string, object>
                {
                    { "Area 2D", area2d},
                    { "Area 3D", area3d}
                };

            }
            // Returns null, not an empty dictionary, for surfaces without terrain properties.
            return null;
        }

        /// <summary>
        /// Get whether the surface has automatic rebuild flag
        /// </summary>
        /// <returns name="bool"></returns>
        public bool AutomaticRebuild
        {
            get
            {
                return TheSurface.AutoRebuild;
            }
        }

        /// <summary>
        /// Set the surface's automatic rebuild flag
        /// </summary>
        /// <param name="automaticRebuild"></param>
        public Surface SetAutomaticRebuild(bool automaticRebuild)
        {
            // Like SetLocked, this write is not wrapped in a DocumentContext.
            this.TheSurface.UpgradeOpen();
            this.TheSurface.AutoRebuild = automaticRebuild;
            this.TheSurface.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Telling where the Surface is located in XY-plane
        /// </summary>
        /// <returns name="BoundingBox">BoundingBox</returns>
        public BoundingBox Extents2D
        {
            get
            {
                Extents3d extents = this.TheSurface.GeometricExtents;

                using (Autodesk.DesignScript.Geometry.Point lowerLeftCorner = Autodesk.DesignScript.Geometry.Point.ByCoordinates(extents.MinPoint.X, extents.MinPoint.Y, 0))
                using (Autodesk.DesignScript.Geometry.Point upperRightCorner = Autodesk.DesignScript.Geometry.Point.ByCoordinates(extents.MaxPoint.X, extents.MaxPoint.Y, 0))
                {
                    return BoundingBox.ByCorners(lowerLeftCorner, upperRightCorner);
                }
            }
        }

        /// <summary>
        /// This method calculates the possible water drop paths from a point,
        /// like a raindrop falling on the ground and flowing downhill.
        /// </summary>
        /// <param name="startPoint">point barely contains x,y to estimate</param>
        /// <param name="drapeOnSurface">whether the paths are draped on the Surface as 3D polylines</param>
        /// <returns name="PolyCurveList"></returns>
        public List<PolyCurve> WaterDropPaths(Autodesk.DesignScript.Geometry.Point startPoint, bool drapeOnSurface = true)
        {
            var ret = new List<PolyCurve>();
            // The waterdrop analysis adds polylines to the drawing. Each one is converted and then
            // erased inside this transaction, so only the Dynamo curves remain.
            using (var ctx = new DocumentContext(TheSurface.Database))
            {
                // Draped paths come back as 3D polylines and flat paths as 2D polylines. The cast
                // in each branch must match this choice.
                WaterdropObjectType tt = drapeOnSurface ? WaterdropObjectType.Polyline3D : WaterdropObjectType.Polyline2D;
                // A null start point throws here, because no null check is made first.
                ObjectIdCollection waterDrops = TheSurface.Analysis.CreateWaterdrop(startPoint.ToAc2d(), tt);
                foreach (ObjectId id in waterDrops)
                {
                    if (drapeOnSurface)
                    {
                        Polyline3d pl3d = ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Polyline3d;
                        PolyCurve curve = pl3d.ToPolyCurve();
                        ret.Add(curve);
                        pl3d?.Erase();
                    }
                    else
                    {
                        Polyline pl2d = ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Polyline;
                        PolyCurve curve = pl2d.ToPolyCurve();
                        ret.Add(curve);
                        pl2d?.Erase();
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// get the revision number of the surface
        /// </summary>
        /// <returns name="int">revision number of the surface</returns>
        public int RevisionNumber
        {
            get
            {
                var props = TheSurface.GetGeneralProperties();
                return props.RevisionNumber;
            }
        }

        /// <summary>
        /// Generate contours over the whole elevation range of the surface
        /// </summary>
        /// <param name="elevationInterval">elevation between adjacent contours</param>
        /// <returns name="ContourList">A list of Contours</returns>
        public IList<Autodesk.DesignScript.Geometry.Curve> ContoursByInterval(double elevationInterval)
        {
            var minElevation = this.MinElevation;
            var maxElevation = this.MaxElevation;
            return this.ContoursByRange(elevationInterval, minElevation, maxElevation);
        }

        /// <summary>
        /// Generate contours by using specific data to generate contours not outside the range
        /// </summary>
        /// <param name="elevationInterval">elevation between adjacent contours</param>
        /// <param name="minElevation">lowest elevation of the generated contours</param>
        /// <param name="maxElevation">highest elevation of the generated contours</param>
        /// <returns name="ContourList">A list of Contours</returns>
        public IList<Autodesk.DesignScript.Geometry.Curve> ContoursByRange(double elevationInterval, double minElevation, double maxElevation)
        {
            //perform some data treatment, if the min = 0.45, interval = 0.9++, then min+interval will become 1.35
            //so thats why we round the min and max.
            minElevation = Math.Round(minElevation / elevationInterval) * elevationInterval;
            // The maximum is rounded up to a whole unit, not to a multiple of the interval. For
            // example, 12.3 becomes 13.
            maxElevation = Math.Ceiling(maxElevation);

            ObjectIdCollection contourIds = new ObjectIdCollection();
            switch (this.TheSurface)
            {
                case DatabaseServices.TinSurface tin:
                    contourIds = tin.ExtractContours(minElevation, maxElevation, elevationInterval);
                    break;
                case DatabaseServices.GridSurface grid:
                    contourIds = grid.ExtractContours(minElevation, maxElevation, elevationInterval);
                    break;
                default:
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_SURFACE_TYPE_NOT_SUPPORTED);
            }

            return CurvesToDynamo(contourIds);
        }

        /// <summary>
        /// Get all the borders of the Surface model 
        /// </summary>
        /// <returns name="PolyCurveList">A list of surface boundaries</returns>
        public List<PolyCurve> Borders
        {
            get
            {
                var boundaryCurves = new List<PolyCurve>();
                ObjectIdCollection boundaryIds = new ObjectIdCollection();
                switch (this.TheSurface)
                {
                    case DatabaseServices.TinSurface tin:
                        // Border extraction creates temporary 3D polylines. They are erased once
                        // converted, and each border is returned closed with a line.
                        boundaryIds = tin.ExtractBorder(SurfaceExtractionSettingsType.Model);
                        break;
                    case DatabaseServices.GridSurface grid:
                        boundaryIds = grid.ExtractBorder(SurfaceExtractionSettingsType.Model);
                        break;
                    default:
                        throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_SURFACE_TYPE_NOT_SUPPORTED);
                }

                using (var ctx = new DocumentContext(TheSurface.Database))
                {
                    foreach (ObjectId id in boundaryIds)
                    {
                        Polyline3d poly3d = ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Polyline3d;
                        PolyCurve curve = poly3d.ToPolyCurve();
                        curve = curve.CloseWithLine();
                        boundaryCurves.Add(curve);
                        poly3d?.Erase();
                    }
                }

                return boundaryCurves;
            }
        }

        /// <summary>
        /// Get the contours of the Surface at a given elevation
        /// </summary>
        /// <param name="elevation">elevation at which the Surface model is cut</param>
        /// <returns name="ContourList">A list of Contours at the specified elevation</returns>
        public IList<Autodesk.DesignScript.Geometry.Curve> ContoursAtElevation(double elevation)
        {
            ObjectIdCollection contourIds = new ObjectIdCollection();
            switch (this.TheSurface)
            {
                case DatabaseServices.TinSurface tin:
                    contourIds = tin.ExtractContoursAt(elevation);
                    break;
                case DatabaseServices.GridSurface grid:
                    contourIds = grid.ExtractContoursAt(elevation);
                    break;
                default:
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_SURFACE_TYPE_NOT_SUPPORTED);
            }
            return CurvesToDynamo(contourIds);
        }

        /// <summary>
        /// Converts extracted contour polylines to Dynamo curves and erases every extracted object,
        /// including objects that are not polylines, so nothing extracted is left in the drawing.
        /// </summary>
        private IList<Autodesk.DesignScript.Geometry.Curve> CurvesToDynamo(ObjectIdCollection contourIds)
        {
            var curves = new List<Autodesk.DesignScript.Geometry.Curve>();
            var ignoredContours = new List<string>(); // Elevation of each ignored contour
            using (DocumentContext ctx = new DocumentContext(TheSurface.Database))
            {
                foreach (ObjectId id in contourIds)
                {
                    var dbObject = ctx.Transaction.GetObject(id, OpenMode.ForWrite);
                    var poly = dbObject as Polyline;
                    if (poly == null)
                    {
                        dbObject.Erase();
                    }
                    else
                    {
                        var polyCurveOrCurves = AutoCADToDynamo.ToPolyCurveOrCurves(poly);
                        // More than one curve means the polyline split at a repeated point. That
                        // contour is skipped, and its elevation, formatted to three decimals, is
                        // listed once in a single warning.
                        if (polyCurveOrCurves.Count > 1)
                            ignoredContours.Add($"{poly.Elevation:N3}"); // When the contour has the same consecutive point it will return two curves.
                        else if (polyCurveOrCurves.Count == 1)
                            curves.Add(polyCurveOrCurves[0]);

                        // The polyline is erased whether it was converted, skipped or returned no
                        // curves.
                        poly.Erase();
                    }
                }

                if (ignoredContours.Count == 0)
                    return curves;

                var format = string.Join(", ", ignoredContours.Distinct());
                LogWarningMessageEvents.OnLogWarningMessage("Some polycurves could not be created because their source contours contain duplicate points. Their elevations are: " + format);
                return curves;
            }
        }

        /// <summary>
        /// Get the watersheds of the Surface model
        /// </summary>
        /// <returns name="PolyCurveList">分水岭</returns>
        public List<PolyCurve> Watersheds
        {
            get
            {
                var watershedCurves = new List<PolyCurve>();
                ObjectIdCollection watersheds = new ObjectIdCollection();
                switch (this.TheSurface)
                {
                    case DatabaseServices.TinSurface tin:
                        watersheds = tin.ExtractWatershed(SurfaceExtractionSettingsType.Model);
                        break;
                    case DatabaseServices.GridSurface grid:
                        watersheds = grid.ExtractWatershed(SurfaceExtractionSettingsType.Model);
                        break;
                    default:
                        throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_SURFACE_TYPE_NOT_SUPPORTED);
                }

                // When no watersheds are found, an info message is logged and an empty list is
                // returned, instead of throwing.
                if (watersheds.Count == 0)
                {
                    LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.SURFACE_WATERSHEDS_NO_WATERSHEDS_FOUND_ENSURE_WATERSHEDS_HAVE_BEEN_CALCULATED_FOR_THE_SURFACE_BY_DISPLAYING_THEM_AND_RUN_THE_NODE_AGAIN);
                    return watershedCurves;
                }

                using (var ctx = new DocumentContext(TheSurface.Database))
                {
                    foreach (ObjectId id in watersheds)
                    {
                        var dbObject = ctx.Transaction.GetObject(id, OpenMode.ForWrite);
                        if (dbObject != null)
                        {
                            if (dbObject is Polyline3d poly3d)
                            {
                                PolyCurve curve = poly3d.ToPolyCurve();
                                watershedCurves.Add(curve);
                                poly3d?.Erase();
                            }
                            else
                                dbObject?.Erase();
                        }
                    }
                }

                return watershedCurves;
            }
        }

        /// <summary>
        /// Surface does not support this method, instead Exports the Mesh of concrete classes.
        /// </summary>
        /// <returns name="Geometry"></returns>
        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            if (TheSurface is DatabaseServices.TinSurface)
            {
                throw new NotImplementedException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "Surface.Mesh"));
            }
            else
            {
                throw new NotImplementedException(String.Format(Resources.Resources.OBJECT_BYGEOMETRY_NOT_SUPPORTED, this.GetType()));
            }
        }

        /// <summary>
        /// Export a Mesh from a TIN Surface.
        /// This feature only works if there is a TIN Surface model available.
        /// </summary>
        [NodeCategory(NodeCategories.Query)]
        public Autodesk.DesignScript.Geometry.Mesh Mesh()
        {
            // Checks the type of this wrapper object, not the native surface. Only wrappers
            // created as TinSurface can export a mesh.
            if (this is TinSurface surface)
                return surface.ExportMesh();
            else
                throw new InvalidOperationException(String.Format(Resources.Resources.OBJECT_BYGEOMETRY_NOT_SUPPORTED, this.GetType()));
        }

        /// <summary>
        /// Set a specific style to the Surface object
        /// </summary>
        /// <param name="styleName">The name of the style that should be applied</param>
        /// <returns name="Surface"></returns>
        protected override CivilObject SetStyleImp(string styleName)
        {
            // If the style name is missing, the exception below is thrown while the object is
            // still open for write, and the downgrade is skipped.
            this.TheSurface.UpgradeOpen();

            var doc = CivilApplication.ActiveDocument;
            var msrf = this.TheSurface;

            // The style is looked up in the active Civil document, which is not necessarily the
            // database that holds this surface.
            if (doc.Styles.SurfaceStyles.Contains(styleName))
            {
                msrf.StyleId = doc.Styles.SurfaceStyles[styleName];
            }
            else
            {
                throw new InvalidOperationException(String.Format(Resources.Resources.Style_0_not_found, styleName));
            }

            this.TheSurface.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// String representation of the Surface
        /// </summary>
        /// <returns name="string"></returns>
        public override string ToString()
        {
            return "Surface(" + "Name = " + this.TheSurface.Name + ")";
        }

        [AcNodeObsoleteAttribute("DEPRECATE_LEVEL_2_TERRAINSTATISTICS", typeof(Civil.DynamoNodes.Resources.Resources))]
        [NodeCategory(NodeCategories.Query)]
        [MultiReturn(new[] { "NumberOfPoints", "NumberOfTriangles", "Area2D", "Area3D", "MaxElevation", "MinElevation", "MaxGrade", "MinGrade" })]
        public Dictionary<string, object> TerrainStatistics()
        {
            var surface = TheSurface;

            var generalProp = surface.GetGeneralProperties();
            int nOfPoints = generalProp.NumberOfPoints;
            double maxElev = generalProp.MaximumElevation;
            double minElev = generalProp.MinimumElevation;

            // Counts, areas and grades stay at 0 when the surface lacks the matching TIN or
            // terrain properties.
            int nOfTriangles = 0;
            double surfaceArea2D = 0;
            double surfaceArea3D = 0;
            double maxSlope = 0;
            double minSlope = 0;

            var tinSurface = surface as ITinSurface;
            if (tinSurface != null)
            {
                nOfTriangles = tinSurface.GetTinProperties().NumberOfTriangles;
            }

            var terrainSurface = surface as ITerrainSurface;
            if (terrainSurface != null)
            {
                var terrainProp = terrainSurface.GetTerrainProperties();
                surfaceArea2D = terrainProp.SurfaceArea2D;
                surfaceArea3D = terrainProp.SurfaceArea3D;
                maxSlope = terrainProp.MaximumGradeOrSlope;
                minSlope = terrainProp.MinimumGradeOrSlope;
            }
            
            return new Dictionary<string, object>
            {
                { "NumberOfPoints", nOfPoints },
                { "NumberOfTriangles", nOfTriangles },
                { "Area2D", surfaceArea2D },
                { "Area3D", surfaceArea3D },
                { "MaxElevation", maxElev },
                { "MinElevation", minElev },
                { "MaxGrade", maxSlope },
                { "MinGrade", minSlope }
            };
        }
    }
}
