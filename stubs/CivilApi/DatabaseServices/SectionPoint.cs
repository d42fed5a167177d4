// Stand-in for the civil layer: a point of a section (offset from the alignment and elevation).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class SectionPoint
    {
        public SectionPoint(double offset, double elevation)
        {
            Offset = offset;
            Elevation = elevation;
        }

        /// <summary>Offset from the alignment, positive to the right.</summary>
        public double Offset { get; }

        public double Elevation { get; }
    }
}
