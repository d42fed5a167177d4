// Stand-in for the civil layer's API: the override a view keeps for one pressure pipe drawn in it.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressurePipeOverride
    {
        internal PressurePipeOverride() { }
    }
}
