// Stand-in for the civil layer: the kinds of part a parts list holds.

namespace Autodesk.Civil.DatabaseServices
{
    public enum DomainType
    {
        Pipe,
        Structure,
        PressurePipe,
        PressureFitting,
        PressureAppurtenance,
        DomainPipe,
        DomainStructure,
        Pipes,
        Structures,
    }
}
