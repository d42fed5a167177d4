// Stand-in for Telerik's WinForms controls: a list's scroll bar, sized as the system's.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadScrollBarElement
    {
        public Size Size => new Size(SystemInformation.VerticalScrollBarWidth, SystemInformation.VerticalScrollBarArrowHeight);
    }
}
