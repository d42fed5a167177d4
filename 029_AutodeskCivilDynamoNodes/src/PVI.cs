/*
 * Wraps Civil 3D profile PVIs, cant curves and cant critical stations as Dynamo objects. PVI keeps
 * a ProfilePVI together with the Profile that owns it. CantCriticalStation and CantCurve keep only
 * their Civil object and look up the parent alignment by id whenever they need it, building a new
 * Alignment wrapper each time. Every setter opens the owning database object for write, assigns
 * the value, downgrades it again, and returns the same wrapper so calls can be chained. Two shared
 * static dictionaries map enum values to localized descriptions for StationType and PivotMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;

namespace Autodesk.Civil.DynamoNodes
{
    // PVI class
    public class PVI
    {
        /// <summary>
        /// TheProfile must be the profile that owns ThePvi, because setters open TheProfile for
        /// write and NextPVI and PreviousPVI search its collections.
        /// </summary>
        internal ProfilePVI ThePvi;
        internal Profile TheProfile;

        /// <summary>
        /// Both references are stored without checks, so a null shows up only when a member first
        /// uses it.
        /// </summary>
        internal PVI(ProfilePVI pvi, Profile profile)
        {
            this.ThePvi = pvi;
            this.TheProfile = profile;
        }

        public ProfileEntity Curve
        {
            get
            {
                // Tangent PVIs return null here. A ProfileEntity is built around the
                // vertical curve for the remaining PVI types.
                if (this.ThePvi.PVIType == ProfilePVIType.Tangent)
                {
                    return null;
                }

                return new ProfileEntity(this.ThePvi.VerticalCurve, this.TheProfile);
            }
        }

        public double Elevation => this.ThePvi.Elevation;

        /// <summary>
        /// The profile object has to be opened for write before the assignment and is downgraded
        /// right after it, so it goes back to read access once the change is made.
        /// </summary>
        public PVI SetElevation(double elevation)
        {
            this.TheProfile.InternalDBObject.UpgradeOpen();
            this.ThePvi.Elevation = elevation;
            this.TheProfile.InternalDBObject.DowngradeOpen();

            return this;
        }


        /// <summary>
        /// Any exception raised while reading the grade becomes null, so callers get null instead
        /// of an error.
        /// </summary>
        public double? GradeIn
        {
            get
            {
                try
                {
                    return this.ThePvi.GradeIn;
                }
                catch
                {
                    return null;
                }
            }
        }

        public PVI SetGradeIn(double gradeIn)
        {
            this.TheProfile.InternalDBObject.UpgradeOpen();
            this.ThePvi.GradeIn = gradeIn;
            this.TheProfile.InternalDBObject.DowngradeOpen();

            return this;
        }


        /// <summary>
        /// Like GradeIn, any exception thrown by the read turns into null.
        /// </summary>
        public double? GradeOut
        {
            get
            {
                try
                {
                    return this.ThePvi.GradeOut;
                }
                catch
                {
                    return null;
                }
            }
        }

        public PVI SetGradeOut(double gradeOut)
        {
            this.TheProfile.InternalDBObject.UpgradeOpen();
            this.ThePvi.GradeOut = gradeOut;
            this.TheProfile.InternalDBObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// RawStation is read and written here, and NextPVI and PreviousPVI use the same value as
        /// the key they look up in PviStations.
        /// </summary>
        public double Station => this.ThePvi.RawStation;

        public PVI SetStation(double station)
        {
            this.TheProfile.InternalDBObject.UpgradeOpen();
            this.ThePvi.RawStation = station;
            this.TheProfile.InternalDBObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// The enum name is returned as text, so callers compare strings rather than enum values.
        /// </summary>
        public string PVIType => this.ThePvi.PVIType.ToString();

        /// <summary>
        /// Headlight sight distance is only reported for sag PVIs whose grade in is not greater
        /// than grade out. Otherwise the result is null.
        /// </summary>
        public double? HeadlightSightDistance =>
            this.ThePvi.PVIType == ProfilePVIType.Sag &&
            !(this.ThePvi.GradeIn > this.ThePvi.GradeOut)
                ? this.ThePvi.HeadlightSightDistance
                : null;

        /// <summary>
        /// The rule is the reverse of HeadlightSightDistance: only crest PVIs whose grade in is not
        /// less than grade out report a value. For example, GradeIn 0.02 and GradeOut -0.01 on a
        /// crest returns the distance, while GradeIn -0.01 and GradeOut 0.02 returns null.
        /// </summary>
        public double? PassingSightDistance =>
            this.ThePvi.PVIType == ProfilePVIType.Crest &&
            !(this.ThePvi.GradeIn < this.ThePvi.GradeOut)
                ? this.ThePvi.PassingSightDistance
                : null;

        /// <summary>
        /// Uses the same crest and grade test as PassingSightDistance.
        /// </summary>
        public double? StoppingSightDistance =>
            this.ThePvi.PVIType == ProfilePVIType.Crest &&
            !(this.ThePvi.GradeIn < this.ThePvi.GradeOut)
                ? this.ThePvi.StoppingSightDistance
                : null;

        /// <summary>
        /// The position of this PVI's station in PviStations is used as an index into PVIs, so both
        /// collections must list PVIs in the same order. Any exception from the lookup or the
        /// indexer, for example on the last PVI where i + 1 runs past the end, yields null.
        /// </summary>
        public PVI NextPVI
        {
            get
            {
                try
                {
                    var i = this.TheProfile.PviStations.IndexOfKey(this.ThePvi.RawStation);
                    return this.TheProfile.PVIs[i + 1];
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Mirrors NextPVI with i - 1, so the first PVI gives null through the same catch.
        /// </summary>
        public PVI PreviousPVI
        {
            get
            {
                try
                {
                    var i = this.TheProfile.PviStations.IndexOfKey(this.ThePvi.RawStation);
                    return this.TheProfile.PVIs[i - 1];
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// N3 formats with the current culture's group separators and three decimals, so a station
        /// of 1234.5 shows as 1,234.500 under an English culture.
        /// </summary>
        public override string ToString()
        {
            return $"PVI(Station = {this.Station:N3}, Elevation = {this.Elevation:N3})";
        }
    }

    public class CantCriticalStation
    {
        /// <summary>
        /// Keys are typed as object, so enum values are boxed, and lookups must pass a boxed
        /// SuperelevationCriticalStationType to match. The indexer throws KeyNotFoundException for
        /// any station type that is not listed here.
        /// </summary>
        public static readonly System.Collections.Immutable.ImmutableDictionary<object, string>
            CantPointDictionary = System.Collections.Immutable.ImmutableDictionary.CreateRange(new Dictionary<object, string>()
            {
                { SuperelevationCriticalStationType.BeginAlignment, Resources.Resources.SUPERELEVATION_CRITICAL_STATION_BEGIN_ALIGNMENT },
                { SuperelevationCriticalStationType.EndLevelRail, Resources.Resources.CANT_CRITICAL_STATION_END_LEVEL_RAIL },
                { SuperelevationCriticalStationType.BeginFullCant, Resources.Resources.CANT_CRITICAL_STATION_BEGIN_FULL_CANT },
                { SuperelevationCriticalStationType.EndFullCant, Resources.Resources.CANT_CRITICAL_STATION_END_FULL_CANT },
                { SuperelevationCriticalStationType.BeginLevelRail, Resources.Resources.CANT_CRITICAL_STATION_BEGIN_LEVEL_RAIL },
                { SuperelevationCriticalStationType.EndAlignment, Resources.Resources.SUPERELEVATION_CRITICAL_STATION_END_ALIGNMENT },
                { SuperelevationCriticalStationType.Manual, Resources.Resources.SUPERELEVATION_CRITICAL_STATION_MANUAL }
            });

        /// <summary>
        /// CantCurve.PivotMethod reads this map by pivot method, and it covers the three listed
        /// values.
        /// </summary>
        public static readonly System.Collections.Immutable.ImmutableDictionary<object, string>
            CantPivotDictionary = System.Collections.Immutable.ImmutableDictionary.CreateRange(new Dictionary<object, string>()
            {
                { CantPivotMethodType.CenterBaseline, Resources.Resources.CANT_PIVOT_METHOD_CENTER_BASELINE },
                { CantPivotMethodType.HighSideRail, Resources.Resources.CANT_PIVOT_METHOD_HIGH_SIDE_RAIL },
                { CantPivotMethodType.LowSideRail, Resources.Resources.CANT_PIVOT_METHOD_LOW_SIDE_RAIL }
            });

        /// <summary>
        /// Only the Civil object is held. Alignment and CantCurve resolve the parent on each access
        /// through ParentAlignmentId.
        /// </summary>
        internal CANTCriticalStation TheCantCriticalStation;

        internal CantCriticalStation(CANTCriticalStation ccs)
        {
            this.TheCantCriticalStation = ccs;
        }

        public double AppliedCant => this.TheCantCriticalStation.AppliedCANT;
        /// <summary>
        /// The Alignment property is evaluated twice here. Each evaluation looks up the parent by
        /// id and builds a new wrapper, and the upgrade and downgrade go through that wrapper's
        /// InternalDBObject.
        /// </summary>
        public CantCriticalStation SetAppliedCant(double appliedCant)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();
            this.TheCantCriticalStation.AppliedCANT = appliedCant;
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public double CantDeficiency => this.TheCantCriticalStation.CantDeficiency;

        public double CantGradient => this.TheCantCriticalStation.CantGradient;

        public double EquilibriumCant => this.TheCantCriticalStation.EquilibriumCant;

        public double LateralAcceleration => this.TheCantCriticalStation.LateralAcceleration;

        public double LeftRailElevationDifference => this.TheCantCriticalStation.LeftRailElevationDifference;

        public double RightRailElevationDifference => this.TheCantCriticalStation.RightRailElevationDifference;

        public double Station => this.TheCantCriticalStation.Station;
        public CantCriticalStation SetStation(double station)
        {
            // The station must lie within the owning cant curve's StartStation and EndStation,
            // bounds included. On a curve from 100 to 300, 99.9 throws and 300 is accepted. Both
            // checks run before anything is opened for write.
            System.ArgumentOutOfRangeException.ThrowIfLessThan(station, this.CantCurve.StartStation, nameof(station));
            System.ArgumentOutOfRangeException.ThrowIfGreaterThan(station, this.CantCurve.EndStation, nameof(station));

            this.Alignment.InternalDBObject.UpgradeOpen();
            this.TheCantCriticalStation.Station = station;
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// The keys of the returned dictionary match the MultiReturn names, so Dynamo splits the
        /// result into two outputs: the enum name and its localized description from
        /// CantPointDictionary.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Station Type", "Description" })]
        public Dictionary<string, string> StationType()
        {
            return new Dictionary<string, string>()
            {
                { "Station Type", this.TheCantCriticalStation.StationType.ToString() },
                { "Description", CantPointDictionary[this.TheCantCriticalStation.StationType] }
            };
        }

        public string TransitionRegionType => this.TheCantCriticalStation.TransitionRegionType.ToString();

        public double VerticalSpeed => this.TheCantCriticalStation.VerticalSpeed;

        public string Description => this.TheCantCriticalStation.TransitionDescription;
        public CantCriticalStation SetDescription(string description)
        {
            // Only Manual critical stations accept a new description. Any other type throws before
            // the alignment is opened for write.
            if (this.TheCantCriticalStation.StationType != SuperelevationCriticalStationType.Manual)
            {
                throw new System.InvalidOperationException(Resources.Resources.CANTCRITICALSTATION_SETDESCRIPTION_ONLY_WORKS_ON_MANUAL_STATIONS);
            }

            this.Alignment.InternalDBObject.UpgradeOpen();
            this.TheCantCriticalStation.TransitionDescription = description;
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public Alignment Alignment
        {
            get
            {
                // The "as" cast turns an id that does not resolve to an alignment into null, and
                // the property then returns null.
                var parentAlignment = AutoCADUtility.GetAutoCADObjectById(this.TheCantCriticalStation.ParentAlignmentId) as Autodesk.Civil.DatabaseServices.Alignment;

                return parentAlignment == null ? null : new Alignment(parentAlignment, false);
            }
        }

        public CantCurve CantCurve
        {
            get
            {
                // The owning curve is found by matching CANTCurveName against the parent
                // alignment's cant curves. The first match wins, and null is returned if there is
                // no parent or no match. SetName rejects duplicate names, which keeps this match
                // unambiguous.
                var ccname = this.TheCantCriticalStation.CANTCurveName;
                var parentAlignment = AutoCADUtility.GetAutoCADObjectById(this.TheCantCriticalStation.ParentAlignmentId) as Autodesk.Civil.DatabaseServices.Alignment;

                if (parentAlignment != null)
                {
                    foreach (var cc2 in parentAlignment.CANTCurves)
                    {
                        if (cc2.Name == ccname)
                        {
                            return new CantCurve(cc2);
                        }
                    }
                }

                return null;
            }
        }

        public double CurveRadius => this.TheCantCriticalStation.CurveRadius;

        public double EquilibriumCantGradient => this.TheCantCriticalStation.EquilibriumCantGradient;

        public double EquilibriumCantVerticalSpeed => this.TheCantCriticalStation.EquilibriumCantVerticalSpeed;

        public double CantDeficiencyGradient => this.TheCantCriticalStation.CantDeficiencyGradient;

        public double CantDeficiencyVerticalSpeed => this.TheCantCriticalStation.CantDeficiencyVerticalSpeed;

        public double DesignSpeed => this.TheCantCriticalStation.DesignSpeed;

        public double CantJerk => this.TheCantCriticalStation.CantJerk;

        public double CantRatio => this.TheCantCriticalStation.CantRatio;

        public override string ToString()
        {
            // The parent alignment is opened for read inside an open-close transaction before
            // Station and StationType are read. The values are taken inside the transaction and
            // formatted after Commit, with F3 showing 12.34567 as 12.346.
            using (var trans = Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction())
            {
                trans.GetObject(this.TheCantCriticalStation.ParentAlignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);

                var station = this.TheCantCriticalStation.Station;
                var type = this.TheCantCriticalStation.StationType;

                trans.Commit();

                return $"CantCriticalStation(Type = {type}, Station = {station:F3})";
            }
        }
    }

    public class CantCurve
    {
        internal CANTCurve TheCantCurve;

        internal CantCurve(CANTCurve cc)
        {
            this.TheCantCurve = cc;
        }

        /// <summary>
        /// Opens the parent alignment for write inside a DocumentContext on the alignment's
        /// database and returns it once the context has been disposed. Returns null when the id
        /// does not resolve to an alignment. SetName and RemoveCriticalStation rely on it to get a
        /// writable alignment.
        /// </summary>
        private Autodesk.Civil.DatabaseServices.Alignment OpenAlignment()
        {
            using (var dc = new DocumentContext(this.Alignment.InternalDBObject.Database))
            {
                if (dc.Transaction.GetObject(this.TheCantCurve.ParentAlignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) is Autodesk.Civil.DatabaseServices.Alignment al)
                {
                    return al;
                }
            }

            return null;
        }

        [NodeCategory("Query")]
        [MultiReturn(new[] { "Pivot Method", "Description" })]
        public Dictionary<string, string> PivotMethod()
        {
            return new Dictionary<string, string>()
            {
                { "Pivot Method", this.TheCantCurve.CantPivotMethod.ToString() },
                { "Description", CantCriticalStation.CantPivotDictionary[this.TheCantCurve.CantPivotMethod] }
            };
        }

        /// <summary>
        /// The parse ignores case, so "highsiderail" becomes HighSideRail. Enum.Parse also accepts
        /// numeric strings and throws ArgumentException for names it does not know.
        /// </summary>
        public CantCurve SetPivotMethod(string pivotMethod)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();
            this.TheCantCurve.CantPivotMethod = (CantPivotMethodType)System.Enum.Parse(typeof(CantPivotMethodType), pivotMethod, true);
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Each call builds a new list of new wrappers around the curve's current critical
        /// stations, so the list does not change when the curve is edited later.
        /// </summary>
        public IList<CantCriticalStation> CriticalStations
        {
            get
            {
                var criticalStations = new List<CantCriticalStation>();

                foreach (var cs in this.TheCantCurve.CANTCriticalStations)
                {
                    criticalStations.Add(new CantCriticalStation(cs));
                }

                return criticalStations;
            }
        }

        public double EndStation => this.TheCantCurve.EndStation;

        public string Name => this.TheCantCurve.Name;
        public CantCurve SetName(string name)
        {
            var al = this.OpenAlignment();

            // The duplicate check is skipped when the name is unchanged, so renaming a curve to
            // its own name succeeds. Otherwise any other cant curve on the alignment with that
            // exact, case-sensitive name causes an exception whose message includes the name and
            // the alignment's name.
            if (this.TheCantCurve.Name != name && al.CANTCurves.Any(cc => cc.Name == name))
            {
                throw new System.InvalidOperationException(string.Format(Resources.Resources.CANTCURVE_SETNAME_NAME_ALREADY_EXISTS, name, al.Name));
            }

            this.TheCantCurve.Name = name;
            // OpenAlignment returned the alignment open for write, so it is downgraded once the
            // rename is done.
            al.DowngradeOpen();

            return this;
        }

        public double StartStation => this.TheCantCurve.StartStation;

        public CantCurve AddCriticalStation(double station, string criticalStationType, string attainmentRegionType)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();

            SuperelevationCriticalStationType csType;
            // Both type strings are parsed without regard to case, and an unknown value throws a
            // plain Exception with a localized message.
            if (!System.Enum.TryParse(typeof(SuperelevationCriticalStationType), criticalStationType, true, out var s))
            {
                throw new System.Exception(Resources.Resources.CANTCURVE_ADDCRITICALSTATION_INVALID_CRITICAL_STATION_TYPE);
            }

            csType = (SuperelevationCriticalStationType)s;

            SuperelevationAttainmentRegionType attainmentRegion;
            if (!System.Enum.TryParse(typeof(SuperelevationAttainmentRegionType), attainmentRegionType, true, out var a))
            {
                throw new System.Exception(Resources.Resources.CANTCURVE_ADDCRITICALSTATION_INVALID_ATTAINMENT_REGION_TYPE);
            }

            attainmentRegion = (SuperelevationAttainmentRegionType)a;

            // Remove any existing critical stations on this Cant Curve at this station
            var cs = this.GetCriticalStation(station);
            // An existing station within 0.001 of the requested one is removed before the new one
            // is added, so that spot ends up with a single station. For example, adding at 150.0
            // when a station sits at 150.0004 removes that station and then adds one at 150.0.
            // RemoveCriticalStation matches within 0.01 of the station it is given.
            if (cs != null)
                this.RemoveCriticalStation(cs.Station);
            
            this.TheCantCurve.CANTCriticalStations.Add(station, csType, attainmentRegion);
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public Alignment Alignment
        {
            get
            {
                var parentAlignment = AutoCADUtility.GetAutoCADObjectById(this.TheCantCurve.ParentAlignmentId) as Autodesk.Civil.DatabaseServices.Alignment;

                return parentAlignment == null ? null : new Alignment(parentAlignment, false);
            }
        }

        /// <summary>
        /// The Where lambda captures the local nearest, and LINQ evaluates it lazily, so each later
        /// candidate must be strictly closer than the best match so far. With a target of 200 and
        /// stations at 200.0008, 200.0003 and 200.0005, the loop takes 200.0008, then 200.0003, and
        /// skips 200.0005. It returns 200.0003, or null if nothing lies within 0.001.
        /// </summary>
        private CantCriticalStation GetCriticalStation(double station)
        {
            var nearest = 0.001;
            CantCriticalStation nearestCriticalStation = null;

            foreach (var cs in this.CriticalStations.Where(st => Math.Abs(st.Station - station) < nearest))
            {
                nearestCriticalStation = cs;
                nearest = Math.Abs(cs.Station - station);
            }

            return nearestCriticalStation;
        }

        /// <summary>
        /// There is no distance limit, and the strict comparison keeps the first of two equally
        /// distant stations. If the curve has no critical stations, the returned wrapper holds
        /// null.
        /// </summary>
        public CantCriticalStation NearestCriticalStation(double station)
        {
            var nearest = double.MaxValue;
            CANTCriticalStation nearestCriticalStation = null;

            foreach (var cs in this.TheCantCurve.CANTCriticalStations)
            {
                var d = Math.Abs(cs.Station - station);

                if (d < nearest)
                {
                    nearest = d;
                    nearestCriticalStation = cs;
                }
            }

            return new CantCriticalStation(nearestCriticalStation);
        }

        /// <summary>
        /// Searches the alignment-wide CANTCriticalStaitons collection rather than this curve's own
        /// list, and removes the first entry within 0.01 of the given station. The counter i tracks
        /// the enumeration position and is passed to RemoveAt. Both paths break right after the
        /// attempt, so enumeration stops once the collection has been touched. An exception from
        /// RemoveAt is swallowed, and nothing is removed when no station matches.
        /// </summary>
        public CantCurve RemoveCriticalStation(double station)
        {
            var al = OpenAlignment();
            al.UpgradeOpen();
            var cscs = al.CANTCriticalStaitons;
            var i = 0;
            foreach (CANTCriticalStation cs in cscs)
            {
                if (System.Math.Abs(cs.Station - station) < 0.01)
                {
                    try
                    {
                        cscs.RemoveAt(i);
                        break;
                    }
                    catch
                    {
                        break;
                    }
                }

                i++;
            }

            al.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// OpenAlignment runs before Name is read, and its returned alignment is not kept.
        /// </summary>
        public override string ToString()
        {
            this.OpenAlignment();
            return "CantCurve(Name = " + this.Name + ")";
        }
    }
}
