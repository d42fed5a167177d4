// Stand-in for the civil layer: the definition steps of a TIN surface that come from corridors and pasted surfaces.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurface
    {
        /// <summary>The corridors the surface is built from, in the order they were added.</summary>
        [DrawingField]
        private List<ObjectId> corridorSourceIds = new List<ObjectId>();

        /// <summary>The surfaces pasted into this one, in the order they were pasted.</summary>
        [DrawingField]
        private List<ObjectId> pastedSurfaceIds = new List<ObjectId>();

        /// <summary>The corridor steps first, then the pasted surfaces (a drawing file keeps both lists).</summary>
        public SurfaceOperationCollection Operations
            => new SurfaceOperationCollection(corridorSourceIds.Select(id => (SurfaceOperation)new SurfaceOperationCreatedFromCorridor(id))
                .Concat(pastedSurfaceIds.Select(id => new SurfaceOperationPasteSurface(id))));
    }
}
