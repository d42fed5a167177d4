// Stand-in for the civil layer: a section cut through a corridor at a station.
namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorSection : Entity
    {
        public CorridorSection() { }

        public double Station { get; set; }
    }
}
