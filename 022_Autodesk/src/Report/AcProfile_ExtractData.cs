using System;
using System.Collections;
using System.Globalization;
using Autodesk.AECC.Interop.Land;

namespace Report
{
    /// <summary>
    /// The design-criteria table of the profile report: for each point of vertical intersection in
    /// the station window, its grade out, curve length and the stopping and passing sight
    /// distances it gives, against what the alignment's design speed requires.
    /// </summary>
    internal static class AcProfile_ExtractData
    {
        /// <summary>One table row; every value is already formatted text.</summary>
        public class PVIData
        {
            public string pvi;
            public string station;
            public string elevation;
            public string gradeOut;
            public string curveLength;
            public string requredLength;
            public string calcSSD;
            public string reqSSD;
            public string calcPSD;
            public string reqPSD;
        }

        /// <summary>The rows of the last ExtractData, keyed by raw station.</summary>
        public static SortedList pviList = new SortedList();

        private const string NotApplicable = "N/A";

        public static void ExtractData(AeccProfile oProfile, double stationStart, double stationEnd)
        {
            pviList.Clear();
            var settings = ReportApplication.AeccXDocument.Settings;
            var creation = settings.ProfileSettings.CreationSettings;
            bool metric = settings.DrawingSettings.UnitZoneSettings.DrawingUnits != AeccDrawingUnitType.aeccDrawingUnitFeet;
            var elevationSettings = settings.DrawingSettings.AmbientSettings.ElevationSettings;
            var alignment = oProfile.Alignment;
            double speed = alignment?.DesignSpeed ?? 0;

            int number = 0;
            foreach (AeccProfilePVI pvi in oProfile.PVIs)
            {
                number++;
                if (pvi.Station < stationStart - 1e-9 || pvi.Station > stationEnd + 1e-9)
                    continue;
                var row = new PVIData
                {
                    pvi = number.ToString(CultureInfo.InvariantCulture),
                    station = alignment != null ? alignment.GetStationStringWithEquations(pvi.Station) : Fixed(pvi.Station, 2),
                    elevation = ReportFormat.FormatElevation(pvi.Elevation, elevationSettings.Unit.Value, elevationSettings.Precision.Value, elevationSettings.Rounding.Value, elevationSettings.Sign.Value, true),
                    gradeOut = Fixed(pvi.GradeOut * 100, 2),
                    curveLength = Fixed(pvi.CurveLength, 2),
                    requredLength = NotApplicable,
                    calcSSD = NotApplicable,
                    reqSSD = NotApplicable,
                    calcPSD = NotApplicable,
                    reqPSD = NotApplicable,
                };

                bool interior = number > 1 && number < oProfile.PVIs.Count;
                double a = Math.Abs(pvi.GradeOut - pvi.GradeIn) * 100;
                if (interior && a > 1e-9)
                {
                    bool crest = pvi.GradeOut < pvi.GradeIn;
                    double length = pvi.CurveLength;
                    double ssd = crest
                        ? CrestSightDistance(a, length, creation.StoppingEyeHeight.Value, creation.StoppingObjectHeight.Value)
                        : SagSightDistance(a, length, creation.HeadlightHeight.Value, creation.HeadlightAngle.Value);
                    row.calcSSD = Distance(ssd);
                    if (crest)
                        row.calcPSD = Distance(CrestSightDistance(a, length, creation.PassingEyeHeight.Value, creation.PassingObjectHeight.Value));
                    if (speed > 0)
                    {
                        double requiredSsd = RequiredStoppingSightDistance(speed, metric);
                        row.reqSSD = Distance(requiredSsd);
                        if (crest)
                            row.reqPSD = Distance(RequiredPassingSightDistance(speed, metric));
                        double forSsd = crest
                            ? CrestLengthFor(a, requiredSsd, creation.StoppingEyeHeight.Value, creation.StoppingObjectHeight.Value)
                            : SagLengthFor(a, requiredSsd, creation.HeadlightHeight.Value, creation.HeadlightAngle.Value);
                        row.requredLength = Distance(Math.Max(MinimumCurveLength(speed, metric), forSsd));
                    }
                }
                pviList[pvi.Station] = row;
            }
        }

