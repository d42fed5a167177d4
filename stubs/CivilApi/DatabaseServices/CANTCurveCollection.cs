// Stand-in for the civil layer: the cant curves of a rail alignment, in station order.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CANTCurveCollection : List<CANTCurve>
    {
        public CANTCurveCollection() { }
    }
}
