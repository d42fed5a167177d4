// Stand-in for the host CAD program's COM interop: a single-line text, wrapping the drawing text.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadText : AcadEntity
    {
        public AcadText(ObjectId id) : base(id) { }

        private DBText Text => (DBText)Read();

        public string TextString
        {
            get => Text.TextString;
            set => ((DBText)Write()).TextString = value;
        }

        public double Height
        {
            get => Text.Height;
            set => ((DBText)Write()).Height = value;
        }

        public double Rotation
        {
            get => Text.Rotation;
            set => ((DBText)Write()).Rotation = value;
        }

        public object InsertionPoint
        {
            get => ComPoint.ToArray(Text.Position);
            set => ((DBText)Write()).Position = ComPoint.From(value);
        }

        public object TextAlignmentPoint
        {
            get => ComPoint.ToArray(Text.AlignmentPoint);
            set => ((DBText)Write()).AlignmentPoint = ComPoint.From(value);
        }

        public string StyleName
        {
            get => Text.TextStyleName;
            set
            {
                var text = (DBText)Write();
                var styles = (TextStyleTable)text.Database.TextStyleTableId.GetObject(OpenMode.ForRead);
                if (styles.Has(value))
                    text.TextStyleId = styles[value];
            }
        }

        /// <summary>The justification: horizontal mode from the column, vertical from the row of the name.</summary>
        public AcAlignment Alignment
        {
            // This reads back the last value set through this wrapper, not the text's modes. A new
            // wrapper of the same text therefore reports left alignment whatever it is drawn with,
            // while the host reads the text itself.
            get => alignment;
            set
            {
                alignment = value;
                var text = (DBText)Write();
                // A value with no case below is stored but leaves both modes as they were, whereas
                // the host applies every alignment it defines.
                switch (value)
                {
                    case AcAlignment.acAlignmentLeft: text.HorizontalMode = TextHorizontalMode.TextLeft; text.VerticalMode = TextVerticalMode.TextBase; break;
                    case AcAlignment.acAlignmentCenter: text.HorizontalMode = TextHorizontalMode.TextCenter; text.VerticalMode = TextVerticalMode.TextBase; break;
                    case AcAlignment.acAlignmentRight: text.HorizontalMode = TextHorizontalMode.TextRight; text.VerticalMode = TextVerticalMode.TextBase; break;
                    case AcAlignment.acAlignmentMiddle: text.HorizontalMode = TextHorizontalMode.TextMid; text.VerticalMode = TextVerticalMode.TextBase; break;
                    case AcAlignment.acAlignmentTopLeft: text.HorizontalMode = TextHorizontalMode.TextLeft; text.VerticalMode = TextVerticalMode.TextTop; break;
                    case AcAlignment.acAlignmentTopCenter: text.HorizontalMode = TextHorizontalMode.TextCenter; text.VerticalMode = TextVerticalMode.TextTop; break;
                    case AcAlignment.acAlignmentTopRight: text.HorizontalMode = TextHorizontalMode.TextRight; text.VerticalMode = TextVerticalMode.TextTop; break;
                    case AcAlignment.acAlignmentMiddleLeft: text.HorizontalMode = TextHorizontalMode.TextLeft; text.VerticalMode = TextVerticalMode.TextVerticalMid; break;
                    case AcAlignment.acAlignmentMiddleCenter: text.HorizontalMode = TextHorizontalMode.TextCenter; text.VerticalMode = TextVerticalMode.TextVerticalMid; break;
                    case AcAlignment.acAlignmentMiddleRight: text.HorizontalMode = TextHorizontalMode.TextRight; text.VerticalMode = TextVerticalMode.TextVerticalMid; break;
                    case AcAlignment.acAlignmentBottomLeft: text.HorizontalMode = TextHorizontalMode.TextLeft; text.VerticalMode = TextVerticalMode.TextBottom; break;
                    case AcAlignment.acAlignmentBottomCenter: text.HorizontalMode = TextHorizontalMode.TextCenter; text.VerticalMode = TextVerticalMode.TextBottom; break;
                    case AcAlignment.acAlignmentBottomRight: text.HorizontalMode = TextHorizontalMode.TextRight; text.VerticalMode = TextVerticalMode.TextBottom; break;
                }
            }
        }

        private AcAlignment alignment = AcAlignment.acAlignmentLeft;
    }
}
