// Stand-in for the civil layer: a surface's origin, whether its data reference is stale, and raising the whole surface.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface
    {
        public SurfaceOriginationType OriginationType { get; set; } = SurfaceOriginationType.Normal;

        /// <summary>True for a data-reference surface whose source drawing is gone.</summary>
        public bool IsReferenceStale => IsReferenceObject && !IsReferencedSourceExisting;

        /// <summary>Moves every point of the surface up by the value (down for a negative one).</summary>
        public void RaiseSurface(double value)
        {
            AssertWriteEnabled();
            for (int i = 0; i < corners.Count; i++)
                corners[i] = new Point3d(corners[i].X, corners[i].Y, corners[i].Z + value);
        }
    }
}
