// Stand-in for the civil layer: the triangles of a TIN surface.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class TinSurfaceTriangleCollection : List<TinSurfaceTriangle>
    {
    }
}
