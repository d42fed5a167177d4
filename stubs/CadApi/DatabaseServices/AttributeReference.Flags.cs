// Stand-in for the host CAD program's API: an attribute's preset and verify flags, and its text as an MText for multi-line attributes.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class AttributeReference
    {
        public bool IsPreset { get; set; }

        public bool IsVerifiable { get; set; }

        /// <summary>The attribute's text as an MText (placed, sized and styled as the attribute).</summary>
        public MText MTextAttribute
        {
            get => new MText { Contents = TextString, Location = Position, TextHeight = Height, Rotation = Rotation, TextStyleId = TextStyleId, Layer = Layer };
            set
            {
                if (value == null)
                    return;
                TextString = value.Text;
                IsMTextAttribute = true;
            }
        }
    }
}
