/*
 * Turns numeric report values into text as the drawing's settings ask. Every number goes through
 * RoundDouble, which applies the rounding mode, and Fixed, which writes it with a '.' decimal
 * point whatever the user's culture. Distances, coordinates, elevations and areas share
 * FormatNumber, and angles and directions share AngleText. FormatDirection first turns a
 * counter-clockwise-from-east angle into an azimuth from north, then writes it as a bearing or an
 * azimuth. ApplySign adds the sign last, to the text of the magnitude, so a value that rounds to
 * zero shows no minus.
 */
using System;
using System.Globalization;
using Autodesk.AECC.Interop.Land;

namespace Report
{
    /// <summary>
    /// Formats report values the way the drawing's settings ask: precision, rounding, sign, and for
    /// angles and directions their unit, format and bearing style. Angles come in radians;
    /// directions as angles counter-clockwise from east.
    /// </summary>
    internal static class ReportFormat
    {
        // Added to a value before rounding when the caller asks for it, so that a value such as
        // 2.675 stored as 2.67499999... still rounds up.
        private const double Fudge = 1e-9;

        /// <summary>
        /// Precision is clamped to 0..15, the range Math.Round accepts. Up rounds the magnitude
        /// away from zero and truncate rounds it toward zero, then the sign is restored;
        /// Math.Sign(0) keeps zero at zero. The tiny offsets stop float noise from crossing a step:
        /// a product of 3.0000000000000004 would otherwise ceil to 4, and one of 28.999999999999996
        /// would floor to 28.
        /// </summary>
        public static double RoundDouble(double value, int precision, AeccRoundingType rounding)
        {
            precision = Math.Max(0, Math.Min(15, precision));
            double scale = Math.Pow(10, precision);
            switch (rounding)
            {
                case AeccRoundingType.aeccRoundingUp:
                    return Math.Sign(value) * Math.Ceiling(Math.Abs(value) * scale - 1e-9) / scale;
                case AeccRoundingType.aeccRoundingTruncate:
                    return Math.Sign(value) * Math.Floor(Math.Abs(value) * scale + 1e-9) / scale;
                default:
                    // Any other mode rounds to the nearest value, with halves going away from
                    // zero: 2.5 at precision 0 gives 3.
                    return Math.Round(value, precision, MidpointRounding.AwayFromZero);
            }
        }

        public static string FormatDistance(double value, AeccCoordinateUnitType unit, int precision, AeccRoundingType rounding, AeccSignType sign, bool fudge)
        {
            return FormatNumber(value, precision, rounding, sign, fudge);
        }

        public static string FormatCoordinate(double value, AeccCoordinateUnitType unit, int precision, AeccRoundingType rounding, AeccSignType sign, bool fudge)
        {
            return FormatNumber(value, precision, rounding, sign, fudge);
        }

        public static string FormatElevation(double value, AeccCoordinateUnitType unit, int precision, AeccRoundingType rounding, AeccSignType sign, bool fudge)
        {
            return FormatNumber(value, precision, rounding, sign, fudge);
        }

        public static string FormatArea(double value, AeccAreaUnitType unit, int precision, AeccRoundingType rounding, AeccSignType sign, bool fudge)
        {
            return FormatNumber(value, precision, rounding, sign, fudge);
        }

        /// <summary>An angle in radians, in the unit and format asked for.</summary>
        public static string FormatAngle(double radians, AeccAngleUnitType unit, int precision, AeccRoundingType rounding, AeccFormatType format, AeccSignType sign)
        {
            // The text is built from the magnitude and the sign is added afterwards, so -0.5°
            // rounds the same way as 0.5°.
            string text = AngleText(Math.Abs(radians), unit, precision, rounding, format);
            // A minus is shown only if the text has a digit other than zero. Trimming zeros,
            // points, degree, minute and second marks and spaces from both ends of "0°00'00""
            // leaves nothing, so a tiny negative angle prints without a sign.
            return ApplySign(text, radians < 0 && text.Trim('0', '.', '°', '\'', '"', ' ').Length > 0, sign);
        }

