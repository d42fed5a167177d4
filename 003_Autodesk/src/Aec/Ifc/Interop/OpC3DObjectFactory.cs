/*
 * Turns drawing objects into interop wrappers, and only alignments are recognised. A single shared
 * factory instance registers the alignment class with its icon and display-name callbacks, plus a
 * list of filtered alignment label class names. CreateObject compares the object's runtime class
 * name against "AeccDbAlignment" and wraps matches in OpAlignment, either from a drawing id or
 * from a framework alignment. Sort regroups an id collection by the same class check.
 */
namespace Autodesk.Aec.Ifc.Interop
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.Civil.DatabaseServices;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;

    public class OpC3DObjectFactory : OpObjectFactoryBase
    {
        /// <summary>
        /// Private so that only the static m_instance initializer builds the factory, and
        /// Initialize runs exactly once.
        /// </summary>
        private OpC3DObjectFactory()
        {
            this.Initialize();
        }

        public static OpC3DObjectFactory GetInstance()
        {
            return m_instance;
        }

        /// <summary>
        /// The rxClass argument is ignored; the parameter exists only to match the MyGetIcon
        /// delegate used in Initialize.
        /// </summary>
        public static Icon getIconForAlignment(RXClass rxClass)
        {
            return Interop.Properties.Resources.AlignmentIcon;
        }
        public static string getDisplayNameForAlignment(RXClass rxClass)
        {
            return Interop.Properties.Resources.AECC_IFC_ALIGNMENT;
        }

        private void Initialize()
        {
            // Clearing first leaves exactly one registered type and these five filtered names,
            // whatever the base class held before.
            base.ObjectTypes.Clear();
            base.ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(Alignment)), new MyGetIcon(OpC3DObjectFactory.getIconForAlignment), new MyGetDisplayName(OpC3DObjectFactory.getDisplayNameForAlignment)));
            base.FilteredObjectTypes.Clear();
            base.FilteredObjectTypes.Add("AeccDbAlignmentGeomPointLabeling");
            base.FilteredObjectTypes.Add("AeccDbAlignmentStaEquLabeling");
            base.FilteredObjectTypes.Add("AeccDbAlignmentDesignSpeedLabeling");
            base.FilteredObjectTypes.Add("AeccDbAlignmentMinorStationLabeling");
            base.FilteredObjectTypes.Add("AeccDbAlignmentStationLabeling");
        }

        public override OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, OpSpatialContainerBase container)
        {
            // Forwards with alwaysReturnObject false; the overload it calls never reads that flag.
            return this.CreateObject(id, transformation, tm, false, container);
        }

        private AC3DObjectTypeEnum GetObjectType(ObjectId id)
        {
            // Matches on the class name string, so any other class, including the filtered label
            // classes, maps to Unknown.
            RXClass rXClass = id.ObjectClass;
            AC3DObjectTypeEnum objectType = AC3DObjectTypeEnum.kC3DObjTypeEnum_Unknown;
            string name = rXClass.Name;
            if (name == "AeccDbAlignment")
            {
                objectType = AC3DObjectTypeEnum.kC3DObjTypeEnum_Alignment;
            }
            return objectType;
        }

        public override OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, bool alwaysReturnObject, OpSpatialContainerBase container)
        {
            OpObjectBase opObject = null;
            string name = id.ObjectClass.Name;
            // Only the exact name AeccDbAlignment yields a wrapper; every other class returns
            // null, and tm and container are not used.
            if (name == "AeccDbAlignment")
            {
                opObject = new OpAlignment(id, transformation);
            }
            return opObject;
        }

        private OpObjectBase InstantiateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, OpSpatialContainerBase container)
        {
            if (!OpUtils.IsValidObjectId(id))
            {
                return null;
            }
            DBObject dbObject = tm.GetObject(id, OpenMode.ForRead, false);
            OpObjectBase opObject = null;
            string name = dbObject.GetRXClass().Name;
            if (name == "AeccDbAlignment")
            {
                opObject = new OpAlignment(id, transformation);
            }
            return null;
        }

        public override OpObjectBase CreateObject(Autodesk.Aec.Ifc.FrameWork.FwObjectBase fwObj)
        {
            // After the is check, the as cast cannot yield null.
            if (fwObj is Autodesk.Aec.Ifc.FrameWork.FwAlignment)
            {
                return new OpAlignment(fwObj as Autodesk.Aec.Ifc.FrameWork.FwAlignment);
            }
            return null;
        }

        public override void Sort(ref ObjectIdCollection ids, TransactionManager tm)
        {
            // Builds one bucket per enum value, fills them in input order, then writes them back
            // bucket by bucket. For example, [alignment A1, other X, alignment A2] becomes X then
            // A1, A2 if Unknown is 0, and the order within each group is kept.
            IList<ObjectIdCollection> list = new List<ObjectIdCollection>();
            int typeCount = 2;
            for (int i = 0; i < typeCount; i++)
            {
                list.Add(new ObjectIdCollection());
            }
            foreach (ObjectId id in ids)
            {
                // The enum value is used directly as a list index, so every value GetObjectType
                // returns must be below typeCount.
                int objectType = (int) this.GetObjectType(id);
                list[objectType].Add(id);
            }
            // The collection is emptied in place through the ref parameter, so the caller's
            // collection holds the sorted ids afterwards.
            ids.Clear();
            for (int j = 0; j < typeCount; j++)
            {
                foreach (ObjectId sortedId in list[j])
                {
                    ids.Add(sortedId);
                }
            }
        }

        /// <summary>
        /// Built during static initialization, before any GetInstance call can return it.
        /// </summary>
        private static OpC3DObjectFactory m_instance = new OpC3DObjectFactory();
    }
}
