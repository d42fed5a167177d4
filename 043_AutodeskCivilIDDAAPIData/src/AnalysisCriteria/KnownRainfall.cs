/*
 * Models a known rainfall. KnownRainfall adds a type tag, storm details and increase rainfalls to
 * BaseRainfall. Each KnownStormDetails holds a series of TimeDepth points with run and start
 * settings, and TimeDepth compares by its content.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public class TimeDepth : IEquatable<TimeDepth>
    {
        public int time { get; set; }
        public double depth { get; set; }

        public override bool Equals(object? other)
        {
            // A null or non-TimeDepth argument becomes null through as, so the typed overload
            // returns false.
            return Equals(other as TimeDepth);
        }

        public bool Equals(TimeDepth? td)
        {
            if (td == null) return false;
            else
                return time == td.time
                    && depth.Equals(td.depth);
        }

        public override int GetHashCode()
        {
            // Combines the same two fields that Equals compares, so equal points always hash alike
            // in sets and dictionaries.
            return HashCode.Combine(time, depth);
        }
    }
    public class KnownStormDetails
    {
        public string guid { get; set; } = "storm-detail-guid";
        public List<TimeDepth> timeDepths { get; set; } = new List<TimeDepth>();
        /// <summary>
        /// runTime and startTime both start at zero.
        /// </summary>
        public int runTime { get; set; } = default;
        public int startTime { get; set; } = default;
        public int startDate { get; set; } = 20000101;
        public string showAs { get; set; } = "Depth";
        public string label { get; set; } = "KnownStormDetails";
    }
    public class KnownRainfall : BaseRainfall
    {
        public string type { get; set; } = "Known";
        public List<KnownStormDetails> stormDetails { get; set; } = new List<KnownStormDetails>();
        public List<IncreaseRainfall> increaseRainfalls { get; set; } = new List<IncreaseRainfall>();
    }
}
