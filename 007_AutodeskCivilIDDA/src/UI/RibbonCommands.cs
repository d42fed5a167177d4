/*
 * Inserts a drainage-analysis split button into two Civil ribbon panels. Initialize listens for
 * creation of the ribbon palette set and also handles one that already exists. The creation
 * handler hooks workspace load and unload plus contextual tab display, and these attach
 * Tab_Activated to each tab. OnTabActivated picks the panel from the tab id, checks the command
 * policy, and inserts the button unless a button with the same UID is already there. Clicks on the
 * button or its two list items go to RibbonCommandHandler, which sends the item's command string
 * to the active document.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Windows;
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Data;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.Civil.IDDA.UI
{
    /// <summary>
    /// Ribbon click handler; it always reports it can execute.
    /// </summary>
    class RibbonCommandHandler : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Expects the clicked ribbon item, whose CommandParameter holds the command name; any
            // other parameter is ignored.
            if ( parameter is RibbonCommandItem cmdItem )
            {
                var doc = Core.Application.DocumentManager.MdiActiveDocument;
                // With no active document the click does nothing.
                if (doc != null)
                {
                    // The cast throws if CommandParameter is not a string. Trailing whitespace is
                    // trimmed before a newline is added, so "_AeccDrainageAnalysis" is sent as
                    // "_AeccDrainageAnalysis\n", and the newline submits it.
                    string command = ((string)cmdItem.CommandParameter).TrimEnd();
                    doc.SendStringToExecute($"{command}\n", true, false, true);
                }
            }
        }
    }

    public static class Ribbon
    {
        /// <summary>
        /// Tab ids are compared with EndsWith, so ids carrying a prefix before these values still
        /// match.
        /// </summary>
        const string NetworkTabID = "ID_ContextPipeNetworkSelect";
        const string NetworkAnalyzePanelID = "ID_PanelContextPipeNetworkAnalyze";
        const string AnalyzeTabID = "ID_Civil3DAnalyze";
        const string AnalyzeDesignPanelID = "ID_PanelCivil3DAnalyzeDesign";
        const string daHelpContextId = "IDH_AECC_IDDA_DRAINAGE_ANALYSIS";
        const string rmHelpContextId = "idda_rain_data";

        public static void Initialize()
        {
            Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSetCreated += RibbonPaletteSet_Created;

            // The ribbon may already exist when Initialize runs, and then the creation event will
            // not fire for it, so it is handled directly.
            var ribbon = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet;
            if (ribbon != null)
                RibbonPaletteSet_Created(ribbon, new EventArgs());
        }
        /// <summary>
        /// Removes only the creation subscription; handlers already attached to the ribbon and its
        /// tabs stay.
        /// </summary>
        public static void Uninitialize()
        {
            Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSetCreated -= RibbonPaletteSet_Created;
        }
        private static void RibbonPaletteSet_Created(object sender, EventArgs e)
        {
            var ribbon = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet;
            if (ribbon != null)
            {
                // RibbonControl can be null before a workspace loads; WorkspaceLoaded covers that
                // case later.
                if (ribbon.RibbonControl != null)
                {
                    OnRibbonPaletteSetLoaded(ribbon);
                }

                ribbon.WorkspaceLoaded += RibbonPaletteSet_Loaded;
                ribbon.WorkspaceUnloading += RibbonPaletteSet_Unloading;
                ribbon.ContextualTabDisplayed += RibbonPaletteSet_ContextualTabDisplayed;
            }
        }
        private static void RibbonPaletteSet_Loaded(object sender, EventArgs e)
        {
            var ribbon = sender as Autodesk.AutoCAD.Ribbon.RibbonPaletteSet;
            if (ribbon != null)
            {
                OnRibbonPaletteSetLoaded(ribbon);
            }
        }
        private static void RibbonPaletteSet_Unloading(object sender, EventArgs e)
        {
            var ribbon = sender as Autodesk.AutoCAD.Ribbon.RibbonPaletteSet;
            if (ribbon != null)
            {
                // Detaches the tab handler from every tab of the workspace being unloaded;
                // WorkspaceLoaded attaches it again.
                foreach (var tab in ribbon.RibbonControl.Tabs)
                {
                    tab.Activated -= Tab_Activated;
                }
            }
        }
        private static void RibbonPaletteSet_ContextualTabDisplayed(object sender, Autodesk.AutoCAD.Ribbon.ContextualTabEventArgs e)
        {
            foreach (RibbonTab tab in e.DisplayedTabs)
            {
                if (tab != null)
                {
                    // Contextual tabs are handled here as they are displayed. A tab that is
                    // already active gets OnTabActivated at once, since its Activated event has
                    // already passed.
                    tab.Activated += Tab_Activated;

                    if (tab.IsActive)
                    {
                        OnTabActivated(tab);
                    }
                }
            }
        }
        private static void Tab_Activated(object sender, EventArgs e)
        {
            if (sender is RibbonTab tab)
            {
                OnTabActivated(tab);
            }
        }
        private static void OnRibbonPaletteSetLoaded(Autodesk.AutoCAD.Ribbon.RibbonPaletteSet ribbon)
        {
            foreach (RibbonTab tab in ribbon.RibbonControl.Tabs)
            {
                if (tab != null)
                {
                    tab.Activated += Tab_Activated;

                    if (tab.IsActive)
                    {
                        OnTabActivated(tab);
                    }
                }
            }
        }
        /// <summary>
        /// Runs on every activation of any hooked tab, so a change in policy shows at the next
        /// activation. A button that was already inserted is never removed here.
        /// </summary>
        private static void OnTabActivated(RibbonTab tab)
        {
            if (tab == null)
            {
                return;
            }

            if (tab.Id.EndsWith(NetworkTabID) && IsDrainageAnalysisCommandAllowed())
            {
                var panel = tab.FindPanel(NetworkAnalyzePanelID);

                if (panel != null)
                {
                    // The button goes at position 1 in the network Analyze panel and position 3 in
                    // the Analyze Design panel.
                    AddAnalysisButton(panel, index: 1);
                }
            }
            else if (tab.Id.EndsWith(AnalyzeTabID) && IsDrainageAnalysisCommandAllowed())
            {
                var panel = tab.FindPanel(AnalyzeDesignPanelID);

                if (panel != null)
                {
                    AddAnalysisButton(panel, index: 3);
                }
            }
        }
        /// <summary>
        /// Allowed outright when internet use is allowed and no CAD-manager command subset is set.
        /// In every other case, such as no internet or a subset present, the answer comes from the
        /// CAD-manager check for "DrainageAnalysis".
        /// </summary>
        private static bool IsDrainageAnalysisCommandAllowed()
        {
            bool internetAllowed = Autodesk.AutoCAD.Internal.SecUtil.IsInternetConnectionAllowed();
            bool cmdSetAllowed = Autodesk.AutoCAD.Internal.SecUtil.HasCADManagerSubsetCmds();
            if (internetAllowed && !cmdSetAllowed)
                return true;

            return Autodesk.AutoCAD.Internal.SecUtil.IsCADManagerAllowed("DrainageAnalysis");
        }
        /// <summary>
        /// The path "Images[key]" calls the themed indexer with the key. When the source raises a
        /// change for "Images", the image is fetched again for the new theme.
        /// </summary>
        private static System.Windows.Data.Binding NewImageBinding(string key)
        {
            return new System.Windows.Data.Binding()
            {
                Source = ObservableThemedImageSource.Instance,
                Path = new System.Windows.PropertyPath("Images[" + key + "]"),
            };
        }
        private static void AddAnalysisButton(RibbonPanel panel, int index)
        {
            var analysisBtn = new RibbonButton()
            {
                Text = Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS_NAME,
                ShowText = true,
                ShowImage = true,
                CommandHandler = new RibbonCommandHandler(),
                CommandParameter = "_AeccDrainageAnalysis",
                ImageBinding = NewImageBinding("DRAINAGE_ANALYSIS_16"),
                LargeImageBinding = NewImageBinding("DRAINAGE_ANALYSIS_32"),
                ToolTip = new RibbonToolTip()
                {
                    Title = Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS_TITLE,
                    Content = Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS_TOOLTIP,
                    IsHelpEnabled = true,
                    Command = "DrainageAnalysis",
                    HelpTopic = daHelpContextId,
                },
            };

            var rainfallManagerBtn = new RibbonButton()
            {
                Text = Autodesk.Civil.IDDA.Resources.Resources.CMD_RAINFALL_MANAGER,
                ShowText = true,
                ShowImage = true,
                CommandHandler = new RibbonCommandHandler(),
                CommandParameter = "_AeccRainfallManager",
                ImageBinding = NewImageBinding("RAINFALL_MANAGER_16"),
                LargeImageBinding = NewImageBinding("RAINFALL_MANAGER_32"),
                ToolTip = new RibbonToolTip()
                {
                    Title = Autodesk.Civil.IDDA.Resources.Resources.CMD_RAINFALL_MANAGER,
                    Command = "RainfallManager",
                    IsHelpEnabled = true,
                    HelpTopic = rmHelpContextId,
                },
            };

            // Large vertical split button whose list holds the two buttons above. Because it is
            // not synchronized with the current item, it keeps its own face and command, so
            // clicking its main part runs drainage analysis.
            var analyzeBtn = new RibbonSplitButton()
            {
                UID = "ID_ButtonDrainageAnalysis",
                Size = RibbonItemSize.Large,
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Text = Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS_NAME,
                ShowText = true,
                ShowImage = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                ListButtonStyle = Autodesk.Private.Windows.RibbonListButtonStyle.VerticalList,
                IsSynchronizedWithCurrentItem = false,
                CommandHandler = new RibbonCommandHandler(),
                CommandParameter = "_AeccDrainageAnalysis",
                ImageBinding = NewImageBinding("DRAINAGE_ANALYSIS_16"),
                LargeImageBinding = NewImageBinding("DRAINAGE_ANALYSIS_32"),
                ToolTip = new RibbonToolTip()
                {
                    Title = Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS_TITLE,
                    Content = Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS_TOOLTIP,
                    IsHelpEnabled = true,
                    Command = "DrainageAnalysis",
                    HelpTopic = daHelpContextId,
                },
            };

            analyzeBtn.Items.Add(analysisBtn);
            analyzeBtn.Items.Add(rainfallManagerBtn);
            analyzeBtn.Current = analysisBtn;

            // New buttons are built on every activation, but they are inserted only when no item
            // with this UID is present, which prevents duplicates on repeat activations.
            if (panel.Source.Items.FirstOrDefault(i => i.UID == "ID_ButtonDrainageAnalysis") == null)
            {
                panel.Source.Items.Insert(index, analyzeBtn);
            }
        }
    }
}
