// Stand-in for the host CAD program's COM interop: the COM wrapper for a drawing object, by its kind.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    public static class ComObjects
    {
        /// <summary>The wrapper for a drawing object; null for one not in a drawing.</summary>
        public static object Wrap(DBObject obj)
        {
            if (obj == null || obj.ObjectId.IsNull)
                return null;
            switch (obj)
            {
                case DBText _: return new AcadText(obj.ObjectId);
                case Polyline _: return new AcadLWPolyline(obj.ObjectId);
                case AlignedDimension _: return new AcadDimAligned(obj.ObjectId);
                case Table _: return new AcadTable(obj.ObjectId);
                case Entity _: return new AcadEntity(obj.ObjectId);
                default: return new AcadObject(obj.ObjectId);
            }
        }
    }
}