        /// <summary>
        /// A direction given counter-clockwise from east: as a bearing ("N 45°00'00" E") or as an
        /// azimuth from north or south, per the settings.
        /// </summary>
        public static string FormatDirection(double angle, AeccAngleUnitType unit, int precision, AeccRoundingType rounding, AeccFormatType format, AeccDirectionType direction, AeccCapitalizationType capitalization, AeccSignType sign, AeccMeasurementType measurementType, AeccBearingQuadrantType bearingQuadrant, bool fudge)
        {
            // Subtracting from π/2 turns counter-clockwise-from-east into clockwise-from-north. An
            // angle of π/4 (north-east) gives azimuth π/4, and 3π/4 gives -π/4, which is
            // normalized to 7π/4. The fudge is added before normalizing.
            double azimuth = Normalize(Math.PI / 2 - angle + (fudge ? Fudge : 0));
            string text;
            switch (measurementType)
            {
                case AeccMeasurementType.aeccMeasurementNorthAzimuth:
                    text = AngleText(azimuth, unit, precision, rounding, format);
                    break;
                case AeccMeasurementType.aeccMeasurementSouthAzimuth:
                    // A south azimuth is the north azimuth turned half a circle: 7π/4 becomes
                    // 3π/4.
                    text = AngleText(Normalize(azimuth + Math.PI), unit, precision, rounding, format);
                    break;
                default:
                    {
                        // Due east (π/2) and due west (3π/2) count as north, and due south (π)
                        // counts as west, since east needs an azimuth below π. Azimuth 7π/4 is
                        // north and west, so the bearing is 2π - 7π/4 = π/4: "N 45°00'00" W" at
                        // precision 4 with spaced short names.
                        bool north = azimuth <= Math.PI / 2 || azimuth >= 3 * Math.PI / 2;
                        bool east = azimuth < Math.PI;
                        // The bearing is the angle from the north or south meridian, from 0 to
                        // π/2.
                        double bearing;
                        if (north)
                            bearing = east ? azimuth : 2 * Math.PI - azimuth;
                        else
                            bearing = east ? Math.PI - azimuth : azimuth - Math.PI;
                        string angleText = AngleText(bearing, unit, precision, rounding, format);
                        // Long names spell out North, South, East and West; the spaced kinds put a
                        // space on each side of the angle.
                        bool longNames = direction == AeccDirectionType.aeccDirectionLongName || direction == AeccDirectionType.aeccDirectionLongNameSpaced;
                        bool spaced = direction == AeccDirectionType.aeccDirectionShortNameSpaced || direction == AeccDirectionType.aeccDirectionLongNameSpaced;
                        string ns = longNames ? (north ? "North" : "South") : (north ? "N" : "S");
                        string ew = longNames ? (east ? "East" : "West") : (east ? "E" : "W");
                        string gap = spaced ? " " : string.Empty;
                        text = Capitalize(ns, capitalization) + gap + angleText + gap + Capitalize(ew, capitalization);
                        break;
                    }
            }
            return text;
        }

        private static string Capitalize(string word, AeccCapitalizationType capitalization)
        {
            switch (capitalization)
            {
                case AeccCapitalizationType.aeccCapitalizationUpperCase: return word.ToUpperInvariant();
                case AeccCapitalizationType.aeccCapitalizationLowerCase: return word.ToLowerInvariant();
                // Title caps uppercase the first letter and lowercase the rest; the words passed
                // in here are never empty.
                case AeccCapitalizationType.aeccCapitalizationTitleCaps: return word.Substring(0, 1).ToUpperInvariant() + word.Substring(1).ToLowerInvariant();
                default: return word;
            }
        }

        /// <summary>
        /// C#'s % keeps the sign of the dividend, so a negative remainder is moved up a full turn:
        /// -π/4 becomes 7π/4.
        /// </summary>
        private static double Normalize(double radians)
        {
            double full = 2 * Math.PI;
            radians %= full;
            if (radians < 0)
                radians += full;
            return radians;
        }

