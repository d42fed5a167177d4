// Stand-in for the civil layer: the curve a spiral follows.
namespace Autodesk.Civil.DatabaseServices
{
    public enum SpiralType
    {
        Clothoid,
        SineHalfWave,
        JapaneseCubic,
        Bloss,
        CubicParabola,
        Sinusoidal,
        Cosinusoidal,
        OffsetHalfWave,
        OffsetClothoid,
        OffsetCubic,
        OffsetBloss,
    }
}
