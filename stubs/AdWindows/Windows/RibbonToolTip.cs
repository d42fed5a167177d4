// Stand-in for the host program's ribbon library: the tooltip of a ribbon item.
namespace Autodesk.Windows
{
    public class RibbonToolTip
    {
        public string Title { get; set; } = string.Empty;
        public object Content { get; set; }
        public bool IsHelpEnabled { get; set; }
        public string Command { get; set; } = string.Empty;
        public string HelpTopic { get; set; } = string.Empty;
    }
}
