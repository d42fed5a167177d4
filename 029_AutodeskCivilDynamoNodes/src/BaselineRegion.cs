using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Autodesk.Civil.DynamoNodes;
using Autodesk.AutoCAD.DatabaseServices;
using Dynamo.Graph.Nodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Linq;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Wraps one region of a corridor baseline for use as a Dynamo node. It keeps the parent
    /// wrapper, the region's position within that baseline, and a station list taken when the
    /// object is built. Several edits find the live region again from those positions.
    /// </summary>
    public class BaselineRegion
    {
        #region Private Fields
        private double _start;
        private double _end;

        private readonly double[] _stations;
        private readonly int _index;
        private readonly Baseline _baseline;

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying region object. Name, stations, targets and frequencies are read from it
        /// live, so they reflect edits made after construction.
        /// </summary>
        private Autodesk.Civil.DatabaseServices.BaselineRegion TheBaselineRegion { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Internal initialization constructor
        /// </summary>
        /// <param name="baseline"></param>
        /// <param name="baselineRegion"></param>
        /// <param name="index"></param>
        internal BaselineRegion(Baseline baseline, Autodesk.Civil.DatabaseServices.BaselineRegion baselineRegion, int index)
        {
            // StartStation and EndStation read the live region, not these copies.
            _baseline = baseline;
            _start = baselineRegion.StartStation;
            _end = baselineRegion.EndStation;

            var tempList = new List<double>();
            //Remove duplicates
            foreach (var d in baselineRegion.SortedStations())
            {
                //Stations are based on document units, mm, if not rounded to the 3rd digit,
                //some of the stations would show duplicated
                if (!tempList.Any(s => System.Math.Round(s, 3) == System.Math.Round(d, 3)))
                {
                    tempList.Add(d);
                }
            }

            // The station list is captured once here. Later edits made through this object, such
            // as AddSection or DeleteSection, do not refresh Stations; AddedStations re-reads the
            // region on every call.
            _stations = tempList.ToArray();
            _index = index;
            TheBaselineRegion = baselineRegion;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The index of this region within its parent BaselineRegions collection.
        /// </summary>
        public int Index => _index;

        /// <summary>
        /// The start station of the region, measured along its parent baseline.
        /// </summary>
        public double StartStation => TheBaselineRegion.StartStation;

        /// <summary>
        /// The end station of the region, measured along its parent baseline.
        /// </summary>
        public double EndStation => TheBaselineRegion.EndStation;

        /// <summary>
        /// All stations in this region that carry corridor data, including the start
        /// and end stations and any additionally applied stations.
        /// </summary>
        public double[] Stations => _stations;

        /// <summary>
        /// The baseline that this region belongs to.
        /// </summary>
        public Baseline Baseline => _baseline;

        /// <summary>
        /// The name of this region.
        /// </summary>
        public string Name => TheBaselineRegion.Name;

        /// <summary>
        /// Sets the name of this region and returns the modified region.
        /// </summary>
        /// <param name="name">The new name for the region.</param>
        public BaselineRegion SetName(string name)
        {
            // Null, empty and whitespace-only names are all rejected before the corridor is
            // touched.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name");

            var corridor = Baseline.Corridor.TheCorridor;
            // When the name is unchanged, or the parent corridor is not available, nothing is
            // opened for write and the region is returned as is.
            if (TheBaselineRegion.Name == name 
                || corridor == null)
                return this;

            using (new DocumentContext(corridor.Database))
            {
                // The rename is made on the region, but it is the corridor that must be open for
                // write. It is downgraded again afterwards so the object is left in read mode.
                corridor.UpgradeOpen();
                TheBaselineRegion.Name = name;
                corridor.DowngradeOpen();
                return this;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The sorted stations on the corridor within this region.
        /// </summary>
        public double[] AddedStations
        {
            get
            {
                // The array is read from the region on every access. Sorting it ascending in place
                // affects only this copy.
                var stations = TheBaselineRegion.AdditionalStations();
                Array.Sort(stations);
                return stations;
            }
        }

        private Corridor Corridor()
        {
            // The second argument is false, as in the Assembly property.
            return new Corridor(AutoCADUtility.GetAutoCADObjectById(this.TheBaselineRegion.CorridorId, null) as Autodesk.Civil.DatabaseServices.Corridor, false);
        }

        /// <summary>
        /// Deletes all of the stations in this BaselineRegion not defined explicitly by the region.
        /// </summary>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion DeleteAddedSections(bool rebuild = false)
        {
            // The corridor is opened inside this document context's transaction, not taken from
            // the parent wrapper.
            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                var corridor = doc.Transaction.GetObject(TheBaselineRegion.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;

                if (corridor == null)
                    return this;

                corridor.UpgradeOpen();

                // Clearing and rebuilding happen only when added stations exist. With none,
                // rebuild = true has no effect.
                if (TheBaselineRegion.AdditionalStations().Length != 0)
                {
                    TheBaselineRegion.ClearAdditionalStations();

                    if (rebuild)
                        corridor.Rebuild();
                }

                corridor.DowngradeOpen();
            }
            return this;
        }

        /// <summary>
        /// Deletes a corridor section based on a station along the corridor in this BaselineRegion.
        /// </summary>
        /// <param name="station">The station along the corridor in this BaselineRegion whose section will be deleted.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion DeleteSection(double station, bool rebuild = false)
        {
            // The range is inclusive, so a station equal to the start or end station is accepted.
            if (station < TheBaselineRegion.StartStation || station > TheBaselineRegion.EndStation)
                throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_THE_STATION_IS_OUTSIDE_OF_RANGE, station, TheBaselineRegion.StartStation, TheBaselineRegion.EndStation));

            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                var corridor = doc.Transaction.GetObject(TheBaselineRegion.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                // The region is looked up again by baseline index and region index inside this
                // transaction. This relies on both indices still matching their positions in the
                // corridor.
                var baselineRegion = corridor.Baselines[_baseline.Index].BaselineRegions[_index];
                corridor.UpgradeOpen();

                // Contains compares doubles for exact equality. The station must equal an added
                // station bit for bit; otherwise nothing is deleted and no rebuild happens.
                if (baselineRegion.AdditionalStations().Contains(station))
                {
                    baselineRegion.DeleteStation(station);

                    if (rebuild)
                        corridor.Rebuild();
                }
                corridor.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// The overridden stations along the corridor.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Stations", "Is Parameter Overridden", "Is Geometry Overridden" })]
        public Dictionary<string, object> OverriddenStations()
        {
            var parameterOverridden = new List<bool>();
            var geometryOverridden = new List<bool>();
            var stations = new List<double>();
            // Overrides are read inside a document context. Any exception ends the loop and is
            // swallowed, so the node returns whatever was collected, possibly three empty lists.
            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                try
                {
                    foreach (var overriddenStationInfo in TheBaselineRegion.GetOverriddenStations())
                    {
                        // The three lists are filled together, so the same position in each
                        // describes one overridden station.
                        parameterOverridden.Add(overriddenStationInfo.IsParameterOverridden);
                        geometryOverridden.Add(overriddenStationInfo.IsGeometryOverridden);
                        stations.Add(overriddenStationInfo.Station);
                    }
                }
                catch
                {
                }
            }

            return new Dictionary<string, object>
            {
                {"Stations", stations},
                {"Is Parameter Overridden", parameterOverridden},
                {"Is Geometry Overridden", geometryOverridden}
            };
        }

        /// <summary>
        /// Clears any overrides at a given station along the corridor.
        /// </summary>
        /// <param name="station">The station along the corridor at which you want to clear the overrides.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion ClearOverridesAtStation(double station, bool rebuild = false)
        {
            // Inclusive range check, the same rule as DeleteSection.
            if (station < TheBaselineRegion.StartStation || station > TheBaselineRegion.EndStation)
                throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_THE_STATION_IS_OUTSIDE_OF_RANGE, station, TheBaselineRegion.StartStation, TheBaselineRegion.EndStation));

            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                var corridor = doc.Transaction.GetObject(TheBaselineRegion.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                var baselineRegion = corridor.Baselines[_baseline.Index].BaselineRegions[_index];
                corridor.UpgradeOpen();

                // A rebuild is requested only when an override was actually removed at this
                // station.
                if (baselineRegion.RemoveOverriddenStation(station))
                {
                    if (rebuild)
                        corridor.Rebuild();
                }
                corridor.DowngradeOpen();
            }
            return this;
        }

        /// <summary>
        /// Sets the start station of the BaselineRegion.
        /// </summary>
        /// <param name="startStation">The start station along the corridor.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion SetStartStation(double startStation, bool rebuild = false)
        {
            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                var corridor = doc.Transaction.GetObject(TheBaselineRegion.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                Autodesk.Civil.DatabaseServices.Baseline baseline = corridor.Baselines[_baseline.Index];
                corridor.UpgradeOpen();
                // The new start station is assigned without a range check of its own here. The
                // rebuild happens while the corridor is still open for write.
                baseline.BaselineRegions[_index].StartStation = startStation;

                if (rebuild)
                    corridor.Rebuild();

                corridor.DowngradeOpen();
            }
            return this;
        }

        /// <summary>
        /// Sets the end station of the BaselineRegion.
        /// </summary>
        /// <param name="endStation">The end station along the corridor.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion SetEndStation(double endStation, bool rebuild = false)
        {
            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                var corridor = doc.Transaction.GetObject(TheBaselineRegion.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                var baseline = corridor.Baselines[_baseline.Index];
                corridor.UpgradeOpen();
                // As with SetStartStation, the value is assigned directly and the rebuild runs
                // before the downgrade.
                baseline.BaselineRegions[_index].EndStation = endStation;

                if (rebuild)
                    corridor.Rebuild();

                corridor.DowngradeOpen();
            }
            return this;
        }

        /// <summary>
        /// Adds an additional station along the corridor in this BaselineRegion, replacing an existing one at the same station.
        /// </summary>
        /// <param name="station">The station along the corridor to add.</param>
        /// <param name="description">An optional description for the station being added.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion AddSection(double station, string description = "", bool rebuild = false)
        {
            // Unlike DeleteSection, an out-of-range station raises ArgumentOutOfRangeException.
            // The bounds are inclusive.
            ArgumentOutOfRangeException.ThrowIfLessThan(station, TheBaselineRegion.StartStation, nameof(station));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(station, TheBaselineRegion.EndStation, nameof(station));

            using (var doc = new DocumentContext(TheBaselineRegion.CorridorId.Database))
            {
                var corridor = doc.Transaction.GetObject(TheBaselineRegion.CorridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                corridor.UpgradeOpen();

                // Any added station within 0.0001 of the requested one counts as the same station.
                // It is deleted so that AddStation replaces it rather than placing a second
                // section almost on top of it. For example, adding 100.00005 when 100.0 exists
                // falls under this rule.
                foreach (var addedStation in TheBaselineRegion.AdditionalStations())
                {
                    if (System.Math.Abs(station - addedStation) < 0.0001)
                    {
                        TheBaselineRegion.DeleteStation(station);
                    }
                }

                TheBaselineRegion.AddStation(station, description);
                // As in the other setters, the optional rebuild runs before the corridor is
                // downgraded.
                if (rebuild)
                    corridor.Rebuild();

                corridor.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// The targets along the corridor within this BaselineRegion.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Offset and Elevation", "Surface" })]
        public Dictionary<string, IList<CorridorTarget>> Targets()
        {
            var offsetElevationTargets = new List<CorridorTarget>();
            var surfaceTargets = new List<CorridorTarget>();

            var subassemblyTargetInfoCol = TheBaselineRegion.GetTargets();
            var id = TheBaselineRegion.CorridorId;
            // The counter runs across both target kinds, so each CorridorTarget gets its position
            // in the full GetTargets collection, not its position in the returned list. For
            // targets [offset, surface, offset], the surface target gets 1 and the offset targets
            // get 0 and 2.
            int i = 0;
            foreach (SubassemblyTargetInfo subassemblyTargetInfo in subassemblyTargetInfoCol)
            {
                // Only surface targets are separated out. Every other target type goes into the
                // "Offset and Elevation" list.
                if (subassemblyTargetInfo.TargetType == SubassemblyLogicalNameType.Surface)
                {
                    surfaceTargets.Add(new CorridorTarget(subassemblyTargetInfo, id, TheBaselineRegion, i));
                    i++;
                    continue;
                }
                offsetElevationTargets.Add(new CorridorTarget(subassemblyTargetInfo, id, TheBaselineRegion, i));
                i++;
            }

            return new Dictionary<string, IList<CorridorTarget>>
            {
                {"Offset and Elevation", offsetElevationTargets},
                {"Surface", surfaceTargets}
            };
        }

        /// <summary>
        /// Sets the frequency of the horizontal alignments inside this BaselineRegion.
        /// </summary>
        /// <param name="tangentFrequency">The increment along the alignment for stations on horizontal tangents.</param>
        /// <param name="curveOption">The curve increment option along alignment curves. Options are: AtIncrement or ByMidOrdinateDistance or Both.</param>
        /// <param name="curveIncrement">The increment along the alignment for stations on horizontal curves.</param>
        /// <param name="midOrdinateDistance">The allowable mid ordinate distance when calculating the stations along a horizontal curve.</param>
        /// <param name="spiralFrequency">The increment along the alignment for stations on spiral curves.</param>
        /// <param name="atGeometryPoints">True applies stations at horizontal geometry points.</param>
        /// <param name="atSuperelevationCriticalPoints">True applies stations at superelevation critical points.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion SetHorizontalBaselineFrequency(
            double tangentFrequency,
            string curveOption,
            double curveIncrement,
            double midOrdinateDistance,
            double spiralFrequency,
            bool atGeometryPoints,
            bool atSuperelevationCriticalPoints,
            bool rebuild = false)
        {
            // The parent corridor wrapper's object is used directly, with no DocumentContext,
            // unlike the station edits above.
            var corridor = Baseline.Corridor.TheCorridor;
            corridor.UpgradeOpen();
            TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongTangents = tangentFrequency;
            TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongCurves = curveIncrement;
            TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongSpirals = spiralFrequency;
            // The option name is parsed case-insensitively, so "atincrement" is accepted. A name
            // that is not a member throws ArgumentException. By that point the three frequencies
            // above have already been assigned.
            TheBaselineRegion.AppliedAssemblySetting.CorridorAlongCurvesOption = (CorridorAlongCurveOption)Enum.Parse(typeof(CorridorAlongCurveOption), curveOption, true);
            TheBaselineRegion.AppliedAssemblySetting.AppliedAtHorizontalGeometryPoints = atGeometryPoints;
            TheBaselineRegion.AppliedAssemblySetting.AppliedAtSuperelevationCriticalPoints = atSuperelevationCriticalPoints;
            TheBaselineRegion.AppliedAssemblySetting.MODAlongCurves = midOrdinateDistance;

            if (rebuild)
                corridor.Rebuild();

            corridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the frequency of the vertical alignments inside this BaselineRegion.
        /// </summary>
        /// <param name="verticalCurveFrequency">The increment along the profile for stations on vertical curves.</param>
        /// <param name="atGeometryPoints">True applies stations at vertical geometry points.</param>
        /// <param name="atHighLowPoints">True applies stations at high low points.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion SetVerticalBaselineFrequency(
            double verticalCurveFrequency,
            bool atGeometryPoints,
            bool atHighLowPoints,
            bool rebuild = false)
        {
            var corridor = Baseline.Corridor.TheCorridor;
            corridor.UpgradeOpen();
            TheBaselineRegion.AppliedAssemblySetting.AppliedAtProfileGeometryPoints = atGeometryPoints;
            TheBaselineRegion.AppliedAssemblySetting.AppliedAtProfileHighLowPoints = atHighLowPoints;
            TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongProfileCurves = verticalCurveFrequency;

            if (rebuild)
                corridor.Rebuild();

            corridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The keys are boxed enum values. A lookup with a boxed CorridorAlongCurveOption finds the
        /// matching entry because boxed enums compare by value.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> CorridorAlongCurveOptionDictionary =
            ImmutableDictionary.CreateRange(new[]
            {
                KeyValuePair.Create((object) CorridorAlongCurveOption.AtIncrement,
                    Resources.Resources.BASELINE_REGION_ALONG_CURVE_AT_INCREMENT),
                KeyValuePair.Create((object) CorridorAlongCurveOption.ByMidOrdinateDistance,
                    Resources.Resources.BASELINE_REGION_ALONG_CURVE_BY_CURVATURE),
                KeyValuePair.Create((object) CorridorAlongCurveOption.Both,
                    Resources.Resources.BASELINE_REGION_ALONG_CURVE_BOTH)
            });

        /// <summary>
        /// Sets the frequency of the offset target alignments inside this baseline region.
        /// </summary>
        /// <param name="atGeometryPoints">True applies stations at offset targer geometry points.</param>
        /// <param name="adjacentToStartEnd">True applies stations adjacent to the start and end of offset targets.</param>
        /// <param name="offsetCurveOption">The curve increment option along alignment curves. Options are: None or AtIncrement or ByMidOrdinateDistance.</param>
        /// <param name="curveIncrement">The distance between sample points along an offset target.</param>
        /// <param name="midOrdinateDistance">The allowable mid ordinate distance when calculating sample points along an offset target.</param>
        /// <param name="rebuild">Whether the Corridor should be rebuilt on evaluation of this node.</param>
        public BaselineRegion SetOffsetTargetFrequency(
            bool atGeometryPoints,
            bool adjacentToStartEnd,
            string offsetCurveOption,
            double curveIncrement,
            double midOrdinateDistance,
            bool rebuild = false)
        {
            var corridor = Baseline.Corridor.TheCorridor;
            corridor.UpgradeOpen();
            TheBaselineRegion.AppliedAssemblySetting.AppliedAtOffsetTargetGeometryPoints = atGeometryPoints;
            TheBaselineRegion.AppliedAssemblySetting.AppliedAdjacentToOffsetTargetStartEnd = adjacentToStartEnd;
            // Case-insensitive parse, as in SetHorizontalBaselineFrequency. The valid names here
            // include None, which the horizontal curve option does not have.
            TheBaselineRegion.AppliedAssemblySetting.TargetCurveOption = (CorridorAlongOffsetTargetCurveOption)Enum.Parse(typeof(CorridorAlongOffsetTargetCurveOption), offsetCurveOption, true);
            TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongTargetCurves = curveIncrement;
            TheBaselineRegion.AppliedAssemblySetting.MODAlongTargetCurves = midOrdinateDistance;

            if (rebuild)
                corridor.Rebuild();

            corridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gives the localized description for each offset target curve option. Frequency uses it
        /// as a lookup table.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> CorridorAlongOffsetTargetCurveOptionDictionary =
            ImmutableDictionary.CreateRange(new[]
            {
                KeyValuePair.Create((object) CorridorAlongOffsetTargetCurveOption.None,
                    Resources.Resources.BASELINE_REGION_ALONG_OFFSET_CURVE_NONE),
                KeyValuePair.Create((object) CorridorAlongOffsetTargetCurveOption.AtIncrement,
                    Resources.Resources.BASELINE_REGION_ALONG_OFFSET_CURVE_AT_INCREMENT),
                KeyValuePair.Create((object) CorridorAlongOffsetTargetCurveOption.ByMidOrdinateDistance,
                    Resources.Resources.BASELINE_REGION_ALONG_OFFSET_CURVE_BY_CURVATURE)
            });

        /// <summary>
        /// Returns three groups of settings read live from the applied assembly setting. Both
        /// "Option" entries give the enum name, and the "Description" entries give the localized
        /// text.
        /// </summary>
        [MultiReturn(new[] { "Horizontal Baseline", "Vertical Baseline", "Offset Target" })]
        [NodeCategory("Query")]
        public Dictionary<string, Dictionary<string, object>> Frequency()
        {
            var horizontalAlignment = new Dictionary<string, object>()
            {
                { "Along Tangents", TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongTangents},
                { "Along Curves", TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongCurves},
                { "Along Curves Option", TheBaselineRegion.AppliedAssemblySetting.CorridorAlongCurvesOption.ToString()},
                { "Along Curves Option Description", CorridorAlongCurveOptionDictionary[TheBaselineRegion.AppliedAssemblySetting.CorridorAlongCurvesOption]},
                { "Mid-Ordinate Distance Along Curves", TheBaselineRegion.AppliedAssemblySetting.MODAlongCurves},
                { "Along Spirals", TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongSpirals},
                { "At Horizontal Geometry Points", TheBaselineRegion.AppliedAssemblySetting.AppliedAtHorizontalGeometryPoints},
                { "At Superelevation Critical Points", TheBaselineRegion.AppliedAssemblySetting.AppliedAtSuperelevationCriticalPoints}
            };

            var offsetAlignment = new Dictionary<string, object>()
            {
                { "At Offset Target Geometry Points", TheBaselineRegion.AppliedAssemblySetting.AppliedAtOffsetTargetGeometryPoints},
                { "Adjacent To Offset Target Start End", TheBaselineRegion.AppliedAssemblySetting.AppliedAdjacentToOffsetTargetStartEnd},
                { "Along Target Curves", TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongTargetCurves},
                { "Target Curve Option", TheBaselineRegion.AppliedAssemblySetting.TargetCurveOption.ToString()},
                { "Target Curve Option Description" , CorridorAlongOffsetTargetCurveOptionDictionary[TheBaselineRegion.AppliedAssemblySetting.TargetCurveOption]},
                { "Mid-Ordinate Distance Along Target Curves", TheBaselineRegion.AppliedAssemblySetting.MODAlongTargetCurves}
            };

            var verticalAlignment = new Dictionary<string, object>()
            {
                { "Along Vertical Curves", TheBaselineRegion.AppliedAssemblySetting.FrequencyAlongProfileCurves},
                { "At Vertical Geometry Points", TheBaselineRegion.AppliedAssemblySetting.AppliedAtProfileGeometryPoints},
                { "At High/Low Points", TheBaselineRegion.AppliedAssemblySetting.AppliedAtProfileHighLowPoints}
            };

            return new Dictionary<string, Dictionary<string, object>>
            {
                {"Horizontal Baseline", horizontalAlignment},
                {"Vertical Baseline", verticalAlignment},
                {"Offset Target", offsetAlignment}
            };
        }

        /// <summary>
        /// True when the region's NeedsProcessing flag is set.
        /// </summary>
        public bool WillBuild => TheBaselineRegion.NeedsProcessing;

        public Assembly Assembly => new Assembly(AutoCADUtility.GetAutoCADObjectById(this.TheBaselineRegion.AssemblyId, null) as Autodesk.Civil.DatabaseServices.Assembly, false);

        public BaselineRegion SetAssembly(Assembly assembly, bool rebuild = false)
        {
            var corridor = Baseline.Corridor.TheCorridor;
            corridor.UpgradeOpen();
            // Only the region's assembly id changes. The geometry is updated only when rebuild is
            // true.
            TheBaselineRegion.AssemblyId = assembly.InternalObjectId;

            if (rebuild)
                corridor.Rebuild();

            corridor.DowngradeOpen();
            return this;
        }

        public BaselineRegion SetWillBuild(bool willBuild)
        {
            // Only UpgradeOpen and DowngradeOpen are needed here, so the base DBObject type is
            // enough.
            DBObject corridor = Baseline.Corridor.TheCorridor;
            corridor.UpgradeOpen();
            // This sets the flag only. It takes no rebuild argument and never rebuilds the
            // corridor.
            TheBaselineRegion.NeedsProcessing = willBuild;
            corridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gives the localized description for each region lock type.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> CorridorRegionLockTypeDictionary =
                ImmutableDictionary.CreateRange(new[]
                {
                    KeyValuePair.Create((object) CorridorRegionLockType.Geometry,
                        Resources.Resources.CORRIDORREGION_TYPE_GEOMETRYLOCK),
                     KeyValuePair.Create((object) CorridorRegionLockType.Station,
                        Resources.Resources.CORRIDORREGION_TYPE_STATIONLOCK)
                });

        [IsVisibleInDynamoLibrary(false)]
        [SupressImportIntoVM]
        public BaselineRegion Match(BaselineRegion sourceRegion, RegionMatchType matchType)
        {
            // Delegates directly to the region's Match with the given match type. No document
            // context is opened, and the corridor is not upgraded.
            TheBaselineRegion.Match(sourceRegion.TheBaselineRegion, matchType);
            return this;
        }

        public override string ToString()
        {
            return "BaselineRegion(Name = " + Name + ")";
        }
        #endregion
    }
}
