// Stand-in for the civil layer: the areas, elevations and slopes of a terrain surface.
namespace Autodesk.Civil.DatabaseServices
{
    public class TerrainSurfaceProperties
    {
        public int NumberOfPoints { get; set; }

        public double SurfaceArea2D { get; set; }

        public double SurfaceArea3D { get; set; }

        public double MinimumElevation { get; set; }

        public double MaximumElevation { get; set; }

        public double MeanElevation { get; set; }

        public double MinimumGradeOrSlope { get; set; }

        public double MaximumGradeOrSlope { get; set; }

        public double MeanGradeOrSlope { get; set; }
    }
}
