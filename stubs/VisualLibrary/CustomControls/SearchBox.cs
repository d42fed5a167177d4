// Stand-in for the utility-design control library: a search text box.
using System.Windows.Controls;

namespace Autodesk.UtilityDesign.VisualLibrary.CustomControls
{
    public class SearchBox : TextBox
    {
    }
}
