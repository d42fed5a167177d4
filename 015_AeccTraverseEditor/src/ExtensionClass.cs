/*
 * Extension helpers for the traverse editor: tolerant number parsing, comparisons with a 1e-10
 * tolerance, 2D/3D point conversion, and clean-up of imported cell text for locations, angles and
 * distances. The import handlers act only on text that contains a backslash. They split it with
 * the shared Parse helpers, check any named points with GetCogoPointFromString, and fall back to
 * the parsed free-text value or location when a point does not resolve. Side names are mapped both
 * ways between localized resource strings and fixed English names.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using static AeccTraverseEditor.Utilities;
using AeccTraverseEditor.Properties;

using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;

namespace AeccTraverseEditor
{
    public static class ExtensionClass
    {
        public static bool IsDouble(this string text)
        {
            return Double.TryParse(text, out _);
        }
        public static double ToDouble(this string text)
        {
            // A failed parse leaves result at 0 instead of throwing, so "abc" and "0" both return
            // 0; call IsDouble first when that difference matters.
            Double.TryParse(text, out double result);
            return result;
        }
        public static bool AbsMoreThanPI(this double angle)
        {
            // The 1e-10 tolerance keeps values a rounding error past PI inside the range; for
            // -3.5, 3.5 - PI is about 0.358, so this returns true.
            return Math.Abs(angle) - Math.PI >= 1e-10;
        }
        public static bool AbsLessThanOrEqualPI(this double angle)
        {
            return !AbsMoreThanPI(angle);
        }
        public static bool MoreThan(this double value1, double value2)
        {
            // Values closer than 1e-10 count as equal, so neither MoreThan nor LessThan holds for
            // them.
            return value1 - value2 > 1e-10;
        }
        public static bool LessThan(this double value1, double value2)
        {
            return value2 - value1 > 1e-10;
        }
        public static Point2d ToPoint2d(this Point3d point3d)
        {
            return new Point2d(point3d.X, point3d.Y);
        }
        public static Point3d ToPoint3d(this Point2d point2d)
        {
            // Z is always 0, so a round trip through ToPoint2d loses the original elevation.
            return new Point3d(point2d.X, point2d.Y, 0);
        }
        /// <summary>
        /// importPointNotExists is only ever set to true here and never reset, so a caller that
        /// shares one flag across many cells learns whether any location failed.
        /// </summary>
        public static string HandleImportForLocation(this string slocation, ref bool importPointNotExists)
        {
            string retVal = slocation;
            Point2d posibleFaceLoc = Point2d.Origin;
            if (slocation.Contains("\\"))
            {
                // The backslash form may replace retVal and fill posibleFaceLoc; without a
                // backslash posibleFaceLoc stays at the origin.
                ParseUserinputAndLocation(slocation, ref retVal, ref posibleFaceLoc, 2);
            }

            if (!string.IsNullOrEmpty(retVal))
            {
                if (retVal.Contains("\t"))
                {
                    // Tab-separated text becomes comma-separated, for example "100\t200" becomes
                    // "100,200", and skips the point lookup.
                    retVal = retVal.Replace("\t", ",");
                }
                else
                {
                    Point3d locationPt = Point3d.Origin;
                    ObjectId pointID = ObjectId.Null;
                    if (!GetCogoPointFromString(retVal, ref locationPt, ref pointID, false))
                    {
                        // Unresolved point text is replaced by the parsed location as "X,Y", or
                        // "0,0" when no backslash part supplied one.
                        importPointNotExists = true;
                        retVal = posibleFaceLoc.X + "," + posibleFaceLoc.Y;
                        
                    }                                        
                }
            }
            
            return retVal;
        }
        public static string HandleImportForAngle(this string sAngle, bool isDecimalDMS)
        {
            string retVal = sAngle;
            // Text without a backslash is returned unchanged.
            if (sAngle.Contains("\\"))
            {
                double freeTextDouble = 0d;
                ParseUserinputAndDouble(sAngle, ref retVal, ref freeTextDouble, 2);


                // they save user-input by user AngleFormat option.
                // therefore, if they are not same, we convert the Decimal value to degree/minute/second value or deg/min... w.r.t the Option_Default_DecimalDMS setting.
                if (isDecimalDMS != Settings.Default.Option_Default_DecimalDMS 
                    && IsNumeric(retVal) && retVal.Contains('.') 
                    && CivilApplication.ActiveDocument.Settings.DrawingSettings.AmbientSettings.Direction.Unit.Value == AngleUnitType.Degree)
                {
                    // This branch only runs for numeric text containing a dot while the drawing's
                    // direction unit is degrees, so plain integers and other units are left as
                    // stored.
                    retVal = retVal.ConverToDecimalWithSetting();
                }
                else if (retVal.Contains("..."))
                {
                    // A value holding "..." is read as a pair of point references; only exactly
                    // two non-empty pieces are checked, and if either fails to resolve, the
                    // free-text double is written out as a bearing string.
                    var stringItems = retVal.Split(new string[] { "..." }, StringSplitOptions.RemoveEmptyEntries);
                    if (stringItems.Count() == 2)
                    {
                        Point3d cogoPoint = Point3d.Origin;
                        ObjectId cogoPointID = ObjectId.Null;
                        if(!GetCogoPointFromString(stringItems.First(), ref cogoPoint, ref cogoPointID, false) || !GetCogoPointFromString(stringItems.Last(), ref cogoPoint, ref cogoPointID, false))
                        {
                            retVal = AngleToString(freeTextDouble, AngleType.eBearing, true, true);
                        }
                    }
                }                                                
            }

            return retVal;
        }
        public static string ConverToDecimalWithSetting(this string numericInputContainsDot)
        {
            // The option value decides both how the input is parsed and which output format is
            // produced.
            bool settingIsDMS = !Settings.Default.Option_Default_DecimalDMS;
            double angleDbleValue = Angle_DecimalDegreeStringToDouble(numericInputContainsDot, settingIsDMS);
            if (settingIsDMS)
                return ACADConverterAngleToString(angleDbleValue, Autodesk.AutoCAD.Runtime.AngularUnitFormat.Degrees, ANGULAR_PREC);
            else
            {
                string angle = ACADConverterAngleToString(angleDbleValue, Autodesk.AutoCAD.Runtime.AngularUnitFormat.DegreesMinutesSeconds, ANGULAR_PREC);
                // DMS text such as 45d30'15" becomes 45.3015: the d becomes a dot and the minute
                // and second marks are dropped.
                angle = angle.Replace('d', '.');
                angle = angle.Replace("'", "");
                angle = angle.Replace("\"", "");
                return angle;
            }
        }

        public static string HandleImportForDistance(this string sDistance)
        {
            string retVal = sDistance;
            if (sDistance.Contains("\\"))
            {
                double freeTextDouble = 0d;
                ParseUserinputAndDouble(sDistance, ref retVal, ref freeTextDouble, 2);

                // Same two-point check as the angle handler, but the fallback is the free-text
                // double as plain text.
                if (retVal.Contains("..."))
                {
                    var stringItems = retVal.Split(new string[] { "..." }, StringSplitOptions.RemoveEmptyEntries);
                    if (stringItems.Count() == 2)
                    {
                        Point3d cogoPoint = Point3d.Origin;
                        ObjectId cogoPointID = ObjectId.Null;
                        if (!GetCogoPointFromString(stringItems.First(), ref cogoPoint, ref cogoPointID, false) || !GetCogoPointFromString(stringItems.Last(), ref cogoPoint, ref cogoPointID, false))
                        {
                            // double.ToString uses the current culture, so the decimal separator
                            // may differ between machines.
                            retVal = freeTextDouble.ToString();
                        }
                    }
                }
            }

            return retVal;
        }

        public static string HandleImportUserinputForDouble(this string source)
        {
            string retVal = source;
            // Only the backslash parsing is applied here, with no point checks.
            if (source.Contains("\\"))
            {
                double freeTextDouble = 0d;
                ParseUserinputAndDouble(source, ref retVal, ref freeTextDouble, 2);
            }
            return retVal;
        }
        public static string ToEnglishSide(this string localSide)
        {
            // Unknown values pass through unchanged, so this and ToLocalSide undo each other only
            // for the five known side names.
            if (localSide == Resources.AECCCGP_STR_SIDE_LINE)
                return "Line";
            else if (localSide == Resources.AECCCGP_STR_SIDE_RADIAL_ARC)
                return "Radial Arc";
            else if (localSide == Resources.AECCCGP_STR_SIDE_CHORD_ARC)
                return "Chord Arc";
            else if (localSide == Resources.AECCCGP_STR_SIDE_POINT)
                return "Point";
            else if (localSide == Resources.AECCCGP_STR_SIDE_SIDE_SHOT)
                return "Side Shot";
            else
                return localSide;
        }
        public static string ToLocalSide(this string engSide)
        {
            if (engSide == "Line")
                return Resources.AECCCGP_STR_SIDE_LINE;
            else if (engSide == "Radial Arc")
                return Resources.AECCCGP_STR_SIDE_RADIAL_ARC;
            else if (engSide == "Chord Arc")
                return Resources.AECCCGP_STR_SIDE_CHORD_ARC;
            else if (engSide == "Point")
                return Resources.AECCCGP_STR_SIDE_POINT;
            else if (engSide == "Side Shot")
                return Resources.AECCCGP_STR_SIDE_SIDE_SHOT;
            else
                return engSide;
        }
        public static bool IsNotNullOrEmpty(this string sValue) { return !string.IsNullOrEmpty(sValue); }
        public static bool isNullOrEmpty(this string sValue) { return string.IsNullOrEmpty(sValue); }
        /// <summary>
        /// Always returns the fixed English "True" or "False", whatever the culture.
        /// </summary>
        public static string BoolToString(this bool bValue) { return bValue ? "True" : "False"; }
    }
}
