// Stand-in for the civil layer: the kinds of station an alignment lists, combined as flags.

namespace Autodesk.Civil.DatabaseServices
{
    [System.Flags]
    public enum StationTypes
    {
        All = 0,
        Major = 1,
        Minor = 2,
        GeometryPoint = 4,
        IPPoint = 8,
        SuperTransPoint = 16,
        StationEquation = 32,
        End = 64,
        SpiralCurveMidPoint = 128,
        Sta3DPI = 256,
        Tangent = 512,
    }
}
