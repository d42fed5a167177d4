// Stand-in for the civil layer's COM interop: a TIN volume surface (comparison minus base).
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccTinVolumeSurface : AeccSurface
    {
        public AeccTinVolumeSurface(ObjectId id) : base(id) { }

        internal TinVolumeSurface VolumeSurface => (TinVolumeSurface)Read();

        public override AeccSurfaceType Type => AeccSurfaceType.aecckTinVolumeSurface;

        public override double FindElevationAtXY(double X, double Y) => VolumeSurface.FindElevationAtXY(X, Y);

        public AeccTinVolumeSurfaceStatistics Statistics => new AeccTinVolumeSurfaceStatistics(this);

        public AeccSurfaceBoundaries Boundaries => new AeccSurfaceBoundaries(this);

        /// <summary>The base surface's triangles, 9 doubles a triangle (x, y, z of its corners), z being the elevation difference; triangles off the comparison surface are left out.</summary>
        public object OutputTriangles
        {
            get
            {
                var volume = VolumeSurface;
                var corners = ((Autodesk.Civil.DatabaseServices.Surface)volume.BaseSurfaceId.GetObject(OpenMode.ForRead)).TriangleCorners;
                var values = new System.Collections.Generic.List<double>();
                for (int i = 0; i + 2 < corners.Count; i += 3)
                {
                    var z = new double[3];
                    bool inside = true;
                    for (int k = 0; k < 3 && inside; k++)
                    {
                        try { z[k] = volume.FindElevationAtXY(corners[i + k].X, corners[i + k].Y); }
                        catch (Autodesk.Civil.PointNotOnEntityException) { inside = false; }
                    }
                    if (!inside)
                        continue;
                    for (int k = 0; k < 3; k++)
                    {
                        values.Add(corners[i + k].X);
                        values.Add(corners[i + k].Y);
                        values.Add(z[k]);
                    }
                }
                return values.ToArray();
            }
        }

        /// <summary>Volumes are measured whenever they are read, so nothing is pending.</summary>
        public void Rebuild() { }
    }
}
