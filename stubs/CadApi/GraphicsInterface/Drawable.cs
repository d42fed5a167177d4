// Stand-in for the host CAD program's API: anything the host can draw (base of database objects).
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class Drawable : RXObject
    {
        protected Drawable() { }

        public virtual ObjectId Id => ObjectId.Null;

        public virtual bool IsPersistent => false;

        /// <summary>The extents of what is drawn, or null where there are none.</summary>
        public virtual Extents3d? Bounds => null;
    }
}
