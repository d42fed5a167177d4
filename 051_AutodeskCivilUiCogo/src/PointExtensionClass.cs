/*
 * Formatting and conversion helpers for points and doubles. The UI exporters round to the active
 * Civil document's ambient coordinate or distance precision and join X and Y with a tab. The raw
 * exporters use default number formatting. The other methods convert between 2D and 3D points and
 * test coordinates for NaN.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;



namespace Autodesk.Civil.UiCogo
{
    public static class PointExtensionClass
    {
        public static string ExportToUIString(this Point2d pt2d)
        {
            var civilDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            int drawingsettings_distprecision = civilDoc.Settings.DrawingSettings.AmbientSettings.Coordinate.Precision.Value;
            // A precision of 3 gives the format "F3", so 12.3456 prints as 12.346.
            var format = "F" + drawingsettings_distprecision;

            return string.Format("{0}\t{1}", pt2d.X.ToString(format), pt2d.Y.ToString(format));
        }


        public static string ExportToUIString(this double value)
        {            
            var civilDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            int drawingsettings_distprecision = civilDoc.Settings.DrawingSettings.AmbientSettings.Distance.Precision.Value;
            var format = "F" + drawingsettings_distprecision;

            return value.ToString(format);
        }


        public static string ExportToRawString(this Point2d pt2d)
        {
            // Tab-separated like ExportToUIString but unrounded, using the default double text of
            // the current culture.
            return string.Format("{0}\t{1}", pt2d.X.ExportToRawString(), pt2d.Y.ExportToRawString());
        }


        public static string ExportToRawString(this double value)
        {
            return string.Format("{0}", value);
        }


        public static Point2d ToPoint2d(this Point3d pt3d)
        {
            return new Point2d(pt3d.X, pt3d.Y);
        }

        public static Point3d ToPoint3d(this Point2d pt2d)
        {
            // Z is set to 0, so ToPoint2d followed by ToPoint3d loses any elevation.
            return new Point3d(pt2d.X, pt2d.Y, 0);
        }

        public static bool IsValid(this Point3d pt3d)
        {
            return !double.IsNaN(pt3d.X) && !double.IsNaN(pt3d.Y) && !double.IsNaN(pt3d.Z);
        }

        public static bool IsValid(this Point2d pt2d)
        {
            return !double.IsNaN(pt2d.X) && !double.IsNaN(pt2d.Y);
        }
    }
}
