// Stand-in for Telerik's WinForms controls: the base of the Telerik controls.
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class RadControl : Control
    {
        public RadControl()
        {
            // The controls are often laid on tool strips with a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>Whether text is drawn with GDI+ (true) or GDI (false).</summary>
        public bool UseCompatibleTextRendering { get; set; }
    }
}
