// Stand-in for the host CAD program's API: unit conversion between angles and their text.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Angles are radians counterclockwise from the X axis (east). Surveyor's text is a bearing
    /// such as "N 45d30'15\" E", or a single "N", "E", "S" or "W" on a cardinal direction; degrees
    /// minutes seconds text is "45d30'15\"". Precision 0 shows degrees, 1 and 2 add minutes, 3 and
    /// 4 add seconds, and higher precisions add decimals of seconds. Parsing takes 'd' or '°' after
    /// the degrees and a sign before them, and gives angles in [0, 2π).
    /// </summary>
    public sealed class Converter
    {
        private static readonly Regex DmsPattern = new Regex(
            @"^\s*(?<sign>[-+])?\s*(?<d>[0-9]+(\.[0-9]*)?)\s*([dD°]\s*((?<m>[0-9]+(\.[0-9]*)?)\s*'\s*((?<s>[0-9]+(\.[0-9]*)?)\s*""\s*)?)?)?$",
            RegexOptions.CultureInvariant);

        private static readonly Regex BearingPattern = new Regex(
            @"^\s*(?<ns>[NSns])\s*(?<dms>[^EWew]*?)\s*(?<ew>[EWew])\s*$",
            RegexOptions.CultureInvariant);

        // Feet and inches: 5'  5'6"  5'-6"  5'6-1/2"  6"  6-1/2"  1/2" (architectural, in inches).
        private static readonly Regex FeetInchesPattern = new Regex(
            @"^\s*(?<neg>-)?\s*(?:(?<ft>[0-9]+(\.[0-9]*)?)\s*'\s*-?\s*)?(?:(?<in>[0-9]+(\.[0-9]*)?)?\s*(?:-?\s*(?<num>[0-9]+)\s*/\s*(?<den>[0-9]+))?\s*"")?\s*$",
            RegexOptions.CultureInvariant);

        private Converter() { }

        /// <summary>
        /// Reads a distance. Architectural and engineering text is feet and inches (5'6-1/2"),
        /// read as inches; the other formats read a plain number. Text of no such form throws.
        /// </summary>
        public static double StringToDistance(string value, DistanceUnitFormat unitType)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            if (unitType == DistanceUnitFormat.Architectural || unitType == DistanceUnitFormat.Engineering)
            {
                var match = FeetInchesPattern.Match(value);
                bool any = match.Success && (match.Groups["ft"].Success || match.Groups["in"].Success || match.Groups["num"].Success);
                if (!any)
                    throw new FormatException("Not a distance: " + value);
                double inches = 0.0;
                if (match.Groups["ft"].Success)
                    inches += 12.0 * double.Parse(match.Groups["ft"].Value, CultureInfo.InvariantCulture);
                if (match.Groups["in"].Success)
                    inches += double.Parse(match.Groups["in"].Value, CultureInfo.InvariantCulture);
                if (match.Groups["num"].Success)
                {
                    double den = double.Parse(match.Groups["den"].Value, CultureInfo.InvariantCulture);
                    if (den == 0)
                        throw new FormatException("Not a distance: " + value);
                    inches += double.Parse(match.Groups["num"].Value, CultureInfo.InvariantCulture) / den;
                }
                return match.Groups["neg"].Success ? -inches : inches;
            }
            // Every other format, Current included, is read here as a plain invariant number,
            // where AutoCAD reads Current text in the drawing's LUNITS format.
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static double StringToAngle(string value, AngularUnitFormat unitType)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            switch (unitType)
            {
                case AngularUnitFormat.Surveyors:
                    return ParseBearing(value);
                case AngularUnitFormat.DegreesMinutesSeconds:
                    return Normalize(ParseDms(value) * Math.PI / 180.0);
                case AngularUnitFormat.Degrees:
                    return Normalize(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture) * Math.PI / 180.0);
                case AngularUnitFormat.Grads:
                    return Normalize(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture) * Math.PI / 200.0);
                default:
                    return Normalize(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture));
            }
        }

        public static string AngleToString(double value, AngularUnitFormat unitType, int precision)
        {
            switch (unitType)
            {
                case AngularUnitFormat.Surveyors:
                    return FormatBearing(value, precision);
                case AngularUnitFormat.DegreesMinutesSeconds:
                    double degrees = Math.Abs(value) * 180.0 / Math.PI;
                    bool negative = value < 0 && RoundDegrees(degrees, precision) > 0;
                    return (negative ? "-" : string.Empty) + FormatDms(degrees, precision);
                case AngularUnitFormat.Degrees:
                    return (value * 180.0 / Math.PI).ToString("F" + precision, CultureInfo.InvariantCulture);
                case AngularUnitFormat.Grads:
                    return (value * 200.0 / Math.PI).ToString("F" + precision, CultureInfo.InvariantCulture) + "g";
                default:
                    return value.ToString("F" + precision, CultureInfo.InvariantCulture) + "r";
            }
        }

        private static double ParseDms(string text)
        {
            var match = DmsPattern.Match(text);
            if (!match.Success)
                throw new FormatException("Not an angle: " + text);
            double degrees = double.Parse(match.Groups["d"].Value, CultureInfo.InvariantCulture);
            if (match.Groups["m"].Success)
                degrees += double.Parse(match.Groups["m"].Value, CultureInfo.InvariantCulture) / 60.0;
            if (match.Groups["s"].Success)
                degrees += double.Parse(match.Groups["s"].Value, CultureInfo.InvariantCulture) / 3600.0;
            return match.Groups["sign"].Value == "-" ? -degrees : degrees;
        }

        private static double ParseBearing(string text)
        {
            string trimmed = text.Trim().ToUpperInvariant();
            switch (trimmed)
            {
                case "N": return Math.PI / 2;
                case "E": return 0.0;
                case "S": return 3 * Math.PI / 2;
                case "W": return Math.PI;
            }

            var match = BearingPattern.Match(text);
            if (!match.Success)
                throw new FormatException("Not a bearing: " + text);
            string dms = match.Groups["dms"].Value;
            // The angle of a bearing is degrees, minutes and seconds: a fraction of a degree
            // needs its degree mark ("N30.5dE"); a bare "N30.5E" is not read.
            if (dms.Contains(".") && dms.IndexOfAny(new[] { 'd', 'D', '°', '\'', '"' }) < 0)
                throw new FormatException("Not a bearing: " + text);
            if (dms.TrimStart().StartsWith("-") || dms.TrimStart().StartsWith("+"))
                throw new FormatException("Not a bearing: " + text);
            double degrees = ParseDms(dms);
            if (degrees > 90.0)
                throw new FormatException("Bearing over 90 degrees: " + text);
            bool north = char.ToUpperInvariant(match.Groups["ns"].Value[0]) == 'N';
            bool east = char.ToUpperInvariant(match.Groups["ew"].Value[0]) == 'E';
            // Azimuth clockwise from north, then the angle counterclockwise from east.
            double azimuth = north ? (east ? degrees : 360.0 - degrees) : (east ? 180.0 - degrees : 180.0 + degrees);
            double angle = (90.0 - azimuth) * Math.PI / 180.0;
            return Normalize(angle);
        }

        private static string FormatBearing(double angle, int precision)
        {
            double azimuth = (90.0 - Normalize(angle) * 180.0 / Math.PI) % 360.0;
            if (azimuth < 0)
                azimuth += 360.0;
            // Rounded once to the shown precision, so a bearing that rounds onto a cardinal
            // direction is written as that direction.
            azimuth = RoundDegrees(azimuth, precision) % 360.0;
            if (azimuth == 0.0) return "N";
            if (azimuth == 90.0) return "E";
            if (azimuth == 180.0) return "S";
            if (azimuth == 270.0) return "W";

            string ns, ew;
            double degrees;
            if (azimuth < 90.0) { ns = "N"; ew = "E"; degrees = azimuth; }
            else if (azimuth < 180.0) { ns = "S"; ew = "E"; degrees = 180.0 - azimuth; }
            else if (azimuth < 270.0) { ns = "S"; ew = "W"; degrees = azimuth - 180.0; }
            else { ns = "N"; ew = "W"; degrees = 360.0 - azimuth; }
            return ns + " " + FormatDms(degrees, precision) + " " + ew;
        }

        /// <summary>Rounds decimal degrees to the last unit the precision shows.</summary>
        private static double RoundDegrees(double degrees, int precision)
        {
            if (precision <= 0)
                return Math.Round(degrees);
            if (precision <= 2)
                return Math.Round(degrees * 60.0) / 60.0;
            int secondDecimals = Math.Max(0, precision - 4);
            return Math.Round(degrees * 3600.0, secondDecimals) / 3600.0;
        }

        private static string FormatDms(double degrees, int precision)
        {
            degrees = RoundDegrees(degrees, precision);
            if (precision <= 0)
                return ((long)degrees).ToString(CultureInfo.InvariantCulture) + "d";

            long totalMinutes = (long)Math.Floor(degrees * 60.0 + 1e-9);
            long d = totalMinutes / 60;
            long m = totalMinutes % 60;
            if (precision <= 2)
                return string.Format(CultureInfo.InvariantCulture, "{0}d{1:00}'", d, m);

            int secondDecimals = Math.Max(0, precision - 4);
            double seconds = Math.Round(degrees * 3600.0 - totalMinutes * 60.0, secondDecimals);
            if (seconds < 0)
                seconds = 0;
            string secondsFormat = secondDecimals == 0 ? "00" : "00." + new string('0', secondDecimals);
            return string.Format(CultureInfo.InvariantCulture, "{0}d{1:00}'{2}\"", d, m, seconds.ToString(secondsFormat, CultureInfo.InvariantCulture));
        }

        private static double Normalize(double angle)
        {
            double full = 2 * Math.PI;
            angle %= full;
            if (angle < 0)
                angle += full;
            return angle;
        }
    }
}
