// Stand-in for the civil layer: the subassemblies an applied assembly drew at one station, in assembly order.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class AppliedSubassemblyCollection : List<AppliedSubassembly>
    {
    }
}
