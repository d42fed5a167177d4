/*
 * Observable list of loop link items, so bound views follow each change.
 */
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    internal class LoopLinkCollection : ObservableCollection<LoopLinkItem>
    {
    }
}
