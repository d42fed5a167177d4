// Stand-in for the civil layer's pavement rehab utilities: report value formats, their parsing, and the rehab limits.
using System;
using System.Globalization;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.Rehab
{
    /// <summary>
    /// Slopes and relative grades are fractions shown as percent ("-2.00%"); stations as
    /// "1+023.45" (meters) or "10+23.45" (feet); lengths, elevations and areas with the active
    /// drawing's ambient precisions (a new drawing's when none is active).
    /// </summary>
    public static class AeccRehabUtils
    {
        /// <summary>Largest relative gradient, in percent.</summary>
        public static double RelativeGradientLimit { get; set; } = 0.5;

        /// <summary>Largest algebraic difference of cross slopes across a lane break, as a fraction.</summary>
        public static double LaneBreakSlopeLimit { get; set; } = 0.04;

        public static double GetRelativeGradientLimit() => RelativeGradientLimit;

        public static double GetLaneBreakSlopeLimit() => LaneBreakSlopeLimit;

        public static string FormatSlope(double slope) => FormatPercent(slope, 2);

        public static bool ParseSlope(string text, out double slope) => ParsePercent(text, out slope);

        public static string FormatRelativeGrade(double grade) => FormatPercent(grade, 3);

        public static bool ParseRelativeGrade(string text, out double grade) => ParsePercent(text, out grade);

        public static string FormatStationRehab(double station)
        {
            bool feet = IsFeet();
            int precision = Ambient().Station.Precision.Value;
            double unit = feet ? 100.0 : 1000.0;
            double value = Math.Round(Math.Abs(station), precision);
            double major = Math.Floor(value / unit + 1e-12);
            double minor = value - major * unit;
            int width = (feet ? 2 : 3) + (precision > 0 ? precision + 1 : 0);
            return (station < 0 ? "-" : string.Empty) + major.ToString("0", CultureInfo.InvariantCulture) + "+"
                + minor.ToString("F" + precision, CultureInfo.InvariantCulture).PadLeft(width, '0');
        }

        /// <summary>"1+023.45" or a plain number.</summary>
        public static bool ParseStationRehab(string text, out double station)
        {
            station = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            return double.TryParse(text.Trim().Replace("+", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out station);
        }

        public static string FormatDimension(double value) => FormatNumber(value, Ambient().Distance.Precision.Value);

        public static bool ParseDimension(string text, out double value) => ParseNumber(text, out value);

        public static string FormatElevation(double value) => FormatNumber(value, Ambient().Elevation.Precision.Value);

        public static bool ParseElevation(string text, out double value) => ParseNumber(text, out value);

        public static string FormatDistance(double value) => FormatNumber(value, Ambient().Distance.Precision.Value);

        public static bool ParseDistance(string text, out double value) => ParseNumber(text, out value);

        public static string FormatArea(double value) => FormatNumber(value, Ambient().Area.Precision.Value);

        private static string FormatPercent(double fraction, int precision) =>
            (fraction * 100.0).ToString("F" + precision, CultureInfo.InvariantCulture) + "%";

        private static bool ParsePercent(string text, out double fraction)
        {
            fraction = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            double percent;
            if (!double.TryParse(text.Trim().TrimEnd('%').Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out percent))
                return false;
            fraction = percent / 100.0;
            return true;
        }

        private static string FormatNumber(double value, int precision) =>
            value.ToString("F" + precision, CultureInfo.InvariantCulture);

        private static bool ParseNumber(string text, out double value)
        {
            value = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            return double.TryParse(text.Trim().TrimEnd('\'', 'm', 'M').Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static SettingsAmbient Ambient() =>
            CivilApplication.ActiveDocument?.Settings.DrawingSettings.AmbientSettings ?? new SettingsAmbient();

        private static bool IsFeet() =>
            CivilApplication.ActiveDocument?.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits == DrawingUnitType.Feet;
    }
}
