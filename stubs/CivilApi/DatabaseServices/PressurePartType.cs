// Stand-in for the civil layer: the kinds of pressure part.

namespace Autodesk.Civil.DatabaseServices
{
    public enum PressurePartType
    {
        Pipe,
        Fitting,
        Appurtenance,
        Bend,
        Cap,
        Coupling,
        Cross,
        Elbow,
        Hydrant,
        MJElbow,
        Plug,
        PressureFitting,
        PressurePipe,
        Pump,
        Reducer,
        Tee,
        Valve,
        Wye,
    }
}
