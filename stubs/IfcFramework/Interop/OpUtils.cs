// Stand-in for the IFC interop framework: helpers for drawing object ids.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    public static class OpUtils
    {
        /// <summary>An id that names a live object of a database.</summary>
        public static bool IsValidObjectId(ObjectId id)
        {
            return !id.IsNull && id.IsValid && !id.IsErased;
        }
    }
}
