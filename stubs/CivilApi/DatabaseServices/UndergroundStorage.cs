// Stand-in for the civil layer: an underground storage facility.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class UndergroundStorage : StormWaterControl
    {
        public UndergroundStorage() { }
    }
}
