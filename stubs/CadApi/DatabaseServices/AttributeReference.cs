// Stand-in for the host CAD program's API: an attribute value held by a block reference.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class AttributeReference : DBText
    {
        public AttributeReference() { }

        public string Tag { get; set; } = string.Empty;
        public bool Invisible { get; set; }
        public bool IsConstant { get; set; }
        public bool LockPositionInBlock { get; set; }
        public bool IsMTextAttribute { get; set; }

        /// <summary>Takes tag, text, style and placement from a definition, placed through the reference's transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition attDef, Matrix3d blockTransform)
        {
            Tag = attDef.Tag;
            TextString = attDef.TextString;
            Height = attDef.Height;
            Rotation = attDef.Rotation;
            WidthFactor = attDef.WidthFactor;
            HorizontalMode = attDef.HorizontalMode;
            VerticalMode = attDef.VerticalMode;
            TextStyleId = attDef.TextStyleId;
            Invisible = attDef.Invisible;
            IsConstant = attDef.Constant;
            SetPropertiesFrom(attDef);
            Position = attDef.Position;
            AlignmentPoint = attDef.AlignmentPoint;
            TransformBy(blockTransform);
        }
    }
}
