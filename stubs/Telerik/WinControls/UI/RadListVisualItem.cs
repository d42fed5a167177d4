// Stand-in for Telerik's WinForms controls: how one list item is drawn.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadListVisualItem
    {
        public RadListVisualItem(RadListDataItem data)
        {
            Data = data;
        }

        public RadListDataItem Data { get; }

        public ImageLayout ImageLayout { get; set; } = ImageLayout.None;
    }
}
