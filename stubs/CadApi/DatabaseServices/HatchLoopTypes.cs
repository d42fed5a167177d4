// Stand-in for the host CAD program's API: the kind flags of a hatch boundary loop.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Flags]
    public enum HatchLoopTypes
    {
        Default = 0,
        External = 1,
        Polyline = 2,
        Derived = 4,
        Textbox = 8,
        Outermost = 16,
        NotClosed = 32,
        SelfIntersecting = 64,
        TextIsland = 128,
        Duplicate = 256,
    }
}
