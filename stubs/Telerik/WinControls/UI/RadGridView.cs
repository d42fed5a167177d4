// Stand-in for Telerik's WinForms controls: the data grid control.
namespace Telerik.WinControls.UI
{
    public class RadGridView : RadControl
    {
    }
}
