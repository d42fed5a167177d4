// Stand-in for the civil layer: corridor points drawn at one station.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedPointCollection : List<CalculatedPoint>
    {
    }
}
