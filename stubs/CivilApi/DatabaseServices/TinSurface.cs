// Stand-in for the civil layer: a triangulated (TIN) surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class TinSurface : Surface
    {
        public TinSurface() { }

        /// <summary>Creates an empty TIN surface with the name in the model space of the drawing.</summary>
        public static ObjectId Create(Database database, string surfaceName)
        {
            return AddToModelSpace(database, new TinSurface { Name = surfaceName });
        }
    }
}
