// Stand-in for the host CAD program's API: an attribute definition in a block (tag, prompt, default text).
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AttributeDefinition : DBText
    {
        public AttributeDefinition() { }

        public AttributeDefinition(Point3d position, string text, string tag, string prompt, ObjectId style)
        {
            Position = position;
            TextString = text;
            Tag = tag;
            Prompt = prompt;
            TextStyleId = style;
        }

        public string Tag { get; set; } = string.Empty;
        public string Prompt { get; set; } = string.Empty;
        public bool Constant { get; set; }
        public bool Invisible { get; set; }
        public bool Verifiable { get; set; }
        public bool Preset { get; set; }
    }
}
