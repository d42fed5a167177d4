// Stand-in for the civil layer: the user-defined properties of a classification or a drawing.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class UDPCollection : List<UDP>
    {
    }
}
