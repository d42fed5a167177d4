/*
 * Two small holders passed between the balance view model and its view: a direction with a display
 * name and an angle, and a point with a display name and a 2D location. Clone copies both fields
 * into a new instance.
 */
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class CogoDirectionInfo
    {
        public CogoDirectionInfo(string displayName, double angle)
        {
            DisplayName = displayName;
            Angle = angle;
        }

        public CogoDirectionInfo Clone()
        {
            return new CogoDirectionInfo(DisplayName, Angle);
        }
        public string DisplayName { get;set; }
        /// <summary>
        /// Angle is set only by the constructor, so a changed direction means a new instance, which
        /// BalanceViewModel's setters detect by reference.
        /// </summary>
        public double Angle { get; private set; }
    }

    public class CogoPointInfo
    {
        public CogoPointInfo(string displayName, Point2d location)
        {
            DisplayName = displayName;
            Location = location;
        }

        public CogoPointInfo Clone()
        {
            return new CogoPointInfo(DisplayName, Location);
        }
        public string DisplayName { get; set; }
        public Point2d Location { get; set; }
    }
}
