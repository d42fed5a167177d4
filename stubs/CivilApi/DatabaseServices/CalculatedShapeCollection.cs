// Stand-in for the civil layer: corridor shapes drawn at one station.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedShapeCollection : List<CalculatedShape>
    {
    }
}
