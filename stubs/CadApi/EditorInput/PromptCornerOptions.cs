// Stand-in for the host CAD program's API: options of the opposite-corner prompt of a window.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptCornerOptions : PromptPointOptions
    {
        public PromptCornerOptions(string message, Point3d basePoint) : base(message)
        {
            BasePoint = basePoint;
            UseBasePoint = true;
        }

        public bool UseDashedLine2 { get; set; }
    }
}
