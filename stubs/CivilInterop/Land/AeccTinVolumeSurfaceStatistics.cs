// Stand-in for the civil layer's COM interop: the volumes of a TIN volume surface.
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccTinVolumeSurfaceStatistics
    {
        private readonly AeccTinVolumeSurface surface;

        public AeccTinVolumeSurfaceStatistics(AeccTinVolumeSurface surface)
        {
            this.surface = surface;
        }

        public double CutVolume
        {
            get
            {
                surface.VolumeSurface.GetVolumes(out double cut, out double fill);
                return cut;
            }
        }

        public double FillVolume
        {
            get
            {
                surface.VolumeSurface.GetVolumes(out double cut, out double fill);
                return fill;
            }
        }

        public double NetVolume => FillVolume - CutVolume;

        /// <summary>Net, cut and fill within the outline given as points (each an x, y, z array).</summary>
        public void BoundedVolumes(object Points, ref double NetVolume, ref double CutVolume, ref double FillVolume)
        {
            var outline = ((object[])Points).Select(p => (double[])p).Select(p => new Point2d(p[0], p[1])).ToList();
            surface.VolumeSurface.GetVolumesWithin(outline, out double cut, out double fill);
            CutVolume = cut;
            FillVolume = fill;
            NetVolume = fill - cut;
        }

        public AeccSurface BottomSurface => new AeccTinSurface(surface.VolumeSurface.BaseSurfaceId);

        public AeccSurface TopSurface => new AeccTinSurface(surface.VolumeSurface.ComparisonSurfaceId);
    }
}
