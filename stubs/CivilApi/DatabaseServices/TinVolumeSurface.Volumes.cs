// Stand-in for the civil layer: a TIN volume surface's cut and fill factors and its volume properties.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinVolumeSurface
    {
        public double CutFactor { get; set; } = 1.0;

        public double FillFactor { get; set; } = 1.0;

        public VolumeSurfaceProperties GetVolumeProperties()
        {
            GetVolumes(out double cut, out double fill);
            return new VolumeSurfaceProperties(BaseSurfaceId, ComparisonSurfaceId, cut, fill, CutFactor, FillFactor);
        }
    }
}
