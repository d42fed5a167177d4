// Stand-in for the host program's ribbon library: a split button holding a list of buttons.
namespace Autodesk.Windows
{
    public class RibbonSplitButton : RibbonButton
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public RibbonItem Current { get; set; }
        public RibbonSplitButtonListStyle ListStyle { get; set; }
        public Autodesk.Private.Windows.RibbonListButtonStyle ListButtonStyle { get; set; }
        public bool IsSynchronizedWithCurrentItem { get; set; } = true;
    }
}
