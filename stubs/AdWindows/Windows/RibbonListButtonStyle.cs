// Stand-in for the host program's ribbon library: how a list button opens its list.
namespace Autodesk.Private.Windows
{
    public enum RibbonListButtonStyle
    {
        SplitButton = 0,
        VerticalList = 1,
    }
}
