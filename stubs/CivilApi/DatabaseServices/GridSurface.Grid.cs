// Stand-in for the civil layer: a grid surface's grid (spacing and rotation) and its cells, each corner taking the surface's elevation.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class GridSurface
    {
        public double SpacingX { get; set; } = 1.0;

        public double SpacingY { get; set; } = 1.0;

        public double Orientation { get; set; }

        public GridSurfaceProperties GetGridProperties() => new GridSurfaceProperties { SpacingX = SpacingX, SpacingY = SpacingY, Orientation = Orientation };

        public GridSurfaceCellCollection Cells => new GridSurfaceCellCollection(GridCells(this, SpacingX, SpacingY, Orientation, FindElevationAtXY));

        /// <summary>The cells (hidden ones included or not: none is hidden here).</summary>
        public GridSurfaceCellCollection GetCells(bool includeHiddenCells) => Cells;

        /// <summary>The cells of a grid over the surface's extents, rotated by the orientation about the lower left corner.</summary>
        internal static List<GridSurfaceCell> GridCells(Surface surface, double spacingX, double spacingY, double orientation, Func<double, double, double> elevation)
        {
            var cells = new List<GridSurfaceCell>();
            var corners = surface.TriangleCorners;
            if (corners.Count == 0 || spacingX <= 0 || spacingY <= 0)
                return cells;
            double cos = Math.Cos(orientation), sin = Math.Sin(orientation);
            var origin = new Point2d(corners.Min(p => p.X), corners.Min(p => p.Y));
            // Extents in the grid's own axes.
            var local = corners.Select(p => new Point2d((p.X - origin.X) * cos + (p.Y - origin.Y) * sin, -(p.X - origin.X) * sin + (p.Y - origin.Y) * cos)).ToList();
            double minU = local.Min(p => p.X), maxU = local.Max(p => p.X), minV = local.Min(p => p.Y), maxV = local.Max(p => p.Y);
            GridSurfaceVertex Corner(double u, double v)
            {
                double x = origin.X + u * cos - v * sin, y = origin.Y + u * sin + v * cos;
                try { return new GridSurfaceVertex(new Point3d(x, y, elevation(x, y)), true); }
                catch (PointNotOnEntityException) { return new GridSurfaceVertex(new Point3d(x, y, double.NaN), false); }
            }
            for (double v = minV; v + spacingY <= maxV + 1e-9; v += spacingY)
                for (double u = minU; u + spacingX <= maxU + 1e-9; u += spacingX)
                    cells.Add(new GridSurfaceCell(Corner(u, v), Corner(u + spacingX, v), Corner(u, v + spacingY), Corner(u + spacingX, v + spacingY)));
            return cells;
        }
    }
}
