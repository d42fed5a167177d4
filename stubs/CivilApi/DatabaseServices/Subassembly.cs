// Stand-in for the civil layer: a subassembly of an assembly, with its points, links and shapes.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>Point offsets and elevations are relative to the subassembly's origin; the origin sits at OffsetToAssembly (offset, elevation).</summary>
    public partial class Subassembly : Entity
    {
        public Subassembly() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        public ObjectId AssemblyId { get; set; }

        public bool HasParentAssembly => !AssemblyId.IsNull;

        /// <summary>The subassembly this one hooks to; null where it hooks to the assembly.</summary>
        public ObjectId SubassemblyHookTo { get; set; }

        public string CodeSetStyleName { get; set; } = "All Codes";

        public bool IsDynamic { get; set; }

        public bool UseEmbeddedProject { get; set; }

        public bool DefaultLoopInLayoutMode { get; set; }

        public double DefaultLoopOffsetInLayoutMode { get; set; }

        public bool AttachedToOffsetAssembly { get; set; }

        public Vector2d OffsetToAssembly { get; set; }

        public Vector2d OffsetToParentAssembly => OffsetToAssembly;

        public SubassemblyGenerator GeometryGenerator { get; set; } = new SubassemblyGenerator();

        public List<Point> Points { get; set; } = new List<Point>();

        public List<Link> Links { get; set; } = new List<Link>();

        public List<Shape> Shapes { get; set; } = new List<Shape>();

        // The parameters, kept with the subassembly in the drawing.
        [DrawingField]
        private List<ParamBool> paramsBool = new List<ParamBool>();
        [DrawingField]
        private List<ParamDouble> paramsDouble = new List<ParamDouble>();
        [DrawingField]
        private List<ParamLong> paramsLong = new List<ParamLong>();
        [DrawingField]
        private List<ParamString> paramsString = new List<ParamString>();

        public SubassemblyParamCollection<ParamBool> ParamsBool => new SubassemblyParamCollection<ParamBool>(paramsBool, p => p.Key);

        public SubassemblyParamCollection<ParamDouble> ParamsDouble => new SubassemblyParamCollection<ParamDouble>(paramsDouble, p => p.Key);

        public SubassemblyParamCollection<ParamLong> ParamsLong => new SubassemblyParamCollection<ParamLong>(paramsLong, p => p.Key);

        public SubassemblyParamCollection<ParamString> ParamsString => new SubassemblyParamCollection<ParamString>(paramsString, p => p.Key);

        /// <summary>Creates a subassembly with the name in the model space of the document's drawing.</summary>
        public static ObjectId Create(CivilDocument document, string subassemblyName)
        {
            return DrawingObjects.AddToModelSpace(document.Database, new Subassembly { Name = subassemblyName });
        }
    }
}
