// Stand-in for the host program's ribbon integration: the contextual tabs just shown.
using System;
using System.Collections.Generic;
using Autodesk.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    public class ContextualTabEventArgs : EventArgs
    {
        public ContextualTabEventArgs(IList<RibbonTab> displayedTabs)
        {
            DisplayedTabs = displayedTabs;
        }

        public IList<RibbonTab> DisplayedTabs { get; }
    }
}
