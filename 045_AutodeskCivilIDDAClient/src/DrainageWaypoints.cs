/*
 * Turns drainage-analysis events into usage waypoints. Each class holds its data from
 * construction, or takes no data at all. When Reached is called, it builds a new AdpWaypoint with
 * a fixed event id, adds its values as named attributes, and calls reached() last. The classes
 * share no state, and they need no call order beyond constructing the object before calling
 * Reached.
 */
using Autodesk.Civil.Internal;
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.Client
{
    namespace DrainageWaypoints
    {
        /// <summary>
        /// Carries no data, so each Reached call sends the event id with no attributes.
        /// </summary>
        public class AnalysisWindow : IWaypoint
        {
            public void Reached()
            {
                new AdpWaypoint("CIV3D.DA.AnalysisWindowOpen").reached();
            }
        }

        /// <summary>
        /// Keeps the counts object by reference, so Reached reads the values as they stand when it
        /// is called, not as they stood at construction.
        /// </summary>
        public class AnalysisCommand : IWaypoint
        {
            private readonly AnalysisObjectCounts _analysisObjectCounts;

            /// <summary>
            /// The counts object must not be null, or Reached throws on its first property read.
            /// </summary>
            public AnalysisCommand(AnalysisObjectCounts analysisObjectCounts)
            {
                _analysisObjectCounts = analysisObjectCounts;
            }

            /// <summary>
            /// Every counter defaults to 0, so any count the caller leaves unset is still sent as
            /// 0.
            /// </summary>
            public class AnalysisObjectCounts
            {
                public int connectionCount { get; set; }
                public int structureCount { get; set; }
                public int inflowCount { get; set; }
                public int swcCount { get; set; }
                public int scsCount { get; set; }
                public int tocCount { get; set; }
                public int sbuhCount { get; set; }
                public int swmmCount { get; set; }
                public int rationalCount { get; set; }
                public int modifiedRationalCount { get; set; }
                public int knownRainfallCount { get; set; }
                public int knownRainfallStormsCount { get; set; }
                public int knownRainfallTimeDepthsCount { get; set; }
                public int dbrCount { get; set; }
                public int dbrSCSCount { get; set; }
                public int dbrCustomCount { get; set; }
                public int idfCount { get; set; }
                public int idfReturnPeriodsCount { get; set; }
                public int idfDurationIntensityCount { get; set; }
                public int baseFlowCount { get; set; }
                public int catchmentCount { get; set; }
                /// <summary>
                /// Connections per cross-section class name.
                /// </summary>
                public Dictionary<string, int> crossSectionShapesCount { get; set; } = new Dictionary<string, int>();
            }

            /// <summary>
            /// The fixed attributes always go out, zero or not, followed by one attribute per
            /// cross-section entry.
            /// </summary>
            public void Reached()
            {
                AdpWaypoint waypoint = new("CIV3D.DA.AnalysisCommand");
                waypoint.addAttribute("Connections.Count", _analysisObjectCounts.connectionCount);
                waypoint.addAttribute("Structures.Count", _analysisObjectCounts.structureCount);
                waypoint.addAttribute("Inflows.Count", _analysisObjectCounts.inflowCount);
                waypoint.addAttribute("StormWaterControls.Count", _analysisObjectCounts.swcCount);
                waypoint.addAttribute("KnownRainfall.Count", _analysisObjectCounts.knownRainfallCount);
                waypoint.addAttribute("KnownRainfall.Storms.Count", _analysisObjectCounts.knownRainfallStormsCount);
                waypoint.addAttribute("KnownRainfall.Storms.TimeDepth.Count", _analysisObjectCounts.knownRainfallTimeDepthsCount);
                waypoint.addAttribute("DBR.Count", _analysisObjectCounts.dbrCount);
                waypoint.addAttribute("DBR.Storms.SCS.Count", _analysisObjectCounts.dbrSCSCount);
                waypoint.addAttribute("DBR.Storms.Custom.Count", _analysisObjectCounts.dbrCustomCount);
                waypoint.addAttribute("IDF.Count", _analysisObjectCounts.idfCount);
                waypoint.addAttribute("IDF.ReturnPeriods.Count", _analysisObjectCounts.idfReturnPeriodsCount);
                waypoint.addAttribute("IDF.ReturnPeriods.DurationIntensity.Count", _analysisObjectCounts.idfDurationIntensityCount);
                waypoint.addAttribute("Inflows.Scs.Count", _analysisObjectCounts.scsCount);
                waypoint.addAttribute("Inflows.Toc.Count", _analysisObjectCounts.tocCount);
                waypoint.addAttribute("Inflows.Sbuh.Count", _analysisObjectCounts.sbuhCount);
                waypoint.addAttribute("Inflows.Swmm.Count", _analysisObjectCounts.swmmCount);
                waypoint.addAttribute("Inflows.Rational.Count", _analysisObjectCounts.rationalCount);
                waypoint.addAttribute("Inflows.ModifiedRational.Count", _analysisObjectCounts.modifiedRationalCount);
                waypoint.addAttribute("Inflows.BaseFlow.Count", _analysisObjectCounts.baseFlowCount);
                waypoint.addAttribute("Inflows.Catchment.Count", _analysisObjectCounts.catchmentCount);
                // A key such as "Circular" with value 3 becomes "CrossSections.Circular.Count" =
                // 3. An empty dictionary adds nothing, and the attribute order follows the
                // dictionary's enumeration.
                foreach (KeyValuePair<string, int> shape in _analysisObjectCounts.crossSectionShapesCount)
                {
                    waypoint.addAttribute($"CrossSections.{shape.Key}.Count", shape.Value);
                }

                // reached() comes after every addAttribute call, so the waypoint is sent only once
                // all attributes are attached.
                waypoint.reached();
            }
        }

        public class AnalysisStatus : IWaypoint
        {
            /// <summary>
            /// Leaves Result as an empty string and all three times at 0.
            /// </summary>
            public AnalysisStatus() { }

            /// <summary>
            /// Takes the values by property name ("Result", "ValidationTime", "AnalysisTime",
            /// "TotalAnalysisTime"); names not given keep their defaults.
            /// </summary>
            public AnalysisStatus(Dictionary<string, object> values)
            {
                // Keys must match the property names under the dictionary's comparer. A null
                // Result value becomes an empty string through Convert.ToString.
                if (values.TryGetValue(nameof(Result), out var result)) Result = Convert.ToString(result, System.Globalization.CultureInfo.InvariantCulture);
                // Convert.ToInt32 accepts numbers or numeric strings. A double rounds to the
                // nearest even integer (2.5 gives 2), a null gives 0, and a value outside the int
                // range throws OverflowException.
                if (values.TryGetValue(nameof(ValidationTime), out var validation)) ValidationTime = Convert.ToInt32(validation);
                if (values.TryGetValue(nameof(AnalysisTime), out var analysis)) AnalysisTime = Convert.ToInt32(analysis);
                if (values.TryGetValue(nameof(TotalAnalysisTime), out var total)) TotalAnalysisTime = Convert.ToInt32(total);
            }

            public string Result { get; set; } = string.Empty;

            public int ValidationTime { get; set; }

            public int AnalysisTime { get; set; }

            public int TotalAnalysisTime { get; set; }

            public void Reached()
            {
                AdpWaypoint waypoint = new("CIV3D.DA.AnalysisStatus");
                waypoint.addAttribute("ValidationTime", ValidationTime);
                waypoint.addAttribute("AnalysisTime", AnalysisTime);
                waypoint.addAttribute("TotalAnalysisTime", TotalAnalysisTime);
                // Result is sent under the attribute name "AnalysisResult", not its property name.
                waypoint.addAttribute("AnalysisResult", Result);
                waypoint.reached();
            }
        }

        public class ValidationResult : IWaypoint
        {
            /// <summary>
            /// Kept by reference. Each key becomes "ResultType.{key}", so "Error" with 4 is sent as
            /// "ResultType.Error" = 4.
            /// </summary>
            private readonly Dictionary<string, int> _attributes;
            public ValidationResult(Dictionary<string, int> attributes)
            {
                _attributes = attributes;
            }
            /// <summary>
            /// The using declaration disposes the waypoint when Reached returns, which is after
            /// reached() has been called.
            /// </summary>
            public void Reached()
            {
                using AdpWaypoint waypoint = new("CIV3D.DA.ValidationResults");
                foreach (KeyValuePair<string, int> item in _attributes)
                {
                    waypoint.addAttribute($"ResultType.{item.Key}", item.Value);
                }
                waypoint.reached();
            }
        }

        /// <summary>
        /// With no access modifier it is internal, so code outside sees only the public Reached
        /// methods.
        /// </summary>
        interface IWaypoint
        {
            /// <summary>
            /// Each implementation builds and sends its waypoint on every call, so calling it twice
            /// sends the event twice.
            /// </summary>
            void Reached();
        }
    }
}
