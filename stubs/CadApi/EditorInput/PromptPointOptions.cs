// Stand-in for the host CAD program's API: options of a point prompt ("x,y" or "x,y,z"; "@dx,dy" from the base point).
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptPointOptions : PromptEditorOptions
    {
        public PromptPointOptions(string message) : base(message) { }

        public PromptPointOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
        public bool LimitsChecked { get; set; }
    }
}