        /// <summary>
        /// A positive angle as text. Degrees in a DMS format use the precision as the count of
        /// digits after the degrees: 0-1 degrees only, 2-3 with minutes, 4 and more with seconds
        /// (each digit past 4 a decimal of the seconds).
        /// </summary>
        private static string AngleText(double radians, AeccAngleUnitType unit, int precision, AeccRoundingType rounding, AeccFormatType format)
        {
            // Radians and grads ignore the format. A grad is a 400th of a circle, so π radians is
            // 200 grads.
            if (unit == AeccAngleUnitType.aeccAngleUnitRadian)
                return Fixed(RoundDouble(radians, precision, rounding), precision);
            if (unit == AeccAngleUnitType.aeccAngleUnitGrad)
                return Fixed(RoundDouble(radians * 200 / Math.PI, precision, rounding), precision);
            double degrees = radians * 180 / Math.PI;
            switch (format)
            {
                case AeccFormatType.aeccFormatDecimal:
                    return Fixed(RoundDouble(degrees, precision, rounding), precision);
                case AeccFormatType.aeccFormatDecimalDegreeMinuteSecond:
                    {
                        // DD.MMSS: minutes and seconds as the decimals.
                        double totalSeconds = RoundDouble(degrees * 3600, Math.Max(0, precision - 4), rounding);
                        // The total of seconds is rounded first, to precision minus four decimals,
                        // so a carry such as 59.6 seconds rounding to 60 rolls into the minutes.
                        // The 1e-12 keeps floor from losing a whole degree or minute to float
                        // noise.
                        int d = (int)Math.Floor(totalSeconds / 3600 + 1e-12);
                        int m = (int)Math.Floor((totalSeconds - d * 3600) / 60 + 1e-12);
                        double s = totalSeconds - d * 3600 - m * 60;
                        // 45°30'15" becomes 45 + 0.30 + 0.0015 = 45.3015, written with at least
                        // four decimals.
                        double value = d + m / 100.0 + s / 10000.0;
                        return Fixed(value, Math.Max(precision, 4));
                    }
                default:
                    {
                        bool spaced = format == AeccFormatType.aeccFormatDegreeMinuteSecondSpaced;
                        string gap = spaced ? " " : string.Empty;
                        // Precision 0 and 1 give whole degrees, and 2 and 3 give whole minutes;
                        // the odd value in each pair adds nothing.
                        if (precision <= 1)
                            return Fixed(RoundDouble(degrees, 0, rounding), 0) + "°";
                        if (precision <= 3)
                        {
                            // Total minutes are rounded first, so 45°59.7' becomes 2760 minutes,
                            // which is 46°00'.
                            double totalMinutes = RoundDouble(degrees * 60, 0, rounding);
                            int dm = (int)Math.Floor(totalMinutes / 60 + 1e-12);
                            int mm = (int)Math.Round(totalMinutes - dm * 60);
                            return dm + "°" + gap + mm.ToString("00") + "'";
                        }
                        // Each precision digit past four is one decimal of the seconds.
                        int decimals = precision - 4;
                        double seconds = RoundDouble(degrees * 3600, decimals, rounding);
                        int deg = (int)Math.Floor(seconds / 3600 + 1e-12);
                        int min = (int)Math.Floor((seconds - deg * 3600) / 60 + 1e-12);
                        double sec = seconds - deg * 3600 - min * 60;
                        // Seconds are zero-padded to two integer digits. With two decimals, 5.25
                        // is padded to width 5 as "05.25"; with none, 5 becomes "05".
                        string secText = Fixed(Math.Abs(sec), decimals).PadLeft(decimals > 0 ? decimals + 3 : 2, '0');
                        // 45.5° at precision 4 is 163800 seconds: 45 degrees, 30 minutes and 0
                        // seconds, written "45°30'00"".
                        return deg + "°" + gap + min.ToString("00") + "'" + gap + secText + "\"";
                    }
            }
        }

        private static string FormatNumber(double value, int precision, AeccRoundingType rounding, AeccSignType sign, bool fudge)
        {
            precision = Math.Max(0, precision);
            // The fudge is added to the magnitude, so it pushes negative and positive values away
            // from zero alike.
            double magnitude = Math.Abs(value) + (fudge ? Fudge : 0);
            double rounded = RoundDouble(magnitude, precision, rounding);
            string text = Fixed(rounded, precision);
            // The sign is left off when the value rounds to zero: -0.004 at precision 2 gives
            // "0.00", not "-0.00".
            return ApplySign(text, value < 0 && rounded != 0, sign);
        }

        private static string ApplySign(string text, bool negative, AeccSignType sign)
        {
            switch (sign)
            {
                // Bracket style wraps negatives as "(1.50)". Always style gives zero and positives
                // a "+". Any other style puts a minus on negatives only.
                case AeccSignType.aeccSignBracketNegative:
                    return negative ? "(" + text + ")" : text;
                case AeccSignType.aeccSignAlways:
                    return (negative ? "-" : "+") + text;
                default:
                    return negative ? "-" + text : text;
            }
        }

        /// <summary>
        /// Invariant culture keeps '.' as the decimal point, which matches the invariant number
        /// parse ReportConverter uses for Excel cells.
        /// </summary>
        private static string Fixed(double value, int precision) => value.ToString("F" + Math.Max(0, precision), CultureInfo.InvariantCulture);
    }
}
