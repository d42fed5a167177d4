// Stand-in for the host program's ribbon library: the items of a panel or split button.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonItemCollection : Collection<RibbonItem>
    {
    }
}
