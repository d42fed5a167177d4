/*
 * Turns a direction typed by the user into an angle in radians. Text containing "..." is read as
 * two points, each an "x,y" location or a COGO point number whose northing and easting are looked
 * up, and the result is the plan angle from the first point to the second. Other text without ".."
 * is read as a surveyor bearing. Parse throws on anything it cannot read, and TryParse wraps it to
 * return false with NaN.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo
{
    class DirectionStringParser
    {
        public static bool TryParse(string strInput, out double angle)
        {
            try
            {
                double angRet = Parse(strInput);

                angle = angRet;
                return true;
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
                angle = double.NaN;
                return false;
            }
        }

        public static double Parse(string strInput)
        {
            if (strInput == null)
                throw new ArgumentNullException("Input string is null.");

            //Support inputting as two points separated with "..." 
            if (strInput.Contains("..."))
            {//two points
                string[] twoPts = strInput.Split(new string[] { "..." }, StringSplitOptions.RemoveEmptyEntries);
                // Exactly two non-empty parts are needed; "1...2...3" or "...5" fall through to
                // the exception at the end.
                if (twoPts.Count() == 2)
                {
                    Func<string, Point3d?> parsePoint = (strPoint) =>
                    {
                        Point3d? retPoint = null;

                        if (strPoint.Contains(","))
                        {//input location
                            Point3d pt3d = Point3d.Origin;
                            if (Autodesk.Civil.Cogo.AeccCogoOpUtils.ParseLocation(strPoint, ref pt3d))
                                retPoint = pt3d;
                        }
                        else
                        {//input point number
                            uint ptNum = 0;
                            if (Autodesk.Civil.Cogo.AeccCogoOpUtils.ParsePointNumber(strPoint, ref ptNum) && ptNum.CogoPoint_IsValidCogoPointNum())
                            {
                                var northing = double.NaN;
                                var easting = double.NaN;
                                ptNum.CogoPoint_GetNorthEast(ref northing, ref easting);
                                // Easting becomes X and northing becomes Y, so the point lies in
                                // plan coordinates at zero elevation.
                                retPoint = new Point3d(easting, northing, 0);
                            }
                        }
                        return retPoint;
                    };

                    var first = parsePoint(twoPts.First());
                    if (first != null)
                    {
                        var second = parsePoint(twoPts.Last());
                        if (second != null)
                        {
                            Vector3d direction = second.Value - first.Value;
                            // Dropping Z gives the angle counter-clockwise from the X axis; for
                            // example, going from (0,0) to (0,5) yields π/2.
                            Vector2d dir2d = new Vector2d(direction.X, direction.Y);
                            return dir2d.Angle;
                        }
                    }
                }
            }
            else if (!strInput.Contains(".."))
            {//'.' is a reserved character for southeast and northwest
                double angle = double.NaN;
                // Input that holds ".." but not "..." skips this branch and reaches the exception
                // below.
                if (strInput.ACADBearingToAngle(ref angle))
                    return angle;
            }

            throw new Exception("Failed to parse the string.");
        }
    }
}
