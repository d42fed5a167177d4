/*
 * A point to point inverse that holds a start point and an end point; both stay null until
 * assigned.
 */
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo.Inverse
{
    internal class CogoInversePoint2Point : CogoInverse
    {
        public override string InverseType => "Point to Point";
        public CogoInversePoint StartPoint { get; set; }
        public CogoInversePoint EndPoint { get; set; }
    }
}
