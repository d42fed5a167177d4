// Stand-in for the civil layer: the vertices of a sample line, left end first.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class SampleLineVertexCollection : List<SampleLineVertex>
    {
    }
}
