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

        /// <summary>Volumes are measured whenever they are read, so nothing is pending.</summary>
        public void Rebuild() { }
    }
}
