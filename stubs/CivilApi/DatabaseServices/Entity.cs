// Stand-in for the civil layer: the base of the civil drawing objects (name, description, style; a curve for those laid out along one).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class Entity : Autodesk.AutoCAD.DatabaseServices.Curve
    {
        protected Entity() { }

        /// <summary>The point at a parameter, for the objects laid out along a curve; others have none.</summary>
        public override Autodesk.AutoCAD.Geometry.Point3d GetPointAtParameter(double value)
            => throw new System.InvalidOperationException("The object is not laid out along a curve.");

        public virtual string Name { get; set; } = string.Empty;

        public virtual string Description { get; set; } = string.Empty;

        public virtual ObjectId StyleId { get; set; }

        /// <summary>The name of the style the object is drawn with.</summary>
        public virtual string StyleName { get; set; } = "Standard";

        /// <summary>True for an object that is a data reference to an object of another drawing.</summary>
        public bool IsReferenceObject => ReferenceInfo != null;

        public bool IsReferenceSubObject => false;

        public bool IsReferenceValid => ReferenceInfo != null;

        public bool IsReferencedSourceExisting => ReferenceInfo != null && System.IO.File.Exists(ReferenceInfo.SourceDrawing);

        /// <summary>Marks the object's graphics as changed (the stand-in draws none: nothing to redo).</summary>
        public void RecordGraphicsModified(bool setModified) { }

        /// <summary>True while another object is built from this one.</summary>
        public bool IsUsed { get; set; }

        /// <summary>The data reference the object was made from, if any.</summary>
        public Autodesk.Civil.DataShortcuts.DataShortcutKey ReferenceInfo { get; set; }

        public Autodesk.Civil.DataShortcuts.DataShortcutKey GetReferenceInfo() => ReferenceInfo;
    }
}
