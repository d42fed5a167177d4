// Stand-in for the civil layer: the counts and extents of a surface.
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Plain settable counts, extents and elevations of a surface; nothing here computes them.
    /// </summary>
    public class GeneralSurfaceProperties
    {
        public int NumberOfPoints { get; set; }
        public int NumberOfTriangles { get; set; }
        public double MinimumCoordinateX { get; set; }
        public double MinimumCoordinateY { get; set; }
        public double MinimumElevation { get; set; }
        public double MaximumCoordinateX { get; set; }
        public double MaximumCoordinateY { get; set; }
        public double MaximumElevation { get; set; }

        public double MeanElevation { get; set; }

        public int RevisionNumber { get; set; }
    }
}
