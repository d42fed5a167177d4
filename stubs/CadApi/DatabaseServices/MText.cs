// Stand-in for the host CAD program's API: a multiline text entity.
using System;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class MText : Entity
    {
        /// <summary>Width of an average character against the text height.</summary>
        private const double CharacterWidthFactor = 0.6;

        public MText() { }

        public Point3d Location { get; set; }
        public string Contents { get; set; } = string.Empty;
        public double TextHeight { get; set; } = 0.2;
        public double Rotation { get; set; }
        public AttachmentPoint Attachment { get; set; } = AttachmentPoint.TopLeft;

        /// <summary>Defined width and height of the text frame (0: as wide and high as the text).</summary>
        public double Width { get; set; }
        public double Height { get; set; }
        public double LineSpacingFactor { get; set; } = 1.0;
        public bool BackgroundFill { get; set; }
        public Colors.Color BackgroundFillColor { get; set; } = Colors.Color.FromColorIndex(Colors.ColorMethod.ByAci, 1);
        public double BackgroundScaleFactor { get; set; } = 1.5;
        public bool UseBackgroundColor { get; set; }
        public bool ShowBorders { get; set; }
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.False;
        public ColumnType ColumnType { get; set; } = ColumnType.NoColumns;
        public int ColumnCount { get; set; } = 1;
        public double ColumnWidth { get; set; }
        public double ColumnGutterWidth { get; set; }

        [DrawingField]
        private ObjectId textStyleId;

        public ObjectId TextStyleId
        {
            get => textStyleId.IsNull && database != null ? database.Textstyle : textStyleId;
            set => textStyleId = value;
        }

        public string TextStyleName => (TextStyleId.IsNull ? null : (TextStyleId.Database.Find(TextStyleId.OldId) as SymbolTableRecord)?.Name) ?? string.Empty;

        /// <summary>Distance between baselines: 5/3 of the text height times the spacing factor.</summary>
        public double LineSpaceDistance
        {
            get => TextHeight * 5.0 / 3.0 * LineSpacingFactor;
            set => LineSpacingFactor = TextHeight == 0 ? 1.0 : value / (TextHeight * 5.0 / 3.0);
        }

        /// <summary>The contents without formatting codes: paragraphs as line breaks, {\codes;} and braces dropped.</summary>
        public string Text
        {
            get
            {
                var s = System.Text.RegularExpressions.Regex.Replace(Contents ?? string.Empty, @"\\[A-OQ-Za-z][^;\\{}]*;", string.Empty);
                return s.Replace("\\P", "\r\n").Replace("{", string.Empty).Replace("}", string.Empty);
            }
        }

        /// <summary>The contents as a minimal rich-text document.</summary>
        public string ContentsRTF
        {
            get => "{\\rtf1\\ansi " + Text.Replace("\\", "\\\\").Replace("\r\n", "\\par ") + "}";
            set
            {
                // Paragraphs become \P, control words and groups are dropped, escaped characters kept.
                var s = value ?? string.Empty;
                s = s.Replace("\\par ", "\n").Replace("\\par", "\n");
                s = System.Text.RegularExpressions.Regex.Replace(s, @"\\[a-z]+-?\d* ?", string.Empty);
                s = s.Replace("{", string.Empty).Replace("}", string.Empty).Replace("\\\\", "\\");
                Contents = s.Trim().Replace("\n", "\\P");
            }
        }

        /// <summary>Moves the location; the direction of the text turns and its height scales with the transform.</summary>
        public override void TransformBy(Matrix3d transform)
        {
            var dir = transform * new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0);
            Location = Location.TransformBy(transform);
            Rotation = Math.Atan2(dir.Y, dir.X);
            TextHeight *= dir.Length;
            Width *= dir.Length;
        }

        /// <summary>The text frame hung from its location by the attachment point, turned by the rotation.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                double w = Width > 0 ? Width : ActualWidth, h = ActualHeight;
                int a = (int)Attachment;
                double left = a >= 1 && a <= 9 ? -((a - 1) % 3) * w / 2 : 0;
                double top = a >= 1 && a <= 9 ? ((a - 1) / 3) * h / 2 : 0;
                var x = new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0);
                var y = new Vector3d(-Math.Sin(Rotation), Math.Cos(Rotation), 0);
                var corner = Location + x * left + y * top;
                var ext = new Extents3d(corner, corner);
                ext.AddPoint(corner + x * w);
                ext.AddPoint(corner - y * h);
                ext.AddPoint(corner + x * w - y * h);
                return ext;
            }
        }

        /// <summary>Text lines, split at "\n" and at the "\P" paragraph code.</summary>
        private string[] Lines => (Contents ?? string.Empty).Replace("\\P", "\n").Split('\n');

        /// <summary>Width of the longest line, taking every character as an average one.</summary>
        public double ActualWidth => Lines.Max(l => l.Length) * TextHeight * CharacterWidthFactor;

        public double ActualHeight => Lines.Length * TextHeight * 5.0 / 3.0;
    }
}
