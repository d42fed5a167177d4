// Stand-in for the host CAD program's API: the kinds of object snap that found a point.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    [Flags]
    public enum ObjectSnapMasks
    {
        NoSnap = 0,
        End = 1,
        Middle = 2,
        Center = 4,
        Node = 8,
        Quadrant = 16,
        Intersection = 32,
        Insertion = 64,
        Perpendicular = 128,
        Tangent = 256,
        Near = 512,
    }
}
