// Stand-in for the civil layer: which given value fixes an alignment entity's geometry (a point it passes through, its radius, a direction...).
namespace Autodesk.Civil
{
    public enum AlignmentEntityParameterType
    {
        Undefined = 0,
        PT,
        PassThruMiddle,
        RadiusMiddle,
        PT3Middle,
        DirectionMiddle,
    }
}
