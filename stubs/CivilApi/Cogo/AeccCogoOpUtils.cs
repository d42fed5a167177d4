// Stand-in for the civil layer: the COGO text utility (parse and format distances, angles and locations).
using System;
using System.Globalization;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.Cogo
{
    /// <summary>
    /// Values are shown with the precisions of the active drawing's ambient settings. A location
    /// is written "northing N, easting E" and read back from that form or from "x,y[,z]".
    /// </summary>
    public static class AeccCogoOpUtils
    {
        public static string FormatDistance(this double distance)
        {
            return distance.ToString("F" + Precision(a => a.Distance), CultureInfo.CurrentCulture);
        }

        public static string FormatArea(this double area)
        {
            return area.ToString("F" + Precision(a => a.Area), CultureInfo.CurrentCulture);
        }

        /// <summary>A signed angle in degrees, minutes and seconds.</summary>
        public static string FormatAngle(this double angle)
        {
            return Converter.AngleToString(angle, AngularUnitFormat.DegreesMinutesSeconds, Precision(a => a.Angle));
        }

        /// <summary>A direction (radians from the X axis) as a bearing.</summary>
        public static string FormatBearing(double direction)
        {
            return Converter.AngleToString(direction, AngularUnitFormat.Surveyors, Precision(a => a.Direction));
        }

        /// <summary>A station as hundreds (feet) or thousands (meters) "+" the rest, e.g. 1+23.45.</summary>
        public static string FormatStation(double station)
        {
            var document = CivilApplication.ActiveDocument;
            bool feet = document != null && document.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits == DrawingUnitType.Feet;
            double block = feet ? 100.0 : 1000.0;
            int precision = Precision(a => a.Station);
            double rounded = Math.Round(Math.Abs(station), precision);
            double major = Math.Floor(rounded / block);
            double rest = rounded - major * block;
            string restFormat = (feet ? "00" : "000") + (precision > 0 ? "." + new string('0', precision) : string.Empty);
            return (station < 0 ? "-" : string.Empty) + major.ToString("0", CultureInfo.CurrentCulture) + "+" + rest.ToString(restFormat, CultureInfo.CurrentCulture);
        }

        public static string FormatNorthingEasting(double x, double y)
        {
            string easting = string.Empty;
            string northing = string.Empty;
            FormatNorthingEasting(x, y, ref easting, ref northing);
            return northing + "N, " + easting + "E";
        }

        public static void FormatNorthingEasting(double x, double y, ref string easting, ref string northing)
        {
            string format = "F" + Precision(a => a.Coordinate);
            easting = x.ToString(format, CultureInfo.CurrentCulture);
            northing = y.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>A distance, with or without a unit mark (' for feet, m for meters).</summary>
        public static bool ParseDistance(string text, ref double distance)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            string value = text.Trim().TrimEnd('\'', 'm', 'M').Trim();
            double parsed;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed))
                return false;
            distance = parsed;
            return true;
        }

        public static bool ParsePointNumber(string text, ref uint pointNumber)
        {
            uint parsed;
            if (text == null || !uint.TryParse(text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out parsed))
                return false;
            pointNumber = parsed;
            return true;
        }

        /// <summary>"northing N, easting E", or x and y (and z) separated by commas.</summary>
        public static bool ParseLocation(string text, ref Point3d location)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            string[] parts = text.Split(',');
            if (parts.Length < 2 || parts.Length > 3)
                return false;

            double x = double.NaN, y = double.NaN, z = 0.0;
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                char mark = part.Length > 0 ? char.ToUpperInvariant(part[part.Length - 1]) : ' ';
                if (mark == 'N' || mark == 'E')
                    part = part.Substring(0, part.Length - 1).Trim();
                double value;
                if (!double.TryParse(part, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                    return false;
                if (mark == 'N')
                    y = value;
                else if (mark == 'E')
                    x = value;
                else if (i == 0)
                    x = value;
                else if (i == 1)
                    y = value;
                else
                    z = value;
            }
            if (double.IsNaN(x) || double.IsNaN(y))
                return false;
            location = new Point3d(x, y, z);
            return true;
        }

        /// <summary>
        /// Bulge (tangent of a quarter of the included angle) of the arc of the radius about the
        /// centre from start to end, positive when it runs counterclockwise.
        /// </summary>
        public static double CalculateBulge(Point2d startPoint, Point2d endPoint, double radius, Point2d centerPoint, bool isCounterClockwise)
        {
            double startAngle = (startPoint - centerPoint).Angle;
            double endAngle = (endPoint - centerPoint).Angle;
            double included = isCounterClockwise ? endAngle - startAngle : startAngle - endAngle;
            while (included < 0)
                included += 2 * Math.PI;
            double bulge = Math.Tan(included / 4.0);
            return isCounterClockwise ? bulge : -bulge;
        }

        private static int Precision(Func<SettingsAmbient, SettingsAmbientFormat> kind)
        {
            var document = CivilApplication.ActiveDocument;
            if (document == null)
                throw new InvalidOperationException("No civil document is active.");
            return kind(document.Settings.DrawingSettings.AmbientSettings).Precision.Value;
        }
    }
}
