// Stand-in for the civil layer: a surface a corridor builds from its codes.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorSurface
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>The TIN surface of the drawing that holds the corridor surface.</summary>
        public ObjectId SurfaceId { get; set; }
    }
}
