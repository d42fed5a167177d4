// Stand-in for the civil layer: the links a subassembly drew at one station.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedLinkCollection : List<CalculatedLink>
    {
    }
}
