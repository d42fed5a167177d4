/*
 * These handlers run the lifecycle of ExplorerForm. On closing, the form writes its object sets,
 * set items and output history through NetApi into the NOD, then clears those collections in
 * memory. It then empties any virtual list views and writes last-used style files, guided by the
 * preference flags. After that it detaches its events, removes the transient viewport markers and
 * hands focus back to the AutoCAD main window. Activation, deactivation and the end of a resize
 * redraw the active view. The start and end of a resize detach and then reattach the picture box
 * Resize handlers, so those handlers do not run while the form is being dragged.
 */
#nullable disable
using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form
{
    /// <summary>
    /// Each collection is written before it is cleared. Reversing any pair would write an empty
    /// collection and lose the data saved with the drawing.
    /// </summary>
    private void explorerForm_Closing(object sender, FormClosingEventArgs e)
    {
        NetApi.WriteObjectSetsToNOD(objectSetsCollection);
        objectSetsCollection.Clear();

        NetApi.WriteObjectSetItemsToNOD(objectSetItemsCollection);
        objectSetItemsCollection.Clear();

        NetApi.WriteReportVersionDirectoryToNOD(objectSetsOutputHistory);
        objectSetsOutputHistory.Clear();

        // This reset runs only after all three collections have been written and cleared.
        initializeGlobalVariables();

        // The Tag check guards the cast below, because unboxing a null Tag to the enum would
        // throw. List views with no content type in Tag are skipped.
        foreach (ListView listView in CvxListViewTools.GetAllListViews(tCtrlExplorerForm))
        {
            // If VirtualMode is BEFORE set VirtualListSize to 0, it stays in VirtualMode causing ugly behavior upon program re-run

            if (listView.Tag != null)
                if (CvxListViewTools.ListViewVirtualModeContentTypes.Contains((CvxListViewContentType)listView.Tag))
                {
                    // Only list views that are both of a virtual content type and still in
                    // VirtualMode are emptied. Other list views keep their items.
                    if (listView.VirtualMode)
                    {
                        listView.VirtualListSize = 0;

                        // Invalidate queues a repaint, so the view shows the list size of zero.
                        listView.Invalidate();
                    }
                }
        }

        // The preferences file is always written, while the other styles depend on their flags.
        // The path is built by plain concatenation, so FilePathForLastUsedSpecialStyles must end
        // with a directory separator.
        preferencesStyle.WritePreferencesToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedPreferencesStyle_MainWindow.xmpp");

        if (preferencesStyle.UiLayoutStyleIsPersistent)
        {
            layoutStyle_explorerUI.WriteLayoutStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedLayoutStyle_MainWindow.xmpt");
        }

        if (preferencesStyle.UiGlobalReportStyleIsPersistent)
        {
            reportStyle_objectSetsGlobal.WriteReportStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedReportStyle_ObjectSets.xmpr");
        }

        if (preferencesStyle.UiGlobalTableStyleIsPersistent)
        {
            tableStyle_objectSetsGlobal.WriteTableStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedTableStyle_ObjectSets.xmpa");
        }

        // UiQuickReportSettingsArePersistent controls two writes, this layout style and the quick
        // report style further down. UiQuickTableSettingsArePersistent likewise controls two
        // writes.
        if (preferencesStyle.UiQuickReportSettingsArePersistent)
        {
            layoutStyle_quickReport.WriteLayoutStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedLayoutStyle_QuickReports.xmpt");
        }

        if (preferencesStyle.UiQuickTableSettingsArePersistent)
        {
            layoutStyle_quickTable.WriteLayoutStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedLayoutStyle_QuickTables.xmpt");
        }

        if (preferencesStyle.UiQuickReportSettingsArePersistent)
        {
            reportStyle_quickReport.WriteReportStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedReportStyle_QuickReports.xmpr");
        }

        if (preferencesStyle.UiQuickTableSettingsArePersistent)
        {
            tableStyle_quickTable.WriteTableStyleToFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles + "LastUsedTableStyle_QuickTables.xmpa");
        }

        // Handlers are detached only after all the state has been saved. This keeps events raised
        // during teardown from reaching a half-reset form.
        unSubscribeFromDocumentCollectionEvents();
        unsubscribeFromExporerFormEvents();
        NetApi.ClearTransientGraphics(transientViewportMarkers); // necessary to re-rerun command subsequent time within same drawing
        // Dispose comes after ClearTransientGraphics, because the clear call still uses the
        // markers collection.
        transientViewportMarkers.Dispose();
        // Focus goes back to the AutoCAD main window so the user can keep working in the drawing
        // once the form is gone.
        Autodesk.AutoCAD.ApplicationServices.Core.Application.MainWindow.Focus();
    }

    /// <summary>
    /// Activation and deactivation both redraw the active view, so the drawing is refreshed
    /// whenever focus moves between this form and AutoCAD.
    /// </summary>
    private void explorerForm_Activated(object sender, EventArgs e)
    {
        RedrawActiveView();
    }

    private void explorerForm_Deactivate(object sender, EventArgs e)
    {
        RedrawActiveView();
    }

    /// <summary>
    /// This works as a pair with explorerForm_ResizeBegin. The picture box Resize handlers are
    /// removed while the form is dragged and restored in explorerForm_ResizeEnd.
    /// </summary>
    private void explorerForm_ResizeBegin(object sender, EventArgs e)
    {
        ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);
    }

    private void explorerForm_ResizeEnd(object sender, EventArgs e)
    {
        // Reattaching does not raise Resize by itself, so RedrawActiveView is called explicitly to
        // refresh the view at its final size.
        ApplyOrRemoveUiControlEventsSensitiveToFormResize(true); ;
        RedrawActiveView();
    }

    /// <summary>
    /// This method mirrors subscribeToExplorerFormEvents handler for handler. Removing with a new
    /// delegate works because delegates compare equal by target and method. Deactivate is the only
    /// form-level event it removes.
    /// </summary>
    private void unsubscribeFromExporerFormEvents()
    {
        this.Deactivate -= new System.EventHandler(this.explorerForm_Deactivate);

        pBoxNetworkView.KeyDown -= new KeyEventHandler(pBoxNetworkView_KeyDown);
        pBoxNetworkView.KeyUp   -= new KeyEventHandler(pBoxNetworkView_KeyUp);

        pBoxPressureView.KeyDown -= new KeyEventHandler(pBoxPressureView_KeyDown);
        pBoxPressureView.KeyUp   -= new KeyEventHandler(pBoxPressureView_KeyUp);

        pBoxSectionView.KeyDown -= new KeyEventHandler(pBoxSectionView_KeyDown);
        pBoxSectionView.KeyUp   -= new KeyEventHandler(pBoxSectionView_KeyUp);

        pBoxCorridorView.KeyDown -= new KeyEventHandler(pBoxCorridorView_KeyDown);
        pBoxCorridorView.KeyUp   -= new KeyEventHandler(pBoxCorridorView_KeyUp);

        pBoxProfileView.MouseWheel -= new MouseEventHandler(pBoxProfileView_MouseWheel);
        pBoxFeatureLineView.MouseWheel -= new MouseEventHandler(pBoxFeatureLineView_MouseWheel);
        pBoxNetworkView.MouseWheel -= new MouseEventHandler(pBoxNetworkView_MouseWheel);
        pBoxPressureView.MouseWheel -= new MouseEventHandler(pBoxPressureView_MouseWheel);
        pBoxSectionView.MouseWheel -= new MouseEventHandler(pBoxSectionView_MouseWheel);
        pBoxCorridorView.MouseWheel -= new MouseEventHandler(pBoxCorridorView_MouseWheel);
        pBoxAssemblyView.MouseWheel -= new MouseEventHandler(pBoxAssemblyView_MouseWheel);
        pBoxSubassemblyView.MouseWheel -= new MouseEventHandler(pBoxSubassemblyView_MouseWheel);

        cbLockToSelectedPipe.CheckedChanged -= new EventHandler(cbLockToSelectedPipe_CheckedChanged);

        cbAlignmentPiFilter.SelectedIndexChanged -= new EventHandler(cbAlignmentPiFilter_SelectedIndexChanged);
        cbAssemblyFilter.SelectedIndexChanged -= new EventHandler(cbAssemblyFilter_SelectedIndexChanged);
        cbBaseSubassemblyFilter.SelectedIndexChanged -= new EventHandler(cbBaseSubassemblyFilter_SelectedIndexChanged);
        cbPropertySetDefsFilter.SelectedIndexChanged -= new EventHandler(cbPropertySetDefsFilter_SelectedIndexChanged);
    }

    /// <summary>
    /// Every call adds one more copy of each handler, and each unsubscribe call removes only one
    /// copy. Calls must therefore stay paired, or handlers will fire more than once.
    /// </summary>
    private void subscribeToExplorerFormEvents()
    {
        this.Deactivate += new EventHandler(this.explorerForm_Deactivate);

        pBoxNetworkView.KeyDown += new KeyEventHandler(pBoxNetworkView_KeyDown);
        pBoxNetworkView.KeyUp += new KeyEventHandler(pBoxNetworkView_KeyUp);

        pBoxPressureView.KeyDown += new KeyEventHandler(pBoxPressureView_KeyDown);
        pBoxPressureView.KeyUp += new KeyEventHandler(pBoxPressureView_KeyUp);

        pBoxSectionView.KeyDown += new KeyEventHandler(pBoxSectionView_KeyDown);
        pBoxSectionView.KeyUp += new KeyEventHandler(pBoxSectionView_KeyUp);

        pBoxCorridorView.KeyDown += new KeyEventHandler(pBoxCorridorView_KeyDown);
        pBoxCorridorView.KeyUp += new KeyEventHandler(pBoxCorridorView_KeyUp);

        pBoxProfileView.MouseWheel += new MouseEventHandler(pBoxProfileView_MouseWheel);
        pBoxFeatureLineView.MouseWheel += new MouseEventHandler(pBoxFeatureLineView_MouseWheel);
        pBoxNetworkView.MouseWheel += new MouseEventHandler(pBoxNetworkView_MouseWheel);
        pBoxPressureView.MouseWheel += new MouseEventHandler(pBoxPressureView_MouseWheel);
        pBoxSectionView.MouseWheel += new MouseEventHandler(pBoxSectionView_MouseWheel);
        pBoxCorridorView.MouseWheel += new MouseEventHandler(pBoxCorridorView_MouseWheel);
        pBoxAssemblyView.MouseWheel += new MouseEventHandler(pBoxAssemblyView_MouseWheel);
        pBoxSubassemblyView.MouseWheel += new MouseEventHandler(pBoxSubassemblyView_MouseWheel);

        cbLockToSelectedPipe.CheckedChanged += new EventHandler(cbLockToSelectedPipe_CheckedChanged);

        cbAlignmentPiFilter.SelectedIndexChanged += new EventHandler(cbAlignmentPiFilter_SelectedIndexChanged);
        cbAssemblyFilter.SelectedIndexChanged += new EventHandler(cbAssemblyFilter_SelectedIndexChanged);
        cbBaseSubassemblyFilter.SelectedIndexChanged += new EventHandler(cbBaseSubassemblyFilter_SelectedIndexChanged);
        cbPropertySetDefsFilter.SelectedIndexChanged += new EventHandler(cbPropertySetDefsFilter_SelectedIndexChanged);
    }

    // Form
    private void resize_ExplorerForm(object sender, EventArgs e)
    {
        // Main Form

        btnReset.Visible = this.Width > 650;
        // The buttons hide one by one as the width drops below 650, 525 and 400. For example, at a
        // width of 600 btnReset is hidden while btnLayout and btnPreferences stay visible. At 450
        // only btnPreferences remains.
        btnLayout.Visible = this.Width > 525;
        btnPreferences.Visible = this.Width > 400;

        // The remove buttons drop their text below a width of 551 and the apply buttons below 481.
        // For example, at a width of 500 the apply buttons show image and text, while the remove
        // buttons show only the image.
        btnRemovePointFilter.DisplayStyle = (this.Width > 550) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        btnRemoveTriangleFilter.DisplayStyle = (this.Width > 550) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        btnApplyPointFilter.DisplayStyle = (this.Width > 480) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        btnApplyTriangleFilter.DisplayStyle = (this.Width > 480) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
    }

    // PictureBox
    internal void ApplyOrRemoveUiControlEventsSensitiveToFormResize(bool doActivate)
    {
        // Adding a handler that is already attached would register it a second time. This relies
        // on ResizeBegin and ResizeEnd alternating, so each true call follows a false call.
        if (doActivate) // Set new PictureBox images to reflect any changes in PictureBox Size or AspectRatio due to resizing of form
        {
            pBoxAssemblyView.Resize += new EventHandler(pBoxAssemblyView_Resize);
            pBoxSubassemblyView.Resize += new EventHandler(pBoxSubassemblyView_Resize);
            pBoxProfileView.Resize += new EventHandler(pBoxProfileView_Resize);
            pBoxFeatureLineView.Resize += new EventHandler(pBoxFeatureLineView_Resize);
            pBoxNetworkView.Resize += new EventHandler(pBoxNetworkView_Resize);
            pBoxPressureView.Resize += new EventHandler(pBoxPressureView_Resize);
            pBoxSectionView.Resize += new EventHandler(pBoxSectionView_Resize);
            pBoxCorridorView.Resize += new EventHandler(pBoxCorridorView_Resize);
        }
        else
        {
            // Removing a handler that is not attached does nothing, so a false call is harmless
            // even when no handlers were attached.
            pBoxAssemblyView.Resize -= new EventHandler(pBoxAssemblyView_Resize);
            pBoxSubassemblyView.Resize -= new EventHandler(pBoxSubassemblyView_Resize);
            pBoxProfileView.Resize -= new EventHandler(pBoxProfileView_Resize);
            pBoxFeatureLineView.Resize -= new EventHandler(pBoxFeatureLineView_Resize);
            pBoxNetworkView.Resize -= new EventHandler(pBoxNetworkView_Resize);
            pBoxPressureView.Resize -= new EventHandler(pBoxPressureView_Resize);
            pBoxSectionView.Resize -= new EventHandler(pBoxSectionView_Resize);
            pBoxCorridorView.Resize -= new EventHandler(pBoxCorridorView_Resize);
        }
    }
}
