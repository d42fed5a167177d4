/*
 * Declares an internal class PointStringParser that holds no members.
 */
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo
{
    class PointStringParser
    {
    }
}
