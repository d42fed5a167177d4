/*
 * Records one point used by an inverse: its type, its 3D coordinates and a text for its location.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.UiCogo.Inverse
{
    internal class CogoInversePoint
    {
        public CogoInversePoint(CogoInversePointType pointType, Point3d coordination, string locationText)
        {
            PointType = pointType;
            Cooirdination = coordination;
            LocationText = locationText;
        }

        /// <summary>
        /// The setters are private, so all three values are fixed when the object is constructed.
        /// </summary>
        public CogoInversePointType PointType { get; private set; }
        public Point3d Cooirdination { get; private set; }
        public string LocationText { get; private set; }
    }
}
