// Stand-in for the civil layer: a design speed from a station on.
namespace Autodesk.Civil.DatabaseServices
{
    public class DesignSpeed
    {
        public double Station { get; set; }
        public double Value { get; set; }
        public int SpeedNumber { get; set; }
        public string Comment { get; set; } = string.Empty;
    }
}
