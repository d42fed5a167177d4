// Stand-in for the host CAD program's API: a single-line text entity.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBText : Entity
    {
        public DBText() { }

        [DrawingField]
        private Point3d position;

        /// <summary>
        /// The start of the baseline. For text justified other than base-left the alignment point
        /// places the text, and the position follows from it, the text's width and height.
        /// </summary>
        public Point3d Position
        {
            get => IsBaseLeft ? position : AlignmentPoint - JustificationOffset();
            set
            {
                position = value;
                if (!IsBaseLeft)
                    AlignmentPoint = value + JustificationOffset();
            }
        }

        public Point3d AlignmentPoint { get; set; }

        private bool IsBaseLeft => HorizontalMode == TextHorizontalMode.TextLeft && VerticalMode == TextVerticalMode.TextBase
                                   || HorizontalMode == TextHorizontalMode.TextAlign || HorizontalMode == TextHorizontalMode.TextFit;

        /// <summary>From the baseline start to the justification point, along and across the text direction.</summary>
        private Vector3d JustificationOffset()
        {
            // The text's width is estimated as 0.6 of the height for each character, times the
            // width factor. AutoCAD instead measures the glyphs of the text style's font, so the
            // positions this stub derives for right, centre and middle justification are only
            // approximate.
            double w = (TextString?.Length ?? 0) * Height * 0.6 * WidthFactor;
            double along = HorizontalMode == TextHorizontalMode.TextRight ? w
                : HorizontalMode == TextHorizontalMode.TextCenter || HorizontalMode == TextHorizontalMode.TextMid ? w / 2 : 0;
            double up = HorizontalMode == TextHorizontalMode.TextMid ? Height / 2
                : VerticalMode == TextVerticalMode.TextTop ? Height
                : VerticalMode == TextVerticalMode.TextVerticalMid ? Height / 2
                : VerticalMode == TextVerticalMode.TextBottom ? -Height / 3 : 0;
            var dir = new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0);
            var perp = new Vector3d(-Math.Sin(Rotation), Math.Cos(Rotation), 0);
            return dir * along + perp * up;
        }
        public string TextString { get; set; } = string.Empty;
        public double Height { get; set; } = 0.2;
        public double Rotation { get; set; }
        public double WidthFactor { get; set; } = 1.0;
        public double Oblique { get; set; }
        public double Thickness { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public TextHorizontalMode HorizontalMode { get; set; } = TextHorizontalMode.TextLeft;
        public TextVerticalMode VerticalMode { get; set; } = TextVerticalMode.TextBase;
        public bool IsMirroredInX { get; set; }
        public bool IsMirroredInY { get; set; }
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.False;

        [DrawingField]
        private ObjectId textStyleId;

        public ObjectId TextStyleId
        {
            get => textStyleId.IsNull && database != null ? database.Textstyle : textStyleId;
            set => textStyleId = value;
        }

        public string TextStyleName => (TextStyleId.IsNull ? null : (database?.Find(TextStyleId.OldId) as SymbolTableRecord)?.Name) ?? string.Empty;

        /// <summary>The justification as one value: vertical mode × 3 + horizontal mode for the nine grid points, else the special modes.</summary>
        public AttachmentPoint Justify
        {
            get
            {
                if (HorizontalMode == TextHorizontalMode.TextAlign) return AttachmentPoint.BaseAlign;
                if (HorizontalMode == TextHorizontalMode.TextFit) return AttachmentPoint.BaseFit;
                if (HorizontalMode == TextHorizontalMode.TextMid) return AttachmentPoint.BaseMid;
                int h = (int)HorizontalMode;
                switch (VerticalMode)
                {
                    case TextVerticalMode.TextTop: return (AttachmentPoint)(1 + h);
                    case TextVerticalMode.TextVerticalMid: return (AttachmentPoint)(4 + h);
                    case TextVerticalMode.TextBottom: return (AttachmentPoint)(7 + h);
                    default: return h == 0 ? AttachmentPoint.BaseLeft : h == 1 ? AttachmentPoint.BaseCenter : AttachmentPoint.BaseRight;
                }
            }
            set
            {
                switch (value)
                {
                    case AttachmentPoint.BaseLeft: HorizontalMode = TextHorizontalMode.TextLeft; VerticalMode = TextVerticalMode.TextBase; return;
                    case AttachmentPoint.BaseCenter: HorizontalMode = TextHorizontalMode.TextCenter; VerticalMode = TextVerticalMode.TextBase; return;
                    case AttachmentPoint.BaseRight: HorizontalMode = TextHorizontalMode.TextRight; VerticalMode = TextVerticalMode.TextBase; return;
                    case AttachmentPoint.BaseAlign: HorizontalMode = TextHorizontalMode.TextAlign; VerticalMode = TextVerticalMode.TextBase; return;
                    case AttachmentPoint.BaseMid: HorizontalMode = TextHorizontalMode.TextMid; VerticalMode = TextVerticalMode.TextBase; return;
                    case AttachmentPoint.BaseFit: HorizontalMode = TextHorizontalMode.TextFit; VerticalMode = TextVerticalMode.TextBase; return;
                }
                int v = (int)value;
                if (v >= 1 && v <= 9)
                {
                    HorizontalMode = (TextHorizontalMode)((v - 1) % 3);
                    VerticalMode = v <= 3 ? TextVerticalMode.TextTop : v <= 6 ? TextVerticalMode.TextVerticalMid : TextVerticalMode.TextBottom;
                }
            }
        }

        /// <summary>Box of the text line: each character about 0.6 of the height wide, scaled by the width factor.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                // The extents use the same per-character width estimate rather than the font's
                // glyph outlines, and they always span the full text height above the position.
                double w = (TextString?.Length ?? 0) * Height * 0.6 * WidthFactor;
                var dir = new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0);
                var up = new Vector3d(-Math.Sin(Rotation), Math.Cos(Rotation), 0);
                var ext = new Extents3d(Position, Position);
                ext.AddPoint(Position + dir * w);
                ext.AddPoint(Position + up * Height);
                ext.AddPoint(Position + dir * w + up * Height);
                return ext;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            var dir = transform * new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0);
            var scale = dir.Length;
            position = position.TransformBy(transform);
            AlignmentPoint = AlignmentPoint.TransformBy(transform);
            Rotation = Math.Atan2(dir.Y, dir.X);
            Height *= scale;
        }
    }
}
