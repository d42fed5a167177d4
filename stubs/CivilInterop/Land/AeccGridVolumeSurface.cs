// Stand-in for the civil layer's COM interop: a grid volume surface (comparison minus base on a grid), with its cells.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccGridVolumeSurface : AeccSurface
    {
        public AeccGridVolumeSurface(ObjectId id) : base(id) { }

        internal GridVolumeSurface VolumeSurface => (GridVolumeSurface)Read();

        public override AeccSurfaceType Type => AeccSurfaceType.aecckGridVolumeSurface;

        public override double FindElevationAtXY(double X, double Y) => VolumeSurface.FindElevationAtXY(X, Y);

        /// <summary>
        /// The grid cells over the base surface, 12 doubles a cell: the x, y, z of its bottom-left,
        /// bottom-right, top-left and top-right corners, z being the elevation difference. Only cells
        /// whose four corners lie on both surfaces are given.
        /// </summary>
        public object OutputCells
        {
            get
            {
                var volume = VolumeSurface;
                var baseSurface = (Surface)volume.BaseSurfaceId.GetObject(OpenMode.ForRead);
                var corners = baseSurface.TriangleCorners;
                var values = new List<double>();
                if (corners.Count == 0 || volume.GridSpacingX <= 0 || volume.GridSpacingY <= 0)
                    return values.ToArray();
                double minX = corners.Min(p => p.X), maxX = corners.Max(p => p.X);
                double minY = corners.Min(p => p.Y), maxY = corners.Max(p => p.Y);
                double dx = volume.GridSpacingX, dy = volume.GridSpacingY;
                for (double y = minY; y + dy <= maxY + 1e-9; y += dy)
                {
                    for (double x = minX; x + dx <= maxX + 1e-9; x += dx)
                    {
                        var cell = new[] { (x, y), (x + dx, y), (x, y + dy), (x + dx, y + dy) };
                        var z = new double[4];
                        bool inside = true;
                        for (int i = 0; i < 4 && inside; i++)
                        {
                            try { z[i] = volume.FindElevationAtXY(cell[i].Item1, cell[i].Item2); }
                            catch (Autodesk.Civil.PointNotOnEntityException) { inside = false; }
                        }
                        if (!inside)
                            continue;
                        for (int i = 0; i < 4; i++)
                        {
                            values.Add(cell[i].Item1);
                            values.Add(cell[i].Item2);
                            values.Add(z[i]);
                        }
                    }
                }
                return values.ToArray();
            }
        }
    }
}
