// Stand-in for the civil layer: the definition step that builds a TIN surface from a corridor.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceOperationCreatedFromCorridor : SurfaceOperation
    {
        internal SurfaceOperationCreatedFromCorridor(ObjectId corridorId)
        {
            CorridorId = corridorId;
        }

        public ObjectId CorridorId { get; }
    }
}
