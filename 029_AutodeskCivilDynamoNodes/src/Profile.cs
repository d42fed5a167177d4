using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AcNodes = Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// A profile in Civil 3D.
    /// </summary>
    [RegisterForTrace]
    public class Profile : CivilObject
    {
        #region Private constructors

        private Autodesk.Civil.DatabaseServices.Alignment _alignment;

        internal Autodesk.Civil.DatabaseServices.Profile TheProfile
        {
            get
            {
                return AcObject as Autodesk.Civil.DatabaseServices.Profile;
            }
        }

        internal Profile(Autodesk.Civil.DatabaseServices.Profile profile, bool isDynamoOwned) : base(profile, isDynamoOwned)
        {
            _alignment = GetParentAlignment();
        }
        #endregion
        private Autodesk.Civil.DatabaseServices.Alignment GetParentAlignment()
        {
            using (var acContext = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(AcDatabase))
            {
                return acContext.Transaction.GetObject(TheProfile.AlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
            }
        }
        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry() => throw new NotImplementedException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "Profile.PolyCurveByRange"));

        /// <summary>
        /// This method is automatically called each time Dynamo executes and calls
        /// this node.
        /// </summary>
        [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
        public override void UpdateForEvaluation()
        {
            base.UpdateForEvaluation();
            _alignment = GetParentAlignment();
        }

        /// <summary>
        /// Returns a PolyCurve defined by the profile within the given station range.
        /// </summary>
        /// <param name="startStation">The start station of the range to extract.</param>
        /// <param name="endStation">The end station of the range to extract.</param>
        /// <param name="horizontalOffset">The horizontal offset from the alignment baseline to apply to the profile geometry. 
        /// This is typically used when the profile is on a corridor feature line.</param>
        /// <param name="verticalOffset">The vertical offset applied to elevation</param>
        /// <param name="sampleInterval">The interval at which to sample elevation along the profile. 
        /// Medium-sized corridors usually use a 20 foot (6 meter) sample interval. 
        /// Smaller intervals will contain more points (cost more), but reduce the chances of missing high points or low points in the profile.</param>
        /// <param name="includeGeometryPoints">Whether include geometry changes within the range. Set to false to only include the sampled points.</param>
        public Autodesk.DesignScript.Geometry.PolyCurve PolyCurveByRange(double startStation, double endStation, double horizontalOffset = 0, double verticalOffset = 0, double sampleInterval = 20, bool includeGeometryPoints = true)
        {
            // The range is clamped to the profile's own stations, and the start and end may be
            // given in either order. For example, a profile 0–500 with (600, 100) becomes 100–500,
            // and the points are reversed later.
            var sp = TheProfile.StartingStation;
            var ep = TheProfile.EndingStation;
            var minStn = Math.Max(sp, Math.Min(startStation, endStation));
            var maxStn = Math.Min(ep, Math.Max(startStation, endStation));
            SortedSet<double> stations = new SortedSet<double>();
            // Samples are taken at minStn, minStn + interval, and so on. The last sample may fall
            // short of maxStn, which is added further down. A zero or negative sampleInterval
            // is rejected before the loop.
            ArgumentOutOfRangeException.ThrowIfNegativeOrZero(sampleInterval, nameof(sampleInterval));
            for (double sta = minStn; sta <= maxStn; sta += sampleInterval)
            {
                stations.Add(sta);
            }

            //Add the geometry points first
            Func<double, bool> inRange = (double stn) =>
            {
                if (stn >= minStn && stn <= maxStn) return true;
                else return false;
            };
            // Alignment geometry points, PVIs and profile entity ends are added, so breaks between
            // samples still appear in the curve. The SortedSet drops exact repeats and keeps
            // everything in station order.
            if (includeGeometryPoints)
            {
                SortedSet<double> toAdd = new SortedSet<double>();
                var stns = _alignment.GetStationSet(Autodesk.Civil.DatabaseServices.StationTypes.GeometryPoint);
                foreach (var stn in stns)
                {
                    var rstn = stn.RawStation;
                    if (inRange(rstn))
                    {
                        toAdd.Add(stn.RawStation);
                    }
                }

                var pvis = TheProfile.PVIs;
                foreach (var pvi in pvis)
                {
                    var rstn = pvi.RawStation;
                    if (inRange(rstn))
                    {
                        toAdd.Add(rstn);
                    }
                }

                var ents = TheProfile.Entities;
                foreach (var ent in ents)
                {
                    var bsta = ent.StartStation;
                    var esta = ent.EndStation;
                    if (inRange(bsta)) toAdd.Add(bsta);
                    if (inRange(esta)) toAdd.Add(esta);

                }

                stations.UnionWith(toAdd);
            }
            // Makes sure the curve reaches the end of the range. For example, range 0–50 with
            // interval 20 samples 0, 20 and 40, then adds 50. If maxStn is below minStn the set is
            // empty and Last() throws.
            if (stations.Last() < maxStn) stations.Add(maxStn);

            List<Autodesk.DesignScript.Geometry.Point> crtPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            Autodesk.DesignScript.Geometry.PolyCurve curve = null;
            foreach (var station in stations)
            {
                var easting = 0.0;
                var northing = 0.0;
                try
                {
                    // A station that fails in PointLocation or ElevationAt is skipped quietly
                    // instead of aborting the whole curve.
                    _alignment.PointLocation(station, horizontalOffset, ref easting, ref northing);
                    var elev = TheProfile.ElevationAt(station);
                    crtPoints.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(easting, northing, elev + verticalOffset));
                }
                catch
                {
                }
            }
            // A PolyCurve needs at least two points, so fewer points return null.
            if (crtPoints.Count >= 2)
            {
                // The points follow the caller's direction, so a descending request gives a curve
                // that runs from high station to low.
                if (startStation > endStation) crtPoints.Reverse();
                // Points within 0.001 of each other are merged, so nearly equal stations do not
                // create zero-length segments.
                curve = Autodesk.DesignScript.Geometry.PolyCurve.ByPoints(AcNodes.AutoCADUtility.RemoveDuplicationPoints(crtPoints, 0.001), false);
            }
            return curve;
        }

        /// <summary>
        /// Returns the alignment for this profile.
        /// </summary>
        public Alignment Alignment
        {
            get
            {
                return new Alignment(_alignment, false);
            }
        }

        /// <summary>
        /// Returns a coordinate system at a station along the profile.
        /// </summary>
        /// <param name="station">The station at which the coordinate system is placed.</param>
        /// <param name="vertical">If true, the coordinate system is not tilted by the profile grade.</param>
        public Autodesk.DesignScript.Geometry.CoordinateSystem CoordinateSystemByStation(double station, bool vertical = true)
        {
            // Direction is read as an angle measured from north: sin gives the east (X) part and
            // cos gives the north (Y) part of the tangent.
            double easting = 0.0, northing = 0.0, direction = 0.0;
            // desired horizontal offset, tolerance, return value easting/northing, return value direction
            _alignment.PointLocation(station, 0, .0001, ref easting, ref northing, ref direction);
            var elevation = TheProfile.ElevationAt(station);
            var tangentAtStation = Autodesk.DesignScript.Geometry.Point.ByCoordinates(easting, northing, elevation);

            var x = Math.Sin(direction);
            var y = Math.Cos(direction);
            var vector = new Autodesk.AutoCAD.Geometry.Vector3d(x, y, 0);
            // A horizontal vector perpendicular to the tangent, used both as the tilt axis and as
            // the system's Y axis.
            var normal = -vector.GetPerpendicularVector();

            var grade = vertical ? 0 : TheProfile.GradeAt(station);
            // The grade is a slope ratio, so atan turns it into an angle. For example, a grade of
            // 0.05 tilts the tangent about 2.86°. A grade of 0 leaves the vector horizontal.
            vector = vector.RotateBy(Math.Atan(grade), normal);


            var by = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(normal.X, normal.Y, normal.Z);
            var bx = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(vector.X, vector.Y, vector.Z);

            // The perpendicular goes in as the X axis and the tangent as the Y axis.
            return Autodesk.DesignScript.Geometry.CoordinateSystem.ByOriginVectors(tangentAtStation, by, bx);
        }

        /// <summary>
        /// Get a dictionary in the order of {Station, HorizontalOffset, VerticalOffset}.
        /// </summary>
        [Autodesk.DesignScript.Runtime.MultiReturnAttribute(
            "Station",
            "Horizontal Offset",
            "Vertical Offset")]
        public Dictionary<string, double> StationOffsetByPoint(Autodesk.DesignScript.Geometry.Point point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }
            double station = 0.0, horizontalOffset = 0.0;
            var easting = point.X;
            var northing = point.Y;
            var tolerance = 0.0001;
            // Station and offset come from the plan (X, Y) only. Z is compared to the profile
            // elevation at that station, so a point below the profile gives a negative vertical
            // offset.
            _alignment.StationOffset(easting, northing, tolerance, ref station, ref horizontalOffset);
            double referenceElevation = TheProfile.ElevationAt(station);
            double verticalOffset = point.Z - referenceElevation;
            return new Dictionary<string, double>
            {
                {"Station", station },
                {"Horizontal Offset", horizontalOffset},
                {"Vertical Offset", verticalOffset}
            };
        }

        /// <summary>
        /// This node automatically finds all sag curves in the profile (not including 
        /// vertical curves with grade break between two tangents), and presents each 
        /// curve's low point.
        /// </summary>
        [Autodesk.DesignScript.Runtime.MultiReturnAttribute(
            "Stations",
            "Elevations")]
        [Dynamo.Graph.Nodes.NodeCategory("Query")]
        public List<Dictionary<string, double?>> LowPoints()
        {
            var result = new List<Dictionary<string, double?>>();
            foreach (var pvi in TheProfile.PVIs)
            {
                var type = pvi.PVIType;
                // A plain PVI with no curve counts as a low point only when the grade turns from
                // falling to rising. It also needs entities on both sides, since uint.MaxValue
                // marks a missing one, so the first and last PVIs never qualify.
                if (type == ProfilePVIType.GeneralNonSpiral)
                {
                    try
                    {
                        // Reading the grades can throw at profile ends. Such a PVI is skipped
                        // instead of failing the whole query.
                        if (pvi.EntityAfter != uint.MaxValue
                            && pvi.EntityBefore != uint.MaxValue
                            && pvi.GradeIn < 0
                            && pvi.GradeOut > 0)
                        {
                            result.Add(new Dictionary<string, double?>
                            {
                                {"Stations" , pvi.RawStation },
                                {"Elevations" , pvi.Elevation }
                            });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // PVIs with a vertical curve report the curve's own low point, which can lie
                    // away from the PVI station.
                    var entity = new ProfileEntity(pvi.VerticalCurve, this);
                    if (entity.CurveType == "Sag")
                    {
                        var lowpoint = entity.LowPoint();
                        if (lowpoint != null && pvi.GradeIn < 0 && pvi.GradeOut > 0)
                        {
                            var station = lowpoint["Station"];
                            var elevation = lowpoint["Elevation"];
                            result.Add(new Dictionary<string, double?>
                            {
                                {"Stations" , station },
                                {"Elevations" , elevation }
                            });
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// This node automatically finds all crest curves in the profile (not including 
        /// vertical curves with grade break between two tangents), and presents each 
        /// curve's high point.
        /// </summary>
        [Autodesk.DesignScript.Runtime.MultiReturnAttribute(
            "Stations",
            "Elevations")]
        [Dynamo.Graph.Nodes.NodeCategory("Query")]
        public List<Dictionary<string, double?>> HighPoints()
        {
            var result = new List<Dictionary<string, double?>>();
            foreach (var pvi in TheProfile.PVIs)
            {
                var type = pvi.PVIType;
                if (type == ProfilePVIType.GeneralNonSpiral)
                {
                    try
                    {
                        // The mirror of LowPoints: the grade has to change from rising to falling,
                        // and entities must exist on both sides.
                        if (pvi.EntityAfter != uint.MaxValue
                            && pvi.EntityBefore != uint.MaxValue
                            && pvi.GradeIn > 0
                            && pvi.GradeOut < 0)
                        {
                            result.Add(new Dictionary<string, double?>
                    {
                        {"Stations" , pvi.RawStation },
                        {"Elevations" , pvi.Elevation }
                    });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // PVIs with a vertical curve report the curve's own high point, not the PVI
                    // station.
                    var entity = new ProfileEntity(pvi.VerticalCurve, this);
                    if (entity.CurveType == "Crest")
                    {
                        var highpoint = entity.HighPoint() as Dictionary<string, double?>;
                        if (highpoint != null && pvi.GradeIn > 0 && pvi.GradeOut < 0)
                        {
                            var station = highpoint["Station"];
                            var elevation = highpoint["Elevation"];
                            result.Add(new Dictionary<string, double?>
                    {
                        {"Stations" , station },
                        {"Elevations" , elevation }
                    });
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns all of the profile PVIs.
        /// </summary>
        public System.Collections.Generic.IList<PVI> PVIs => TheProfile.PVIs.Select(p => new { p, pvi = new PVI(p, this) }).Select(i => i.pvi).OrderBy(p => p.Station).ToList();

        [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
        internal System.Collections.Generic.SortedList<double, double> PviStations
        {
            get
            {
                var result = new System.Collections.Generic.SortedList<double, double>();
                if (TheProfile != null && TheProfile.PVIs.Count > 0)
                {
                    foreach (var pvi in TheProfile.PVIs)
                    {
                        // Keyed by station, so two PVIs with the same raw station would make Add
                        // throw.
                        result.Add(pvi.RawStation, pvi.Elevation);
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Returns all of the profile entities. This includes:<br/>
        /// CrestCurve<br/>
        /// Sagcurve<br/>
        /// Tangent
        /// </summary>
        [Dynamo.Graph.Nodes.NodeCategory("Query")]
        [Autodesk.DesignScript.Runtime.MultiReturnAttribute(new string[] { "All", "All Curves", "Crest Curves", "Sag Curves", "Tangents" })]
        public Dictionary<string, System.Collections.Generic.IList<ProfileEntity>> Entities()
        {
            System.Collections.Generic.List<ProfileEntity> allEnts = new System.Collections.Generic.List<ProfileEntity>();
            System.Collections.Generic.List<ProfileEntity> allCurves = new System.Collections.Generic.List<ProfileEntity>();
            System.Collections.Generic.List<ProfileEntity> crestCurves = new System.Collections.Generic.List<ProfileEntity>();
            System.Collections.Generic.List<ProfileEntity> sagCurves = new System.Collections.Generic.List<ProfileEntity>();
            System.Collections.Generic.List<ProfileEntity> tangents = new System.Collections.Generic.List<ProfileEntity>();

            allEnts = TheProfile.Entities.Select(p => new { p, pvi = new ProfileEntity(p, this) }).Select(i => i.pvi).OrderBy(p => p.StartStation).ToList();
            foreach (var ent in allEnts)
            {
                // Any non-tangent that is not a crest is put in the sag list.
                if (ent.Type != "Tangent")
                {
                    allCurves.Add(ent);
                    if (ent.CurveType == "Crest")
                        crestCurves.Add(ent);
                    else
                        sagCurves.Add(ent);
                }
                else
                {
                    tangents.Add(ent);
                }
            }

            return new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<ProfileEntity>>
            {
                { "All", allEnts },
                { "All Curves", allCurves },
                { "Crest Curves", crestCurves },
                { "Sag Curves", sagCurves },
                { "Tangents", tangents }
            };
        }

        [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
        public System.Collections.Generic.List<ProfileEntity> GetSortedEntities()
        {
            return TheProfile.Entities.Select(p => new { p, pvi = new ProfileEntity(p, this) }).Select(i => i.pvi).OrderBy(p => p.StartStation).ToList();
        }

        /// <summary>
        /// Return the profile design criteria.
        /// </summary>
        [Dynamo.Graph.Nodes.NodeCategory("Query")]
        [Autodesk.DesignScript.Runtime.MultiReturnAttribute(new string[] { "Use Criteria-Based Design", "Use Design Criteria File", "Use Design Check Set", "Design Check Set" })]
        public Dictionary<string, object> DesignCriteria()
        {
            return new Dictionary<string, object>
            {
                { "Use Criteria-Based Design", TheProfile.DesignSpeedBased },
                { "Use Design Criteria File", TheProfile.UseDesignCriteriaFile },
                { "Use Design Check Set", TheProfile.UseDesignCheckSet },
                { "Design Check Set", TheProfile.DesignCheckSetName }
            };
        }


        /// <summary>
        /// Sets the profile design criteria.
        /// </summary>
        public Profile SetDesignCriteria(bool useCriteriaBasedDesign, bool useDesignCriteriaFile, bool useDesignCheckSet, string designCheckSetName)
        {
            // Each setter opens the profile for write only while assigning, then drops it back to
            // read.
            TheProfile.UpgradeOpen();
            TheProfile.DesignSpeedBased = useCriteriaBasedDesign;
            TheProfile.UseDesignCriteriaFile = useDesignCriteriaFile;
            TheProfile.UseDesignCheckSet = useDesignCheckSet;
            TheProfile.DesignCheckSetName = designCheckSetName;
            TheProfile.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the profile elevation at a station.
        /// </summary>
        public double ElevationByStation(double station)
        {
            return TheProfile.ElevationAt(station);
        }

        /// <summary>
        /// Gets the profile's maximum elevation.
        /// </summary>
        public double MaxElevation => TheProfile.ElevationMax;

        /// <summary>
        /// Gets the profile's minimum elevation.
        /// </summary>
        public double MinElevation => TheProfile.ElevationMin;

        /// <summary>
        /// Gets the profile's ending station.
        /// </summary>
        public double EndStation => TheProfile.EndingStation;

        /// <summary>
        /// Gets the profile grade at a station.
        /// </summary>
        public double GradeByStation(double station)
        {
            return TheProfile.GradeAt(station);
        }

        /// <summary>
        /// Gets the profile's length.
        /// </summary>
        public double Length => TheProfile.Length;

        /// <summary>
        /// Gets the profile's starting station.
        /// </summary>
        public double StartStation => TheProfile.StartingStation;

        /// <summary>
        /// Gets whether or not a linetype will be generated.
        /// </summary>
        public bool GenerateLinetype => TheProfile.Plinegen;

        /// <summary>
        /// Sets whether or not a linetype will be generated.
        /// </summary>
        public Profile SetGenerateLinetype(bool generateLinetype)
        {
            TheProfile.UpgradeOpen();
            TheProfile.Plinegen = generateLinetype;
            TheProfile.DowngradeOpen();
            return this;
        }

        public string ProfileType => TheProfile.ProfileType.ToString();

        /// <summary>
        /// Gets the profile's surface or alignment ground data source.
        /// </summary>
        public Autodesk.AutoCAD.DynamoNodes.Object DataSource
        {
            get
            {
                // Returns null when the data source id resolves to nothing or to a non-entity, as
                // with a layout profile.
                var ent = AcNodes.AutoCADUtility.GetAutoCADObjectById(TheProfile.DataSourceId, null) as Entity;
                if (!(ent is null))
                {
                    return AcNodes.AutoCADUtility.CreateDynamoObject(ent, false);
                }

                return null;
            }
        }

        /// <summary>
        /// Gets whether or not the profile will update dynamically when the underlying 
        /// data source is modified.
        /// </summary>
        public bool UpdateDynamically => TheProfile.UpdateMode == Autodesk.Civil.DatabaseServices.ProfileUpdateType.Dynamic;

        /// <summary>
        /// Sets whether or not the profile will update dynamically when the underlying 
        /// data source is modified.
        /// </summary>
        public Profile SetUpdateDynamically(bool updateDynamically)
        {
            TheProfile.UpgradeOpen();
            TheProfile.UpdateMode = updateDynamically ? Autodesk.Civil.DatabaseServices.ProfileUpdateType.Dynamic : Autodesk.Civil.DatabaseServices.ProfileUpdateType.Static;
            TheProfile.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Construct a profile from a list of stations (incl. start and end)
        /// and corresponding elevations.
        /// </summary>
        /// <param name="alignment">The alignment by which the profile is created.</param>
        /// <param name="name">The profile name.</param>
        /// <param name="pviStations">The list of profile PVI stations, from start to end in ascending order.
        /// this includes the start and end PVIs.</param>
        /// <param name="pviElevations">The list of profile PVI elevations, corresponding to 
        /// the provided stations. This list must be the same length as pviStations.</param>
        /// <param name="description">Additional description of the profile.</param>
        public static Profile ByStationsElevations(Alignment alignment, string name, List<double> pviStations, List<double> pviElevations, string description = "")
        {
            ArgumentNullException.ThrowIfNull(alignment, nameof(alignment));
            ArgumentNullException.ThrowIfNull(pviStations, nameof(pviStations));
            ArgumentNullException.ThrowIfNull(pviElevations, nameof(pviElevations));
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));
            ArgumentOutOfRangeException.ThrowIfNotEqual(pviStations.Count, pviElevations.Count, nameof(pviStations) + ".Count");
            return ByStationsElevations(alignment.InternalObjectId, name, pviStations, pviElevations, description);
        }
        /// <summary>
        /// Builds the profile by layout in three steps. It validates the inputs in a short read
        /// transaction, creates a new profile or reuses a traced one, and then rewrites its PVIs.
        /// The duplicate-name flag is read before construction and reset by the update callback, so
        /// a profile this node already owns and reuses does not count as a name clash.
        /// </summary>
        private static Profile ByStationsElevations(ObjectId alignmentId, string name, List<double> pviStations, List<double> pviElevations, string description)
        {
            bool duplicate = false;
            var layerName = Civil3DUtility.GetDefaultLayerName(ProfileLayerType);
            // The style and label set come from the Create Profile Layout command settings. When a
            // setting is unset (ObjectId.Null), the first style in the document is used instead.
            var styleId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Settings.GetSettings<SettingsCmdCreateProfileLayout>().StyleSettings.ProfileStyleId.Value;
            if (styleId == ObjectId.Null) styleId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Styles.ProfileStyles[0];
            var labelSetId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Settings.GetSettings<SettingsCmdCreateProfileLayout>().StyleSettings.ProfileLabelSetId.Value;
            if (labelSetId == ObjectId.Null) labelSetId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Styles.LabelSetStyles.ProfileLabelSetStyles[0];

            using (var tr = Autodesk.AutoCAD.DynamoNodes.Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction())
            {
                Autodesk.Civil.DatabaseServices.Alignment alignment = tr.GetObject(alignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                if (alignment is null) throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, "Alignment"));
                // Only the first and last stations are checked against the alignment range. This
                // is enough because the list must also be ascending, which is checked below.
                ArgumentOutOfRangeException.ThrowIfLessThan(pviStations[0], alignment.StartingStation, nameof(pviStations) + "[0]");
                ArgumentOutOfRangeException.ThrowIfGreaterThan(pviStations[^1], alignment.EndingStation, nameof(pviStations) + "[^1]");
                // The count is checked after the index lookups above. An empty list therefore
                // fails on pviStations[0] with an index exception rather than this range
                // exception.
                ArgumentOutOfRangeException.ThrowIfLessThan(pviStations.Count, 2, nameof(pviStations) + ".Count");

                var profileIds = alignment.GetProfileIds();
                // A true result here does not fail at once. The create callback throws on it, and
                // the update callback throws only when the reused profile would need renaming to
                // this name.
                duplicate = profileIds.Cast<ObjectId>().Select(profileId => tr.GetObject(profileId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).Any(profile => profile.Name == name);

                // Check for ascending order
                List<double> ascStations = pviStations.OrderBy(x => x).ToList();
                // Sorting a copy and comparing it with the input rejects any out-of-order list.
                // For example, {0, 50, 40, 100} fails, while {0, 40, 50, 100} passes.
                if (!ascStations.SequenceEqual(pviStations))
                {
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_STATION_ORDER_ASCENDING);
                }

                // Check for duplicate stations
                if (ascStations.Count > 1)
                {
                    for (int i = 1; i < ascStations.Count; i++)
                    {
                        // Stations closer than 1e-6 count as duplicates, so 100.0 and 100.0000005
                        // are rejected. Because the list is already known to be sorted, only
                        // neighbours need comparing.
                        if (Math.Abs(ascStations[i] - ascStations[i - 1]) < 1e-6)
                        {
                            throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_STATION_DUPLICATE_STATIONS);
                        }
                    }
                }
                // The transaction only read data for validation, so committing it before
                // construction releases those objects. Construction then runs in its own context.
                tr.Commit();
                var theProf = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<Profile, Autodesk.Civil.DatabaseServices.Profile>(
                    layerName, Autodesk.AutoCAD.DynamoNodes.Document.Current,
                    ctx =>
                    {
                        // A new profile is never created under a name that another profile on this
                        // alignment already has.
                        if (duplicate)
                        {
                            throw new Exception(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_PROFILE_NAME, name, alignment.Name));
                        }

                        var layerId = Civil3DUtility.EnsureDefaultLayer(ctx, ProfileLayerType);
                        var profileId = Autodesk.Civil.DatabaseServices.Profile.CreateByLayout(name, alignmentId, layerId, styleId, labelSetId);
                        return ctx.Transaction.GetObject(profileId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Profile;
                    },
                    (ctx, aProfile, existing) =>
                    {
                        // A traced profile that belongs to another alignment cannot be reused. It
                        // is renamed to a marker, and returning false asks for a fresh object. The
                        // duplicate flag is kept, since the old profile's name was never counted
                        // against this alignment.
                        if (aProfile.AlignmentId != alignmentId)
                        {
                            aProfile.Name = "DELETE_ME";
                            return false;
                        }

                        // Ordinal comparison, so a change only in letter case still counts as a
                        // rename.
                        if (!string.Equals(aProfile.Name, name, StringComparison.Ordinal))
                        {
                            if (duplicate)
                            {
                                throw new Exception(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_PROFILE_NAME, name, alignment.Name));
                            }
                            else
                            {
                                aProfile.Name = name;
                            }
                        }
                        // Past this point the name is either already this profile's or has just
                        // been applied. The check after construction must then not fail.
                        duplicate = false;
                        aProfile.Description = description;

                        // Clear existing PVIs except start and end, then set/add new PVIs
                        if (aProfile.PVIs.Count == 0)
                        {
                            // If no PVIs exist, add start and end first
                            aProfile.PVIs.AddPVI(pviStations[0], pviElevations[0]);
                            // Start and end go in first, so the middle PVIs added below fall
                            // between two existing endpoints.
                            aProfile.PVIs.AddPVI(pviStations[^1], pviElevations[^1]);
                        }
                        else
                        {
                            // Remove all PVIs except first and last
                            for (int i = aProfile.PVIs.Count - 2; i > 0; i--)
                            {
                                // This walks downward from the second-to-last index to index 1, so
                                // removing an item never shifts one not yet visited. Index 0 and
                                // the last PVI are kept. For 5 PVIs it removes indices 3, 2 and 1.
                                aProfile.PVIs.RemoveAt(i);
                            }

                            // Update first and last PVI
                            aProfile.PVIs[0].RawStation = pviStations[0];
                            aProfile.PVIs[0].Elevation = pviElevations[0];
                            aProfile.PVIs[aProfile.PVIs.Count - 1].RawStation = pviStations[^1];
                            aProfile.PVIs[aProfile.PVIs.Count - 1].Elevation = pviElevations[^1];
                        }

                        // Add middle PVIs (skip first and last)
                        for (int i = 1; i < pviStations.Count - 1; i++)
                        {
                            // Middle PVIs are added after both endpoints are set. For 4 stations,
                            // only indices 1 and 2 are added here.
                            aProfile.PVIs.AddPVI(pviStations[i], pviElevations[i]);
                        }

                        return true;
                    });
                // This is still true only if neither callback cleared it, which means the name
                // clash was never resolved by reusing a traced profile.
                if (duplicate)
                {
                    throw new Exception(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_PROFILE_NAME, name, alignment.Name));
                }
                return theProf;
            }
        }



        /// <summary>
        /// Construct a profile from a surface, using the given alignment. 
        /// </summary>
        /// <param name="alignment">The alignment by which the profile is created.</param>
        /// <param name="surface">A surface, from which the profile is created.</param>
        /// <param name="name">The profile name.</param>
        /// <param name="description">Additional description of the profile.</param>
        public static Profile BySurface(Alignment alignment, Surface surface, string name, string description = "")
        {
            ArgumentNullException.ThrowIfNull(alignment, nameof(alignment));
            ArgumentNullException.ThrowIfNull(surface, nameof(surface));
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));
            return BySurface(alignment.InternalObjectId, surface.InternalObjectId, name, description);
        }
        /// <summary>
        /// Follows the same create-or-reuse pattern as ByStationsElevations, with style defaults
        /// taken from the Create Profile From Surface command settings. A reused profile keeps its
        /// sampled elevations. Only its name and description are updated.
        /// </summary>
        private static Profile BySurface(ObjectId alignmentId, ObjectId surfaceId, string name, string description = "")
        {
            bool duplicate = false;
            var layerName = Civil3DUtility.GetDefaultLayerName(ProfileLayerType);
            var styleId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Settings.GetSettings<SettingsCmdCreateProfileFromSurface>().StyleSettings.ProfileStyleId.Value;
            if (styleId == ObjectId.Null) styleId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Styles.ProfileStyles[0];
            var labelSetId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Settings.GetSettings<SettingsCmdCreateProfileFromSurface>().StyleSettings.ProfileLabelSetId.Value;
            if (labelSetId == ObjectId.Null) labelSetId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(AcAp.DocumentManager.MdiActiveDocument.Database).Styles.LabelSetStyles.ProfileLabelSetStyles[0];

            using (var tr = Autodesk.AutoCAD.DynamoNodes.Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction())
            {
                Autodesk.Civil.DatabaseServices.Alignment alignment = tr.GetObject(alignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                if (alignment is null) throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, "Alignment"));
                // The surface is only checked for its type here. Its id is passed straight to
                // CreateFromSurface.
                if (!(tr.GetObject(surfaceId, OpenMode.ForRead) is Autodesk.Civil.DatabaseServices.Surface)) throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, "Surface"));

                var profileIds = alignment.GetProfileIds();
                duplicate = profileIds.Cast<ObjectId>().Select(profileId => tr.GetObject(profileId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).Any(profile => profile.Name == name);
                tr.Commit();
                var theProf = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<Profile, Autodesk.Civil.DatabaseServices.Profile>(
                    layerName, Autodesk.AutoCAD.DynamoNodes.Document.Current,
                    ctx =>
                    {
                        // On a name clash nothing is created, and the flag stays set. The check
                        // after construction then throws instead of returning the null.
                        if (duplicate)
                        {
                            return null;
                        }

                        var layerId = Civil3DUtility.EnsureDefaultLayer(ctx, ProfileLayerType);
                        var profileId = Autodesk.Civil.DatabaseServices.Profile.CreateFromSurface(name, alignmentId, surfaceId, layerId, styleId, labelSetId);
                        return ctx.Transaction.GetObject(profileId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Profile;
                    },
                    (ctx, aProfile, existing) =>
                    {
                        // Reuse requires the same alignment and the same surface source. Otherwise
                        // the traced profile is marked and a new one is built.
                        if (aProfile.AlignmentId != alignmentId || aProfile.DataSourceId != surfaceId)
                        {
                            aProfile.Name = "DELETE_ME";
                            duplicate = false;
                            return false;
                        }

                        if (!string.Equals(aProfile.Name, name, StringComparison.Ordinal))
                        {
                            if (duplicate)
                            {
                                throw new Exception(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_PROFILE_NAME, name, alignment.Name));
                            }
                            else
                            {
                                aProfile.Name = name;
                            }
                        }
                        duplicate = false;
                        aProfile.Description = description;
                        return true;
                    });
                if (duplicate)
                {
                    throw new Exception(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_PROFILE_NAME, name, alignment.Name));
                }
                return theProf;
            }
        }

        /// <summary>
        /// String representation.
        /// </summary>
        public override string ToString()
        {
            return "Profile(" +
                $"Name = {TheProfile.Name}, " +
                $"Alignment = {Alignment.Name}" +
                ")";
        }

        /// <summary>
        /// Returns the profile's minimum and maximum elevation.
        /// </summary>
        [Autodesk.AutoCAD.DynamoNodes.AcNodeObsolete("DEPRECATE_LEVEL_2_MULTI_OR", typeof(Resources.Resources), "Profile.MinElevation", "Profile.MaxElevation")]
        [Dynamo.Graph.Nodes.NodeCategory("Query")]
        [Autodesk.DesignScript.Runtime.MultiReturnAttribute(new string[] { "MaxElevation", "MinElevation" })]
        public Dictionary<string, double> ElevationRange()
        {
            return new Dictionary<string, double>
            {
                { "MaxElevation", TheProfile.ElevationMax },
                { "MinElevation", TheProfile.ElevationMin }
            };
        }

        private const SettingsObjectLayerType ProfileLayerType = SettingsObjectLayerType.Profile;
    }
}
