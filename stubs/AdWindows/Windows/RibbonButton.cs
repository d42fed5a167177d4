// Stand-in for the host program's ribbon library: a ribbon button.
namespace Autodesk.Windows
{
    public class RibbonButton : RibbonCommandItem
    {
    }
}
