// Stand-in for the host program's ribbon library: how a split button lists its buttons.
namespace Autodesk.Windows
{
    public enum RibbonSplitButtonListStyle
    {
        Icon = 0,
        Descriptive = 1,
        List = 2,
    }
}
