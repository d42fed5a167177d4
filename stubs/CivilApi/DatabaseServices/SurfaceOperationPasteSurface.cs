// Stand-in for the civil layer: the definition step that pastes another surface into a TIN surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceOperationPasteSurface : SurfaceOperation
    {
        internal SurfaceOperationPasteSurface(ObjectId surfaceId)
        {
            SurfaceId = surfaceId;
        }

        /// <summary>The surface pasted in.</summary>
        public ObjectId SurfaceId { get; }
    }
}
