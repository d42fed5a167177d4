// Stand-in for the civil layer: a grid volume surface, the difference between a comparison and a base surface on a grid.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class GridVolumeSurface : Surface
    {
        public GridVolumeSurface() { }

        public ObjectId BaseSurfaceId { get; set; }

        public ObjectId ComparisonSurfaceId { get; set; }

        /// <summary>Spacing of the grid along x and y, in drawing units.</summary>
        public double GridSpacingX { get; set; } = 1.0;

        public double GridSpacingY { get; set; } = 1.0;

        /// <summary>Creates the volume surface between two surfaces in the model space of the drawing.</summary>
        public static ObjectId Create(Database database, string surfaceName, ObjectId baseSurfaceId, ObjectId comparisonSurfaceId, double spacingX, double spacingY)
        {
            return AddToModelSpace(database, new GridVolumeSurface { Name = surfaceName, BaseSurfaceId = baseSurfaceId, ComparisonSurfaceId = comparisonSurfaceId, GridSpacingX = spacingX, GridSpacingY = spacingY });
        }

        public double CutFactor { get; set; } = 1.0;

        public double FillFactor { get; set; } = 1.0;

        public double Orientation { get; set; }

        public GridSurfaceProperties GetGridProperties() => new GridSurfaceProperties { SpacingX = GridSpacingX, SpacingY = GridSpacingY, Orientation = Orientation };

        /// <summary>
        /// Cut (comparison below base) and fill (above), as positive volumes: each grid cell whose
        /// corners lie on both surfaces counts its area times the mean of its corner differences.
        /// </summary>
        public VolumeSurfaceProperties GetVolumeProperties()
        {
            double cut = 0, fill = 0;
            var baseSurface = (Surface)BaseSurfaceId.GetObject(OpenMode.ForRead);
            foreach (var cell in GridSurface.GridCells(baseSurface, GridSpacingX, GridSpacingY, Orientation, FindElevationAtXY))
            {
                if (!cell.IsValid)
                    continue;
                double mean = (cell.BottomLeftVertex.Location.Z + cell.BottomRightVertex.Location.Z + cell.TopLeftVertex.Location.Z + cell.TopRightVertex.Location.Z) / 4;
                double volume = mean * GridSpacingX * GridSpacingY;
                if (volume > 0)
                    fill += volume;
                else
                    cut -= volume;
            }
            return new VolumeSurfaceProperties(BaseSurfaceId, ComparisonSurfaceId, cut, fill, CutFactor, FillFactor);
        }

        /// <summary>The elevation difference (comparison minus base) at a point.</summary>
        public new double FindElevationAtXY(double x, double y)
        {
            var b = (Surface)BaseSurfaceId.GetObject(OpenMode.ForRead);
            var c = (Surface)ComparisonSurfaceId.GetObject(OpenMode.ForRead);
            return c.FindElevationAtXY(x, y) - b.FindElevationAtXY(x, y);
        }
    }
}