        /// <summary>
        /// Sight distance over a crest with grade change a (%) and curve length, eye h1 and object h2
        /// high: 2S = L + 200(√h1+√h2)²/A while the sight line is longer than the curve, else
        /// S² = 100·L·(√2h1+√2h2)²/A.
        /// </summary>
        internal static double CrestSightDistance(double a, double length, double h1, double h2)
        {
            double s = (length + 200 * Math.Pow(Math.Sqrt(h1) + Math.Sqrt(h2), 2) / a) / 2;
            if (s < length)
                s = Math.Sqrt(100 * length * Math.Pow(Math.Sqrt(2 * h1) + Math.Sqrt(2 * h2), 2) / a);
            return s;
        }

        /// <summary>
        /// Headlight sight distance in a sag: L = 2S - 200(H + S·tanβ)/A while the beam reaches past
        /// the curve, else L = A·S²/(200(H + S·tanβ)). Infinite where the beam never meets the road.
        /// </summary>
        internal static double SagSightDistance(double a, double length, double headlightHeight, double headlightAngle)
        {
            double tan = Math.Tan(headlightAngle);
            double denominator = 2 - 200 * tan / a;
            double s = denominator > 0 ? (length + 200 * headlightHeight / a) / denominator : double.PositiveInfinity;
            if (s < length)
            {
                double b = 200 * length * tan;
                s = (b + Math.Sqrt(b * b + 800 * a * length * headlightHeight)) / (2 * a);
            }
            return s;
        }

        /// <summary>The crest curve length that gives sight distance s.</summary>
        internal static double CrestLengthFor(double a, double s, double h1, double h2)
        {
            double inside = a * s * s / (100 * Math.Pow(Math.Sqrt(2 * h1) + Math.Sqrt(2 * h2), 2));
            if (inside >= s)
                return inside;
            return Math.Max(0, 2 * s - 200 * Math.Pow(Math.Sqrt(h1) + Math.Sqrt(h2), 2) / a);
        }

        /// <summary>The sag curve length that gives headlight sight distance s.</summary>
        internal static double SagLengthFor(double a, double s, double headlightHeight, double headlightAngle)
        {
            double tan = Math.Tan(headlightAngle);
            double inside = a * s * s / (200 * (headlightHeight + s * tan));
            if (inside >= s)
                return inside;
            return Math.Max(0, 2 * s - 200 * (headlightHeight + s * tan) / a);
        }

        /// <summary>Brake reaction (2.5 s) plus braking at 3.4 m/s² (11.2 ft/s²); speed in km/h or mph.</summary>
        internal static double RequiredStoppingSightDistance(double speed, bool metric)
        {
            return metric ? 0.278 * speed * 2.5 + 0.039 * speed * speed / 3.4 : 1.47 * speed * 2.5 + 1.075 * speed * speed / 11.2;
        }

        private static readonly double[,] PassingMetric = { { 30, 120 }, { 40, 140 }, { 50, 160 }, { 60, 180 }, { 70, 210 }, { 80, 245 }, { 90, 280 }, { 100, 320 }, { 110, 355 }, { 120, 395 }, { 130, 440 } };
        private static readonly double[,] PassingImperial = { { 20, 400 }, { 25, 450 }, { 30, 500 }, { 35, 550 }, { 40, 600 }, { 45, 700 }, { 50, 800 }, { 55, 900 }, { 60, 1000 }, { 65, 1100 }, { 70, 1200 }, { 75, 1300 }, { 80, 1400 } };

        /// <summary>Passing sight distance for the design speed, interpolated in the design table.</summary>
        internal static double RequiredPassingSightDistance(double speed, bool metric)
        {
            var table = metric ? PassingMetric : PassingImperial;
            int last = table.GetLength(0) - 1;
            if (speed <= table[0, 0])
                return table[0, 1];
            if (speed >= table[last, 0])
                return table[last, 1];
            int i = 0;
            while (table[i + 1, 0] < speed)
                i++;
            double t = (speed - table[i, 0]) / (table[i + 1, 0] - table[i, 0]);
            return table[i, 1] + t * (table[i + 1, 1] - table[i, 1]);
        }

        /// <summary>HDM 204.4: at least 10·V (ft, V in mph) and 200 ft; in metres the same lengths.</summary>
        internal static double MinimumCurveLength(double speed, bool metric)
        {
            if (metric)
                return Math.Max(10 * speed / 1.609344 * 0.3048, 200 * 0.3048);
            return Math.Max(10 * speed, 200);
        }

        private static string Distance(double value) => double.IsInfinity(value) ? NotApplicable : Fixed(value, 1);

        private static string Fixed(double value, int decimals) => value.ToString("F" + decimals, CultureInfo.InvariantCulture);
    }
}
