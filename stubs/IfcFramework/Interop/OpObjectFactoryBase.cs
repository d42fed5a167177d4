// Stand-in for the IFC interop framework: a factory that turns drawing objects into exchange objects and back.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    public abstract class OpObjectFactoryBase
    {
        /// <summary>The classes the factory exports.</summary>
        public List<OpObjectType> ObjectTypes { get; } = new List<OpObjectType>();

        /// <summary>Class names left out of the exchange.</summary>
        public List<string> FilteredObjectTypes { get; } = new List<string>();

        public abstract OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, OpSpatialContainerBase container);

        public abstract OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, bool alwaysReturnObject, OpSpatialContainerBase container);

        public abstract OpObjectBase CreateObject(FwObjectBase fwObj);

        /// <summary>Puts the ids in the order the factory exports them; the base keeps them as they are.</summary>
        public virtual void Sort(ref ObjectIdCollection ids, TransactionManager tm)
        {
        }
    }
}
