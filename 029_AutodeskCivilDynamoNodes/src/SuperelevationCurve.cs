/*
 * Exposes one superelevation curve of an alignment to Dynamo. Read-only properties pass straight
 * through to the wrapped database curve. Edits open the parent alignment in a fresh document
 * context, change the curve or the alignment's critical-station list, then downgrade the alignment
 * before the context is disposed. Critical stations are matched by distance within a tolerance,
 * never by exact equality: 0.001 when looking up within this curve and 0.01 when removing from the
 * alignment. Adding a critical station first removes any existing one at the same station, so
 * re-adding replaces it instead of duplicating it.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Runtime;

using DynamoNodes = Autodesk.AutoCAD.DynamoNodes;
using Civil3DNodes = Autodesk.Civil.DynamoNodes;
using DynamoApp = Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.Civil.DynamoNodes.Resources;

namespace Autodesk.Civil.DynamoNodes
{
    public class SuperelevationCurve
    {
        internal DatabaseServices.SuperelevationCurve TheSuperelevationCurve;

        internal SuperelevationCurve(DatabaseServices.SuperelevationCurve sc)
        {
            TheSuperelevationCurve = sc;
        }

        /// <summary>
        /// Returns null when the parent id does not resolve to an alignment. The alignment stays
        /// open in the caller's context, which the caller disposes once its edits are done.
        /// </summary>
        private DatabaseServices.Alignment OpenAlignment(DynamoApp.Services.DocumentContext ctx)
        {
            // The alignment is opened for write so that callers can rename the curve or change its
            // critical stations through it.
            var obj = ctx.Transaction.GetObject(TheSuperelevationCurve.ParentAlignmentId, OpenMode.ForWrite);

            if (obj is DatabaseServices.Alignment align)
            {
                return align;
            }

            return null;
        }

        public Alignment Alignment
        {
            get
            {
                // Builds a new wrapper on every read and returns null when the id does not resolve
                // to an alignment.
                if (Autodesk.AutoCAD.DynamoNodes.AutoCADUtility.GetAutoCADObjectById(TheSuperelevationCurve.ParentAlignmentId, null) is DatabaseServices.Alignment alignment)
                {
                    return new Civil3DNodes.Alignment(alignment, false);
                }

                return null;
            }
        }

        internal void Reopen()
        {
            using (var ctx = new DynamoApp.Services.DocumentContext(TheSuperelevationCurve.ParentAlignmentId.Database))
            {
                // Opens the parent alignment for read in a short-lived context and discards the
                // result; the context is disposed when the using block ends.
                ctx.Transaction.GetObject(TheSuperelevationCurve.ParentAlignmentId, OpenMode.ForRead);
            }
        }

        public System.Collections.Generic.IList<SuperelevationCriticalStation> CriticalStations
        {
            get
            {
                // A new list of fresh wrappers is built on every read, so adding to or removing
                // from it does not change the curve.
                var ctx = new System.Collections.Generic.List<SuperelevationCriticalStation>();

                foreach (var ct in TheSuperelevationCurve.CriticalStations)
                {
                    ctx.Add(new SuperelevationCriticalStation(ct));
                }

                return ctx;
            }
        }

        public double EndStation => TheSuperelevationCurve.EndStation;

        public string Name => TheSuperelevationCurve.Name;

        public SuperelevationCurve SetName(string name)
        {
            using var ctx = new DynamoApp.Services.DocumentContext(Alignment.InternalDBObject.Database);
            var align = OpenAlignment(ctx);

            // The duplicate check is skipped when the name is unchanged, so renaming a curve to
            // its own name succeeds; if any other curve on the same alignment already has the
            // name, the call throws.
            if (TheSuperelevationCurve.Name != name && align.SuperelevationCurves.Any(sc => sc.Name == name))
            {
                throw new InvalidOperationException(
                    string.Format(Resources.Resources.SUPERELEVATIONCURVE_SETNAME_NAME_ALREADY_EXISTS, name, align.Name));
            }

            TheSuperelevationCurve.Name = name;

            align.DowngradeOpen();

            return this;
        }

        public double StartStation => TheSuperelevationCurve.StartStation;

        public SuperelevationCurve AddCriticalStation(double station, string criticalStationType,
            string attainmentRegionType)
        {
            using var ctx = new DynamoApp.Services.DocumentContext(Alignment.InternalDBObject.Database);
            var align = OpenAlignment(ctx);

            // Parsing ignores case; an unknown name throws before anything on the curve or
            // alignment is changed.
            if (!Enum.TryParse(typeof(SuperelevationCriticalStationType), criticalStationType, true, out var cstRaw))
            {
                throw new Exception(Resources.Resources.SUPERELEVATIONCURVE_ADDCRITICALSTATION_INVALID_CRITICAL_STATION_TYPE);
            }

            var cst = (SuperelevationCriticalStationType)cstRaw;

            if (!Enum.TryParse(typeof(SuperelevationAttainmentRegionType), attainmentRegionType, true, out var artRaw))
            {
                throw new Exception(Resources.Resources.SUPERELEVATIONCURVE_ADDCRITICALSTATION_INVALID_ATTAINMENT_REGION_TYPE);
            }

            var art = (SuperelevationAttainmentRegionType)artRaw;

            // An existing station within 0.001 of the requested one is removed first, so adding at
            // 100.0 when 100.0005 exists replaces it. The removal opens its own context and
            // matches within 0.01.
            var existing = GetCriticalStation(station);

            if (existing != null)
            {
                RemoveCriticalStation(existing.Station);
            }

            TheSuperelevationCurve.CriticalStations.Add(station, cst, art);

            align.DowngradeOpen();

            return this;
        }

        private SuperelevationCriticalStation GetCriticalStation(double station)
        {
            // Starts at the match tolerance and shrinks to each match's distance. Because Where is
            // deferred, the filter reads the updated value, so each later station must be strictly
            // closer. Example: stations 99.9996 and 100.0002 queried at 100.0 give distances
            // 0.0004 and then 0.0002, so the second is returned. With no station within 0.001, the
            // result is null.
            var nearest = 0.001;
            SuperelevationCriticalStation rs = null;

            foreach (var pc in CriticalStations.Where(st =>
                         Math.Abs(st.Station - station) < nearest))
            {
                rs = pc;
                nearest = Math.Abs(pc.Station - station);
            }

            return rs;
        }

        public SuperelevationCriticalStation NearestCriticalStation(double station)
        {
            using var ctx = new DynamoApp.Services.DocumentContext(Alignment.InternalDBObject.Database);
            var align = OpenAlignment(ctx);
            // Linear scan with a strict comparison, so ties keep the earlier station. For example,
            // stations 0 and 50 queried at 25 both give a distance of 25, and 0 is returned. An
            // empty list returns null.
            var best = Double.MaxValue;
            SuperelevationCriticalStation rs = null;

            foreach (var pc in CriticalStations)
            {
                var dist = Math.Abs(pc.Station - station);

                if (dist < best)
                {
                    best = dist;
                    rs = pc;
                }
            }

            align.DowngradeOpen();

            return rs;
        }

        public SuperelevationCurve RemoveCriticalStation(double station)
        {
            using var ctx = new DynamoApp.Services.DocumentContext(Alignment.InternalDBObject.Database);
            var align = OpenAlignment(ctx);
            align.UpgradeOpen();

            // Walks the alignment's critical-station list and removes the first entry within 0.01
            // by its position; i counts the entries before the match.
            var critStats = align.SuperelevationCriticalStations;

            var i = 0;
            foreach (var critStat in critStats)
            {
                if (Math.Abs(critStat.Station - station) < .01)
                {
                    // The loop ends either way. An exception from RemoveAt is caught and not
                    // rethrown, and breaking also stops enumeration of the collection once it has
                    // been modified.
                    try
                    {
                        align.SuperelevationCriticalStations.RemoveAt(i);
                        break;
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
                i++;
            }

            // Returns the alignment to read mode before the context is disposed; the curve itself
            // is returned so calls can be chained.
            align.DowngradeOpen();

            return this;
        }

        public override string ToString()
        {
            // Opens the parent alignment in a context before building the text, though the name
            // itself is read from the wrapped curve.
            using var ctx = new DynamoApp.Services.DocumentContext(Alignment.InternalDBObject.Database);
            OpenAlignment(ctx);
            return "SuperelevationCurve(Name = " + Name + ")";
        }
    }
}
