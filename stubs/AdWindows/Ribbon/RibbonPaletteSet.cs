// Stand-in for the host program's ribbon integration: the palette set holding the ribbon.
using System;
using System.Collections.Generic;
using Autodesk.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonPaletteSet
    {
        public RibbonControl RibbonControl { get; set; } = new RibbonControl();

        public event EventHandler WorkspaceLoaded;
        public event EventHandler WorkspaceUnloading;
        public event EventHandler<ContextualTabEventArgs> ContextualTabDisplayed;

        /// <summary>Raises WorkspaceLoaded, as the host does when a workspace's ribbon is loaded.</summary>
        public void LoadWorkspace() => WorkspaceLoaded?.Invoke(this, EventArgs.Empty);

        public void UnloadWorkspace() => WorkspaceUnloading?.Invoke(this, EventArgs.Empty);

        /// <summary>Shows contextual tabs, as the host does when a selection calls for them.</summary>
        public void DisplayContextualTabs(IList<RibbonTab> tabs) => ContextualTabDisplayed?.Invoke(this, new ContextualTabEventArgs(tabs));
    }
}
