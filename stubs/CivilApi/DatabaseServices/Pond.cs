// Stand-in for the civil layer: a detention pond.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class Pond : StormWaterControl
    {
        public Pond() { }
    }
}
