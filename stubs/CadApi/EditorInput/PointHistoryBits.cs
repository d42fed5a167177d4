// Stand-in for the host CAD program's API: how the cursor's point came about.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    [Flags]
    public enum PointHistoryBits
    {
        NotDigitizer = 0,
        LastPoint = 1,
        Gravity = 2,
        CoordinatePending = 4,
        FromKeyboard = 8,
        ObjectSnapped = 16,
        Ortho = 32,
        Polar = 64,
    }
}
