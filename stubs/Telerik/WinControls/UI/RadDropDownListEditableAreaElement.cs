// Stand-in for Telerik's WinForms controls: the closed drop-down's face, showing the text and an image.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDropDownListEditableAreaElement
    {
        private readonly RadDropDownList owner;
        private Image image;

        internal RadDropDownListEditableAreaElement(RadDropDownList owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                owner.RefreshList();
            }
        }

        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.ImageBeforeText;

        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleLeft;

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public ImageLayout ImageLayout { get; set; } = ImageLayout.None;
    }
}
