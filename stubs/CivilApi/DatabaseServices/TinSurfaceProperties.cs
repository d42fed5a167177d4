// Stand-in for the civil layer: the triangle statistics of a TIN surface.
namespace Autodesk.Civil.DatabaseServices
{
    public class TinSurfaceProperties
    {
        public int NumberOfTriangles { get; set; }

        public double MinimumTriangleArea { get; set; }

        public double MaximumTriangleArea { get; set; }

        public double MinimumTriangleLength { get; set; }

        public double MaximumTriangleLength { get; set; }
    }
}
