// Stand-in for the host program's ribbon library: the size of a ribbon item.
namespace Autodesk.Windows
{
    public enum RibbonItemSize
    {
        Standard = 0,
        Large = 1,
    }
}
