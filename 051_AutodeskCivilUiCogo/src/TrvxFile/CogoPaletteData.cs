/*
 * Holds one traverse row as read from a file or built in code: side type, line and arc values,
 * locations and point text. Unset numbers stay NaN and unset points hold NaN coordinates, which
 * consumers test with IsValid before use.
 */
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public class CogoPaletteData
    {
        public string Side = null;

        public double LineAngle = double.NaN;

        public double LineDistance = double.NaN;

        public Point2d LineLocation = new Point2d(double.NaN, double.NaN);

        public bool LineReverse = false;

        public double ArcAngle = double.NaN;

        public double ArcRadius = double.NaN;

        public double ArcDeltaAngle = double.NaN;

        public double ArcLength = double.NaN;

        public Point2d ArcCenter = new Point2d(double.NaN, double.NaN);

        public Point2d ControlPoint = new Point2d(double.NaN, double.NaN);

        public string seIoPointNumOrName = string.Empty;
        public string seIoPointDescription = string.Empty;
        public string seIoTBD = string.Empty;

        public CogoPaletteData()
        {
            LineReverse = false;
        }
    }
}
