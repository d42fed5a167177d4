// Stand-in for the civil layer: the boundaries of a surface's definition, each a set of outlines.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceBoundaryCollection : List<List<SurfaceBoundary>>
    {
    }
}
