// Stand-in for the IFC interop framework: the go-between of one drawing object and its exchange object.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    public abstract class OpObjectBase
    {
        /// <summary>For export: the drawing object and the transformation into the exchange's coordinates.</summary>
        protected OpObjectBase(ObjectId id, Matrix3d transformation)
        {
            ObjectId = id;
            Transformation = transformation;
        }

        /// <summary>For import: the exchange object read from a file.</summary>
        protected OpObjectBase(FwObjectBase fwObject)
        {
            FwObject = fwObject;
            Transformation = Matrix3d.Identity;
        }

        public ObjectId ObjectId { get; protected set; }

        public Matrix3d Transformation { get; }

        public FwObjectBase FwObject { get; protected set; }

        /// <summary>Makes the exchange object of the drawing object (export).</summary>
        public abstract FwObjectBase Export(TransactionManager tm);

        /// <summary>Makes the drawing object of the exchange object in the database (import).</summary>
        public abstract ObjectId Import(Database db);
    }
}
