// Stand-in for the civil layer: how a surface came to be (made in the drawing, or extracted from a corridor or another object).
namespace Autodesk.Civil.DatabaseServices
{
    public enum SurfaceOriginationType
    {
        Normal = 0,
        Corridor = 1,
        Extracted = 2,
    }
}
