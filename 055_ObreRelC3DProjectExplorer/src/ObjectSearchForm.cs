/*
 * Shows a dialog where the user picks drawing objects from tabbed list views, one tab per object
 * category, narrowed by a name search. The constructor keeps the caller's ids, images and flags,
 * and InitializeComponent builds the controls. Load then fills the image list, configures every
 * list view and stores each tab's starting rows in the tab's Tag as the master list. Typing in the
 * search box rebuilds every list from that master list and recounts the tab labels. OK writes the
 * result to SelectedObjectId in single-select mode or to CheckedObjectIds in checkbox mode, and
 * the caller reads it after the dialog closes.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Callers fill the internal list views with rows before the form loads, show it, and then read
    /// SelectedObjectId or CheckedObjectIds; no other result is exposed.
    /// </summary>
    internal class ObjectSearchForm : Form
    {
        /// <summary>
        /// Passed by ref, together with global_LastSelectedLvItemName, into the keyboard shortcut
        /// helper on every key down and key up, so the helper can carry state from one key event to
        /// the next and across list views.
        /// </summary>
        private ListView? global_LastSelectedLv;
        private bool allowDwgEditing;
        /// <summary>
        /// Starts as the id passed to the constructor and is replaced only when OK is pressed in
        /// single-select mode with exactly one tagged row selected.
        /// </summary>
        internal ObjectId SelectedObjectId { get; set; }
        private ObjectId ReferenceObjectId { get; set; }
        private string global_LastSelectedLvItemName = string.Empty;
        /// <summary>
        /// Appended to by OK in checkbox mode only; the list is never emptied here.
        /// </summary>
        internal List<ObjectId> CheckedObjectIds = new List<ObjectId>();
        /// <summary>
        /// This one switch sets both CheckBoxes and MultiSelect on every list, adds the check menu
        /// items, and chooses which branch OK takes.
        /// </summary>
        private readonly bool showCheckBoxes;
        /// <summary>
        /// Starts at (-1, -1) and is replaced by whatever the tooltip helper returns, so the helper
        /// always receives the previous mouse position to compare against.
        /// </summary>
        private Point mLastPos = new Point(-1, -1);

        /// <summary>
        /// True gives each tab its own localized label format; false gives every tab the generic
        /// OSUI_CategoryCount format, which leaves the tab tooltip as the only name of the
        /// category.
        /// </summary>
        private readonly bool _showTabLabels = true;
        private readonly string strTitle = string.Empty;
        private Size _imageSize = new Size(16, 16);
        /// <summary>
        /// Holds the caller's images only between construction and Load, because imageList_16 does
        /// not exist yet when the constructor copies them.
        /// </summary>
        private readonly List<Image> _images = new List<Image>();

        /// <summary>
        /// The image collection is copied one image at a time into _images before
        /// InitializeComponent runs, because imageList_16 is created only by that call and is
        /// filled during Load.
        /// </summary>
        internal ObjectSearchForm(ObjectId myTargetObjectId, ObjectId mySelObjectId, Size imageSize, ImageList.ImageCollection imageList, bool incomingCheckBoxSwitch, bool showTabLabels, string strTitle)
        {
            SelectedObjectId = mySelObjectId;
            ReferenceObjectId = myTargetObjectId;
            showCheckBoxes = incomingCheckBoxSwitch;
            _imageSize = imageSize;
            foreach (Image img in imageList) { _images.Add(img); }
            _showTabLabels = showTabLabels;
            this.strTitle = strTitle;

            InitializeComponent();
        }

        /// <summary>
        /// Runs at the end of Load, after the master lists are stored, and finishes with
        /// updateTabLabels so the tab captions carry counts from the start.
        /// </summary>
        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(strTitle);
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
            lbSearch.Text = Localizer.GetString("OSUI_Search_by_Name");
            tPageAlignments.ToolTipText = Localizer.GetString("OSUI_Alignments");
            tPageAssemblies.ToolTipText = Localizer.GetString("OSUI_Assemblies");
            tPageBaseSubassemblies.ToolTipText = Localizer.GetString("OSUI_Subassemblies");
            tPageCorridors.ToolTipText = Localizer.GetString("OSUI_Corridors");
            tPagePointGroups.ToolTipText = Localizer.GetString("OSUI_Point_Groups");
            tPageSurfaces.ToolTipText = Localizer.GetString("OSUI_Surfaces");
            tPageFeaturelines.ToolTipText = Localizer.GetString("OSUI_Feature_Lines");
            tPageParcels.ToolTipText = Localizer.GetString("OSUI_Parcels");
            tPageCatchments.ToolTipText = Localizer.GetString("OSUI_Catchments");
            tPagePipeNetworks.ToolTipText = Localizer.GetString("OSUI_Pipe_Networks");
            tPagePressureNetworks.ToolTipText = Localizer.GetString("OSUI_Pressure_Networks");
            tPageSampleLineGroups.ToolTipText = Localizer.GetString("OSUI_Sample_Line_Groups");
            tPagePropertySetDefs.ToolTipText = Localizer.GetString("OSUI_Property_Set_Definitions");
            tPageBlocks.ToolTipText = Localizer.GetString("OSUI_AutoCAD_Blocks");

            updateTabLabels();
        }

        private void objectSearchForm_Load(object sender, EventArgs e)
        {
            NativeMethods.SetImageListBackColor(imageList_16.Handle, -1);
            // Drops any designer images and applies the caller's size before adding the buffered
            // images in the caller's order, so the CvxIconIndexes values used below point at
            // positions in the caller's collection.
            imageList_16.Images.Clear();
            imageList_16.ImageSize = _imageSize;
            foreach (Image img in _images) { imageList_16.Images.Add(img); }
            // The buffer is emptied once its images are in imageList_16; they are not needed
            // again.
            _images.Clear();

            tPageAlignments.ImageIndex = CvxIconIndexes.AlignmentCenterline;
            tPageAssemblies.ImageIndex = CvxIconIndexes.Assembly;
            tPageBaseSubassemblies.ImageIndex = CvxIconIndexes.Subassembly;
            tPageCorridors.ImageIndex = CvxIconIndexes.Corridor;
            tPagePointGroups.ImageIndex = CvxIconIndexes.PointGroup;
            tPageSurfaces.ImageIndex = CvxIconIndexes.SurfaceTin;
            tPageFeaturelines.ImageIndex = CvxIconIndexes.FeatureLine;
            tPageParcels.ImageIndex = CvxIconIndexes.Parcels;
            tPageCatchments.ImageIndex = CvxIconIndexes.Catchments;
            tPagePipeNetworks.ImageIndex = CvxIconIndexes.PipeNetwork;
            tPagePressureNetworks.ImageIndex = CvxIconIndexes.PressureNetwork;
            tPageSampleLineGroups.ImageIndex = CvxIconIndexes.SampleLineGroup;
            tPageBlocks.ImageIndex = CvxIconIndexes.Block;
            tPagePropertySetDefs.ImageIndex = CvxIconIndexes.PropertySet;

            using (Graphics g = CreateGraphics())
            {
                // The returned prefix picks the resource file that matches the current display
                // scaling, and the Bitmap(Type, string) constructor loads it as a manifest
                // resource relative to this type's namespace.
                string g_filepath_prefix = CvxUtilities.GetWindowsScalingFactor(g, out Size sz);
                pictureBox1.Image = new Bitmap(GetType(), $"{g_filepath_prefix}{"view_zoom_16.png"}");
            }

            // Each list view gets the same setup: in checkbox mode it allows many rows to be
            // checked and selected, otherwise it allows one selected row.
            foreach (TabPage tPage in tCtrlSearch.TabPages)
            {
                foreach (var ctrl in tPage.Controls)
                {
                    if (ctrl is ListView lv)
                    {
                        CvxListViewTools.SetLvCommonPropertiesAndColors(lv, BorderStyle.None);
                        lv.CheckBoxes = showCheckBoxes;
                        lv.MultiSelect = showCheckBoxes;

                        lv.MouseLeave += lvGeneric_MouseLeave;
                        lv.MouseMove += lvGeneric_MouseMove;
                        lv.ItemChecked += lvGeneric_ItemChecked;
                        lv.ItemCheck += lvGeneric_ItemCheck;
                        lv.MouseClick += lvGeneric_MouseClick;
                        lv.ColumnClick += lv_Generic_ColumnClick;

                        // Copies the rows each list holds at load time into its tab's Tag.
                        // updateSearch rebuilds the list only from this copy, so rows must be
                        // added before the form loads or they disappear at the first search.
                        List<ListViewItem> lvi = new List<ListViewItem>();
                        foreach (ListViewItem item in lv.Items) { lvi.Add(item); }
                        tPage.Tag = lvi;
                    }
                }
            }

            localizeUI();
            // Puts focus in the search box so typing filters the lists immediately.
            txtSearch.Select();
        }

        /// <summary>
        /// Counts for the Alignments tab only those rows whose Tag opens as an Alignment, because
        /// that list also shows profile rows. For example, 3 alignments with 2 profiles each fill 9
        /// rows but give a count of 3. Every other tab uses the raw Items.Count, which is the
        /// filtered count after a search. The transaction is used for reading only and is disposed
        /// without a commit.
        /// </summary>
        private void updateTabLabels()
        {
            int count = 0;
            using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (ListViewItem lvitem in lvAlignments.Items)
                {
                    if (lvitem.Tag != null)
                    {
                        // Unboxing requires every non-null Tag in the alignment list to be an
                        // ObjectId; any other Tag type throws here.
                        ObjectId id = (ObjectId)lvitem.Tag;
                        if (NetApi.IsValidObjectId(id))
                        {
                            using (var alignment = tr.GetObject(id, OpenMode.ForRead) as Alignment)
                            {
                                if (alignment != null)
                                {
                                    count += 1;
                                }
                            }
                        }
                    }
                }
            }

            if (_showTabLabels)
            {
                tPageAlignments.Text = string.Format(Localizer.GetString("OSUI_Alignments_0"), count.ToString());
                tPageAssemblies.Text = string.Format(Localizer.GetString("OSUI_Assemblies_0"), lvAssemblies.Items.Count.ToString());
                tPageBaseSubassemblies.Text = string.Format(Localizer.GetString("OSUI_Subassemblies_0"), lvBaseSubassemblies.Items.Count.ToString());
                tPageCorridors.Text = string.Format(Localizer.GetString("OSUI_Corridors_0"), lvCorridors.Items.Count.ToString());
                tPagePointGroups.Text = string.Format(Localizer.GetString("OSUI_Point_Groups_0"), lvPointGroups.Items.Count.ToString());
                tPageSurfaces.Text = string.Format(Localizer.GetString("OSUI_Surfaces_0"), lvSurfaces.Items.Count.ToString());
                tPageParcels.Text = string.Format(Localizer.GetString("OSUI_Parcels_0"), lvParcels.Items.Count.ToString());
                tPageCatchments.Text = string.Format(Localizer.GetString("OSUI_Catchments_0"), lvCatchments.Items.Count.ToString());
                tPageFeaturelines.Text = string.Format(Localizer.GetString("OSUI_Feature_Lines_0"), lvFeatureLines.Items.Count.ToString());
                tPagePipeNetworks.Text = string.Format(Localizer.GetString("OSUI_Pipe_Networks_0"), lvPipeNetworks.Items.Count.ToString());
                tPagePressureNetworks.Text = string.Format(Localizer.GetString("OSUI_Pressure_Networks_0"), lvPressureNetworks.Items.Count.ToString());
                tPageSampleLineGroups.Text = string.Format(Localizer.GetString("OSUI_Sample_Line_Groups_0"), lvSampleLineGroups.Items.Count.ToString());
                tPagePropertySetDefs.Text = string.Format(Localizer.GetString("OSUI_Property_Set_Definitions_0"), lvPropertySetDefs.Items.Count.ToString());
                tPageBlocks.Text = string.Format(Localizer.GetString("OSUI_AutoCAD_Blocks_0"), lvBlocks.Items.Count.ToString());
            }
            else
            {
                tPageAlignments.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), count.ToString());
                tPageAssemblies.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvAssemblies.Items.Count.ToString());
                tPageBaseSubassemblies.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvBaseSubassemblies.Items.Count.ToString());
                tPageCorridors.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvCorridors.Items.Count.ToString());
                tPagePointGroups.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvPointGroups.Items.Count.ToString());
                tPageSurfaces.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvSurfaces.Items.Count.ToString());
                tPageParcels.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvParcels.Items.Count.ToString());
                tPageCatchments.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvCatchments.Items.Count.ToString());
                tPageFeaturelines.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvFeatureLines.Items.Count.ToString());
                tPagePipeNetworks.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvPipeNetworks.Items.Count.ToString());
                tPagePressureNetworks.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvPressureNetworks.Items.Count.ToString());
                tPageSampleLineGroups.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvSampleLineGroups.Items.Count.ToString());
                tPagePropertySetDefs.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvPropertySetDefs.Items.Count.ToString());
                tPageBlocks.Text = string.Format(Localizer.GetString("OSUI_CategoryCount"), lvBlocks.Items.Count.ToString());
            }
        }

        /// <summary>
        /// Empties the list and refills it from the master list in the tab's Tag. An empty search
        /// restores every row. Otherwise a row stays when its Text contains the search text,
        /// ignoring case.
        /// </summary>
        private void updateSearch(ListView listView, TabPage tPage)
        {
            listView.Items.Clear();
            if (string.IsNullOrEmpty(txtSearch.Text))
            {
                listView.Items.AddRange(((List<ListViewItem>)tPage.Tag).ToArray());
            }
            else
            {
                // In the alignment list a matching profile row brings its parent alignment row
                // along. Rows with a null Tag, an invalid id, or an object that is neither an
                // Alignment nor a Profile are dropped even when their name matches.
                if (listView == lvAlignments)
                {
                    List<ListViewItem> filteredItems = new List<ListViewItem>();
                    using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    {
                        foreach (ListViewItem item in (List<ListViewItem>)tPage.Tag)
                        {
                            if (item.Text.Contains(txtSearch.Text, StringComparison.OrdinalIgnoreCase))
                            {
                                if (item.Tag != null)
                                {
                                    ObjectId id = (ObjectId)item.Tag;
                                    if (NetApi.IsValidObjectId(id))
                                    {
                                        using (var alignment = tr.GetObject(id, OpenMode.ForRead) as Alignment)
                                        {
                                            if (alignment != null)
                                            {
                                                filteredItems.Add(item);
                                                // A row that is an Alignment is added as is, and
                                                // continue skips the profile lookup for it.
                                                continue;
                                            }
                                        }

                                        using (var profile = tr.GetObject(id, OpenMode.ForRead) as Profile)
                                        {
                                            if (profile != null)
                                            {
                                                // Searching "PR" against alignment "Main" and its
                                                // profile "Main-PR1" gives [Main, Main-PR1]. The
                                                // parent row is inserted just before the profile row
                                                // unless a previous match already put it in
                                                // filteredItems.
                                                bool alignmentExists = false;
                                                foreach (ListViewItem matchedItems in filteredItems)
                                                {
                                                    if ((ObjectId)matchedItems.Tag == profile.AlignmentId)
                                                    {
                                                        alignmentExists = true;
                                                        break;
                                                    }
                                                }

                                                if (alignmentExists == false)
                                                {
                                                    foreach (ListViewItem alignmentItem in (List<ListViewItem>)tPage.Tag)
                                                    {
                                                        if (alignmentItem.Tag != null && (ObjectId)alignmentItem.Tag == profile.AlignmentId)
                                                        {
                                                            filteredItems.Add(alignmentItem);
                                                            break;
                                                        }
                                                    }
                                                }

                                                filteredItems.Add(item);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    listView.Items.AddRange(filteredItems.ToArray());
                }
                else
                {
                    // The other lists have no parent rows, so a plain name match is the whole
                    // filter.
                    List<ListViewItem> filteredItems = new List<ListViewItem>();
                    foreach (ListViewItem item in (List<ListViewItem>)tPage.Tag)
                    {
                        if (item.Text.Contains(txtSearch.Text, StringComparison.OrdinalIgnoreCase))
                        {
                            filteredItems.Add(item);
                        }
                    }
                    listView.Items.AddRange(filteredItems.ToArray());
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu on each opening for the list that the right-click handler stored in
        /// the menu's Tag. Zoom and pan items come first when the selection yields any, then the
        /// check items in checkbox mode, and copy to clipboard always comes last. The separator is
        /// added only when something comes before it.
        /// </summary>
        private void myObjectSearchMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ListView? myListView = myObjectSearchMenu.Tag as ListView;
            myObjectSearchMenu.Items.Clear();
            addZoomAndPanToObjectSearchMenu(myListView);

            if (showCheckBoxes)
            {
                myObjectSearchMenu.Items.Add(new ToolStripSeparator());
                myObjectSearchMenu.Items.Add(addMenuItem_CheckAll(myListView));
                myObjectSearchMenu.Items.Add(addMenuItem_CheckNone(myListView));
                myObjectSearchMenu.Items.Add(new ToolStripSeparator());
                myObjectSearchMenu.Items.Add(addMenuItem_CheckAllInAllTabs());
                myObjectSearchMenu.Items.Add(addMenuItem_CheckNoneInAllTabs());
            }

            if (myObjectSearchMenu.Items.Count > 0)
            {
                myObjectSearchMenu.Items.Add(new ToolStripSeparator());
            }
            myObjectSearchMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myListView));

            // The menu had no items when opening began, and WinForms then starts with Cancel set
            // to true, so the flag is reset here or the menu would never appear.
            e.Cancel = false;
        }

        /// <summary>
        /// The target list is stored in the item's Tag so the shared click handler knows which list
        /// to change.
        /// </summary>
        internal ToolStripMenuItem addMenuItem_CheckAll(ListView myListView)
        {
            var tsmi = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("MENU_Check_All"),
                Tag = myListView
            };
            tsmi.Click += menuItem_CheckAll_Click;
            return tsmi;
        }

        internal ToolStripMenuItem addMenuItem_CheckNone(ListView myListView)
        {
            var tsmi = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("MENU_Check_None"),
                Tag = myListView
            };
            tsmi.Click += menuItem_CheckNone_Click;
            return tsmi;
        }

        private void menuItem_CheckAll_Click(object sender, EventArgs e)
        {
            var myListView = (ListView)((ToolStripMenuItem)sender).Tag;
            updateItemCheckedFromContextMenu(myListView, true);
        }

        private void menuItem_CheckNone_Click(object sender, EventArgs e)
        {
            var myListView = (ListView)((ToolStripMenuItem)sender).Tag;
            updateItemCheckedFromContextMenu(myListView, false);
        }

        /// <summary>
        /// Only rows currently in Items are changed, so check all or check none affects only the
        /// rows left by the active search. The ItemCheck handler is detached during the loop
        /// because it reverts changes depending on the last hit column, which would undo
        /// menu-driven changes. ItemChecked still fires for each row, so rows with a null Tag end
        /// up unchecked.
        /// </summary>
        private void updateItemCheckedFromContextMenu(ListView listView, bool isChecked)
        {
            listView.ItemCheck -= lvGeneric_ItemCheck;
            foreach (ListViewItem item in listView.Items)
            {
                item.Checked = isChecked;
            }
            listView.ItemCheck += lvGeneric_ItemCheck;
        }

        /// <summary>
        /// These items act on every tab rather than on one list, so they carry no list in their
        /// Tag.
        /// </summary>
        private ToolStripMenuItem addMenuItem_CheckAllInAllTabs()
        {
            var tsmi = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("OSUI_Check_All_in_all_object_categories"),
                Tag = null
            };
            tsmi.Click += menuItem_CheckAllInAllTabs_Click;
            return tsmi;
        }

        private ToolStripMenuItem addMenuItem_CheckNoneInAllTabs()
        {
            var tsmi = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("OSUI_Check_None_in_all_object_categories"),
                Tag = null
            };
            tsmi.Click += menuItem_CheckNoneInAllTabs_Click;
            return tsmi;
        }

        private void menuItem_CheckAllInAllTabs_Click(object sender, EventArgs e)
        {
            foreach (TabPage tPage in tCtrlSearch.TabPages)
            {
                foreach (var ctrl in tPage.Controls)
                {
                    if (ctrl is ListView lv)
                    {
                        updateItemCheckedFromContextMenu(lv, true);
                    }
                }
            }
        }

        private void menuItem_CheckNoneInAllTabs_Click(object sender, EventArgs e)
        {
            foreach (TabPage tPage in tCtrlSearch.TabPages)
            {
                foreach (var ctrl in tPage.Controls)
                {
                    if (ctrl is ListView lv)
                    {
                        updateItemCheckedFromContextMenu(lv, false);
                    }
                }
            }
        }

        private void addZoomAndPanToObjectSearchMenu(ListView? listView)
        {
            ObjectId profileAlignmentId = ObjectId.Null;
            string strBlockOrAlignmentType = string.Empty;
            bool isAlignment = false;
            // The helper collects the ids behind the selected rows and reports, through the ref
            // arguments, whether the selection concerns an alignment and which alignment id a
            // profile belongs to. No ids means the menu gets no zoom or pan entries.
            List<ObjectId> objectIDs = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView, ref profileAlignmentId, ref strBlockOrAlignmentType, ref isAlignment);
            if (objectIDs.Count == 0)
            {
                return;
            }

            // Alignment and profile entries are built only on the Alignments tab, inside a read
            // transaction that ends once they are built. The property set definitions tab gets
            // neither those entries nor the generic zoom and pan entries.
            if (isAlignment && NetApi.IsValidObjectId(profileAlignmentId) && tCtrlSearch.SelectedTab == tPageAlignments)
            {
                using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    CvxMenuTools.AddSelectAndZoomToMenuItemsForAlignmentsAndProfiles(tr, profileAlignmentId, myObjectSearchMenu, false);
                }
            }
            else if (tCtrlSearch.SelectedTab != tPagePropertySetDefs)
            {
                myObjectSearchMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(objectIDs, true));
                myObjectSearchMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(objectIDs, true));
            }
        }

        /// <summary>
        /// Sorting needs the list's Tag to be a CvxListViewContentType of a sortable kind. Lists
        /// without a Tag, or with a type outside the sortable set, ignore header clicks, and
        /// virtual-mode lists are skipped as well.
        /// </summary>
        private void lv_Generic_ColumnClick(object? sender, ColumnClickEventArgs e)
        {
            var myListView = sender as ListView;
            if (myListView!.Tag == null)
            {
                return;
            }
            CvxListViewContentType myContentType = (CvxListViewContentType)myListView!.Tag;

            if (!CvxListViewTools.ListViewSortableContentTypes.Contains(myContentType))
            {
                return;
            }
            if (!myListView!.VirtualMode)
            {
                CvxListViewTools.SortLvByColumnIndex(myListView, e.Column, false);
            }
        }

        private void lvGeneric_MouseClick(object? sender, MouseEventArgs e)
        {
            var myListView = sender as ListView;
            // Opens the menu only when the right-click lands on the focused row, and stores the
            // list in the menu's Tag before Show so the Opening handler can find it.
            if (e.Button == MouseButtons.Right && myListView!.FocusedItem != null && myListView.FocusedItem.Bounds.Contains(e.Location))
            {
                myObjectSearchMenu.Tag = myListView;
                myObjectSearchMenu.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        private void lvGeneric_MouseMove(object? sender, MouseEventArgs e)
        {
            // Feeds the previous position back in each time and keeps the one returned for the
            // next move.
            mLastPos = CvxListViewTools.DisplayToolTip(mLastPos, tTipViolations, e, sender as ListView);
        }

        private void lvGeneric_MouseLeave(object? sender, EventArgs e)
        {
            // Setting empty text removes the tooltip once the pointer leaves the list.
            tTipViolations!.SetToolTip((sender as ListView)!, string.Empty);
        }

        /// <summary>
        /// Rows with no object id in their Tag cannot stay checked, so a check on them is undone at
        /// once and they can never reach CheckedObjectIds.
        /// </summary>
        private void lvGeneric_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Tag == null)
            {
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// When the helper reports a column index above 0, setting NewValue to CurrentValue cancels
        /// the toggle. A check then changes only when the helper reports column 0 or less.
        /// </summary>
        private void lvGeneric_ItemCheck(object? sender, ItemCheckEventArgs e)
        {
            int lvColumnIndex = CvxListViewTools.GetOptionsFormHitListViewColumnIndex(sender as ListView);
            if (lvColumnIndex > 0)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
        }

        private void lvGeneric_KeyDown(object? sender, KeyEventArgs e)
        {
            ListView? myListView = sender as ListView;
            // When the shortcut helper handles the key, highlighting is skipped. Otherwise the
            // selected rows' objects are passed to the highlight helper with true on key down and
            // false on key up.
            if (CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(myListView, e, true, ref global_LastSelectedLv, ref global_LastSelectedLvItemName, allowDwgEditing))
            {
                return;
            }
            CvxListViewTools.HighlightByObjectIdListFromSelectedListViewItems(myListView, true);
        }

        private void lvGeneric_KeyUp(object? sender, KeyEventArgs e)
        {
            ListView? myListView = sender as ListView;
            if (CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(myListView, e, false, ref global_LastSelectedLv, ref global_LastSelectedLvItemName, allowDwgEditing))
            {
                return;
            }
            CvxListViewTools.HighlightByObjectIdListFromSelectedListViewItems(myListView, false);
        }

        /// <summary>
        /// Every tab is filtered, not just the visible one, so switching tabs shows results that
        /// already match. Labels are recounted afterwards because most counts follow the filtered
        /// lists.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            updateSearch(lvAlignments, tPageAlignments);
            updateSearch(lvAssemblies, tPageAssemblies);
            updateSearch(lvBaseSubassemblies, tPageBaseSubassemblies);
            updateSearch(lvCorridors, tPageCorridors);
            updateSearch(lvPointGroups, tPagePointGroups);
            updateSearch(lvSurfaces, tPageSurfaces);
            updateSearch(lvParcels, tPageParcels);
            updateSearch(lvCatchments, tPageCatchments);
            updateSearch(lvFeatureLines, tPageFeaturelines);
            updateSearch(lvPipeNetworks, tPagePipeNetworks);
            updateSearch(lvPressureNetworks, tPagePressureNetworks);
            updateSearch(lvSampleLineGroups, tPageSampleLineGroups);
            updateSearch(lvPropertySetDefs, tPagePropertySetDefs);
            updateSearch(lvBlocks, tPageBlocks);
            updateTabLabels();
        }

        private void txtSearch_KeyDown(object? sender, KeyEventArgs e)
        {
            // Marks Enter as handled in the search box.
            e.Handled = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter;
        }

        private void textSearch_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
        {
            // Marking Enter as an input key sends it to the text box instead of letting the form
            // treat it as a dialog key, so the AcceptButton is not triggered from the search box.
            e.IsInputKey = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter;
        }

        /// <summary>
        /// In checkbox mode the ids are gathered from every tab, but only from rows still in Items,
        /// so checked rows hidden by the search do not count. Rows with a null Tag or an invalid id
        /// are skipped.
        /// </summary>
        private void btnOk_Click(object? sender, EventArgs e)
        {
            if (showCheckBoxes)
            {
                foreach (TabPage tPage in tCtrlSearch.TabPages)
                {
                    foreach (var ctrl in tPage.Controls)
                    {
                        if (ctrl is ListView lv)
                        {
                            foreach (ListViewItem item in lv.CheckedItems)
                            {
                                if (item.Tag != null)
                                {
                                    ObjectId id = (ObjectId)item.Tag;
                                    if (NetApi.IsValidObjectId(id))
                                    {
                                        CheckedObjectIds.Add(id);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In single-select mode only the visible tab counts. If it does not have exactly
                // one selected row, or that row has a null Tag, the method returns before Close,
                // and SelectedObjectId keeps the value passed to the constructor.
                foreach (TabPage tPage in tCtrlSearch.TabPages)
                {
                    if (tCtrlSearch.SelectedTab == tPage)
                    {
                        foreach (var ctrl in tPage.Controls)
                        {
                            if (ctrl is ListView lv)
                            {
                                if (lv.SelectedItems.Count != 1)
                                {
                                    return;
                                }
                                if (lv.SelectedItems[0].Tag == null)
                                {
                                    return;
                                }
                                SelectedObjectId = (ObjectId)lv.SelectedItems[0].Tag;
                                // Each tab holds one list view, so the search stops at the first
                                // one found.
                                break;
                            }
                        }
                    }
                }
            }
            Close();
        }

        private void btn_Cancel(object? sender, EventArgs e)
        {
            Close();
        }

        #region Dispose and Designer Code

        /// <summary>
        /// Owns the image list, tooltip and context menu, which InitializeComponent creates with
        /// this container, so disposing it releases them.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.ListView lvAlignments;
        internal System.Windows.Forms.ListView lvSurfaces;
        private System.Windows.Forms.ToolTip tTipViolations;
        internal System.Windows.Forms.ListView lvAssemblies;
        internal System.Windows.Forms.ListView lvPointGroups;
        internal System.Windows.Forms.ListView lvCorridors;
        internal System.Windows.Forms.ListView lvFeatureLines;
        internal System.Windows.Forms.ListView lvParcels;
        internal System.Windows.Forms.ListView lvPipeNetworks;
        internal System.Windows.Forms.ListView lvSampleLineGroups;
        internal System.Windows.Forms.ListView lvBlocks;
        private System.Windows.Forms.ContextMenuStrip myObjectSearchMenu;
        private System.Windows.Forms.Label lbSearch;
        internal System.Windows.Forms.TabControl tCtrlSearch;
        internal System.Windows.Forms.TabPage tPageAlignments;
        internal System.Windows.Forms.TabPage tPageSurfaces;
        internal System.Windows.Forms.TabPage tPageAssemblies;
        internal System.Windows.Forms.TabPage tPagePointGroups;
        internal System.Windows.Forms.TabPage tPageCorridors;
        internal System.Windows.Forms.TabPage tPageFeaturelines;
        internal System.Windows.Forms.TabPage tPageParcels;
        internal System.Windows.Forms.TabPage tPagePipeNetworks;
        internal System.Windows.Forms.TabPage tPageSampleLineGroups;
        internal System.Windows.Forms.TabPage tPageBlocks;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList_16;
        internal System.Windows.Forms.TabPage tPagePressureNetworks;
        internal System.Windows.Forms.ListView lvPressureNetworks;
        internal System.Windows.Forms.TabPage tPageCatchments;
        internal System.Windows.Forms.ListView lvCatchments;
        internal System.Windows.Forms.TabPage tPagePropertySetDefs;
        internal System.Windows.Forms.ListView lvPropertySetDefs;
        internal System.Windows.Forms.ListView lvBaseSubassemblies;
        internal System.Windows.Forms.TabPage tPageBaseSubassemblies;

        /// <summary>
        /// Disposes the components container only when called from Dispose rather than from a
        /// finalizer; the base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires only KeyDown and KeyUp on the list views; their other
        /// handlers are attached in Load. AcceptButton and CancelButton map Enter and Escape to the
        /// two buttons, and each button carries a DialogResult for modal use.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectSearchForm));
            lvAlignments = new System.Windows.Forms.ListView();
            imageList_16 = new System.Windows.Forms.ImageList(components);
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            tCtrlSearch = new System.Windows.Forms.TabControl();
            tPageAlignments = new System.Windows.Forms.TabPage();
            tPageAssemblies = new System.Windows.Forms.TabPage();
            lvAssemblies = new System.Windows.Forms.ListView();
            tPageBaseSubassemblies = new System.Windows.Forms.TabPage();
            lvBaseSubassemblies = new System.Windows.Forms.ListView();
            tPageCorridors = new System.Windows.Forms.TabPage();
            lvCorridors = new System.Windows.Forms.ListView();
            tPagePointGroups = new System.Windows.Forms.TabPage();
            lvPointGroups = new System.Windows.Forms.ListView();
            tPageSurfaces = new System.Windows.Forms.TabPage();
            lvSurfaces = new System.Windows.Forms.ListView();
            tPageFeaturelines = new System.Windows.Forms.TabPage();
            lvFeatureLines = new System.Windows.Forms.ListView();
            tPageParcels = new System.Windows.Forms.TabPage();
            lvParcels = new System.Windows.Forms.ListView();
            tPageCatchments = new System.Windows.Forms.TabPage();
            lvCatchments = new System.Windows.Forms.ListView();
            tPagePipeNetworks = new System.Windows.Forms.TabPage();
            lvPipeNetworks = new System.Windows.Forms.ListView();
            tPagePressureNetworks = new System.Windows.Forms.TabPage();
            lvPressureNetworks = new System.Windows.Forms.ListView();
            tPageSampleLineGroups = new System.Windows.Forms.TabPage();
            lvSampleLineGroups = new System.Windows.Forms.ListView();
            tPageBlocks = new System.Windows.Forms.TabPage();
            lvBlocks = new System.Windows.Forms.ListView();
            tPagePropertySetDefs = new System.Windows.Forms.TabPage();
            lvPropertySetDefs = new System.Windows.Forms.ListView();
            tTipViolations = new System.Windows.Forms.ToolTip(components);
            myObjectSearchMenu = new System.Windows.Forms.ContextMenuStrip(components);
            lbSearch = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            txtSearch = new System.Windows.Forms.TextBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tCtrlSearch.SuspendLayout();
            tPageAlignments.SuspendLayout();
            tPageAssemblies.SuspendLayout();
            tPageBaseSubassemblies.SuspendLayout();
            tPageCorridors.SuspendLayout();
            tPagePointGroups.SuspendLayout();
            tPageSurfaces.SuspendLayout();
            tPageFeaturelines.SuspendLayout();
            tPageParcels.SuspendLayout();
            tPageCatchments.SuspendLayout();
            tPagePipeNetworks.SuspendLayout();
            tPagePressureNetworks.SuspendLayout();
            tPageSampleLineGroups.SuspendLayout();
            tPageBlocks.SuspendLayout();
            tPagePropertySetDefs.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // lvAlignments
            // 
            lvAlignments.AllowColumnReorder = true;
            lvAlignments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvAlignments.Dock = System.Windows.Forms.DockStyle.Fill;
            lvAlignments.FullRowSelect = true;
            lvAlignments.Location = new System.Drawing.Point(3, 3);
            lvAlignments.Margin = new System.Windows.Forms.Padding(2);
            lvAlignments.Name = "lvAlignments";
            lvAlignments.Size = new System.Drawing.Size(828, 328);
            lvAlignments.SmallImageList = imageList_16;
            lvAlignments.TabIndex = 0;
            lvAlignments.UseCompatibleStateImageBehavior = false;
            lvAlignments.View = System.Windows.Forms.View.Details;
            lvAlignments.KeyDown += lvGeneric_KeyDown;
            lvAlignments.KeyUp += lvGeneric_KeyUp;
            // 
            // imageList_16
            // 
            imageList_16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList_16.ImageSize = new System.Drawing.Size(16, 16);
            imageList_16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(688, 407);
            btnOk.Margin = new System.Windows.Forms.Padding(2);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(772, 407);
            btnCancel.Margin = new System.Windows.Forms.Padding(2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btn_Cancel;
            // 
            // tCtrlSearch
            // 
            tCtrlSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tCtrlSearch.Controls.Add(tPageAlignments);
            tCtrlSearch.Controls.Add(tPageAssemblies);
            tCtrlSearch.Controls.Add(tPageBaseSubassemblies);
            tCtrlSearch.Controls.Add(tPageCorridors);
            tCtrlSearch.Controls.Add(tPagePointGroups);
            tCtrlSearch.Controls.Add(tPageSurfaces);
            tCtrlSearch.Controls.Add(tPageFeaturelines);
            tCtrlSearch.Controls.Add(tPageParcels);
            tCtrlSearch.Controls.Add(tPageCatchments);
            tCtrlSearch.Controls.Add(tPagePipeNetworks);
            tCtrlSearch.Controls.Add(tPagePressureNetworks);
            tCtrlSearch.Controls.Add(tPageSampleLineGroups);
            tCtrlSearch.Controls.Add(tPageBlocks);
            tCtrlSearch.Controls.Add(tPagePropertySetDefs);
            tCtrlSearch.ImageList = imageList_16;
            tCtrlSearch.Location = new System.Drawing.Point(11, 40);
            tCtrlSearch.Margin = new System.Windows.Forms.Padding(2);
            tCtrlSearch.Name = "tCtrlSearch";
            tCtrlSearch.Padding = new System.Drawing.Point(9, 4);
            tCtrlSearch.SelectedIndex = 0;
            tCtrlSearch.ShowToolTips = true;
            tCtrlSearch.Size = new System.Drawing.Size(842, 363);
            tCtrlSearch.TabIndex = 2;
            // 
            // tPageAlignments
            // 
            tPageAlignments.Controls.Add(lvAlignments);
            tPageAlignments.Location = new System.Drawing.Point(4, 25);
            tPageAlignments.Name = "tPageAlignments";
            tPageAlignments.Padding = new System.Windows.Forms.Padding(3);
            tPageAlignments.Size = new System.Drawing.Size(834, 334);
            tPageAlignments.TabIndex = 0;
            tPageAlignments.Text = "ALIGNMENTS";
            tPageAlignments.UseVisualStyleBackColor = true;
            // 
            // tPageAssemblies
            // 
            tPageAssemblies.Controls.Add(lvAssemblies);
            tPageAssemblies.Location = new System.Drawing.Point(4, 26);
            tPageAssemblies.Name = "tPageAssemblies";
            tPageAssemblies.Padding = new System.Windows.Forms.Padding(3);
            tPageAssemblies.Size = new System.Drawing.Size(834, 333);
            tPageAssemblies.TabIndex = 2;
            tPageAssemblies.Text = "ASSEMBLIES";
            tPageAssemblies.UseVisualStyleBackColor = true;
            // 
            // lvAssemblies
            // 
            lvAssemblies.AllowColumnReorder = true;
            lvAssemblies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvAssemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            lvAssemblies.FullRowSelect = true;
            lvAssemblies.Location = new System.Drawing.Point(3, 3);
            lvAssemblies.Margin = new System.Windows.Forms.Padding(2);
            lvAssemblies.Name = "lvAssemblies";
            lvAssemblies.Size = new System.Drawing.Size(828, 327);
            lvAssemblies.SmallImageList = imageList_16;
            lvAssemblies.TabIndex = 3;
            lvAssemblies.UseCompatibleStateImageBehavior = false;
            lvAssemblies.View = System.Windows.Forms.View.Details;
            lvAssemblies.KeyDown += lvGeneric_KeyDown;
            lvAssemblies.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageBaseSubassemblies
            // 
            tPageBaseSubassemblies.Controls.Add(lvBaseSubassemblies);
            tPageBaseSubassemblies.Location = new System.Drawing.Point(4, 26);
            tPageBaseSubassemblies.Name = "tPageBaseSubassemblies";
            tPageBaseSubassemblies.Padding = new System.Windows.Forms.Padding(3);
            tPageBaseSubassemblies.Size = new System.Drawing.Size(834, 333);
            tPageBaseSubassemblies.TabIndex = 13;
            tPageBaseSubassemblies.Text = "SUBASSEMBLIES";
            tPageBaseSubassemblies.UseVisualStyleBackColor = true;
            // 
            // lvBaseSubassemblies
            // 
            lvBaseSubassemblies.AllowColumnReorder = true;
            lvBaseSubassemblies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvBaseSubassemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            lvBaseSubassemblies.FullRowSelect = true;
            lvBaseSubassemblies.Location = new System.Drawing.Point(3, 3);
            lvBaseSubassemblies.Margin = new System.Windows.Forms.Padding(2);
            lvBaseSubassemblies.Name = "lvBaseSubassemblies";
            lvBaseSubassemblies.Size = new System.Drawing.Size(828, 327);
            lvBaseSubassemblies.SmallImageList = imageList_16;
            lvBaseSubassemblies.TabIndex = 4;
            lvBaseSubassemblies.UseCompatibleStateImageBehavior = false;
            lvBaseSubassemblies.View = System.Windows.Forms.View.Details;
            lvBaseSubassemblies.KeyDown += lvGeneric_KeyDown;
            lvBaseSubassemblies.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageCorridors
            // 
            tPageCorridors.Controls.Add(lvCorridors);
            tPageCorridors.Location = new System.Drawing.Point(4, 26);
            tPageCorridors.Name = "tPageCorridors";
            tPageCorridors.Padding = new System.Windows.Forms.Padding(3);
            tPageCorridors.Size = new System.Drawing.Size(834, 333);
            tPageCorridors.TabIndex = 4;
            tPageCorridors.Text = "CORRIDORS";
            tPageCorridors.UseVisualStyleBackColor = true;
            // 
            // lvCorridors
            // 
            lvCorridors.AllowColumnReorder = true;
            lvCorridors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvCorridors.Dock = System.Windows.Forms.DockStyle.Fill;
            lvCorridors.FullRowSelect = true;
            lvCorridors.Location = new System.Drawing.Point(3, 3);
            lvCorridors.Margin = new System.Windows.Forms.Padding(2);
            lvCorridors.Name = "lvCorridors";
            lvCorridors.Size = new System.Drawing.Size(828, 327);
            lvCorridors.SmallImageList = imageList_16;
            lvCorridors.TabIndex = 3;
            lvCorridors.UseCompatibleStateImageBehavior = false;
            lvCorridors.View = System.Windows.Forms.View.Details;
            lvCorridors.KeyDown += lvGeneric_KeyDown;
            lvCorridors.KeyUp += lvGeneric_KeyUp;
            // 
            // tPagePointGroups
            // 
            tPagePointGroups.Controls.Add(lvPointGroups);
            tPagePointGroups.Location = new System.Drawing.Point(4, 26);
            tPagePointGroups.Name = "tPagePointGroups";
            tPagePointGroups.Padding = new System.Windows.Forms.Padding(3);
            tPagePointGroups.Size = new System.Drawing.Size(834, 333);
            tPagePointGroups.TabIndex = 3;
            tPagePointGroups.Text = "POINT GROUPS";
            tPagePointGroups.UseVisualStyleBackColor = true;
            // 
            // lvPointGroups
            // 
            lvPointGroups.AllowColumnReorder = true;
            lvPointGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvPointGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            lvPointGroups.FullRowSelect = true;
            lvPointGroups.Location = new System.Drawing.Point(3, 3);
            lvPointGroups.Margin = new System.Windows.Forms.Padding(2);
            lvPointGroups.Name = "lvPointGroups";
            lvPointGroups.Size = new System.Drawing.Size(828, 327);
            lvPointGroups.SmallImageList = imageList_16;
            lvPointGroups.TabIndex = 3;
            lvPointGroups.UseCompatibleStateImageBehavior = false;
            lvPointGroups.View = System.Windows.Forms.View.Details;
            lvPointGroups.KeyDown += lvGeneric_KeyDown;
            lvPointGroups.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageSurfaces
            // 
            tPageSurfaces.Controls.Add(lvSurfaces);
            tPageSurfaces.Location = new System.Drawing.Point(4, 26);
            tPageSurfaces.Name = "tPageSurfaces";
            tPageSurfaces.Padding = new System.Windows.Forms.Padding(3);
            tPageSurfaces.Size = new System.Drawing.Size(834, 333);
            tPageSurfaces.TabIndex = 1;
            tPageSurfaces.Text = "SURFACES";
            tPageSurfaces.UseVisualStyleBackColor = true;
            // 
            // lvSurfaces
            // 
            lvSurfaces.AllowColumnReorder = true;
            lvSurfaces.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvSurfaces.Dock = System.Windows.Forms.DockStyle.Fill;
            lvSurfaces.FullRowSelect = true;
            lvSurfaces.Location = new System.Drawing.Point(3, 3);
            lvSurfaces.Margin = new System.Windows.Forms.Padding(2);
            lvSurfaces.Name = "lvSurfaces";
            lvSurfaces.Size = new System.Drawing.Size(828, 327);
            lvSurfaces.SmallImageList = imageList_16;
            lvSurfaces.TabIndex = 3;
            lvSurfaces.UseCompatibleStateImageBehavior = false;
            lvSurfaces.View = System.Windows.Forms.View.Details;
            lvSurfaces.KeyDown += lvGeneric_KeyDown;
            lvSurfaces.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageFeaturelines
            // 
            tPageFeaturelines.Controls.Add(lvFeatureLines);
            tPageFeaturelines.Location = new System.Drawing.Point(4, 26);
            tPageFeaturelines.Name = "tPageFeaturelines";
            tPageFeaturelines.Padding = new System.Windows.Forms.Padding(3);
            tPageFeaturelines.Size = new System.Drawing.Size(834, 333);
            tPageFeaturelines.TabIndex = 5;
            tPageFeaturelines.Text = "SITE FEATURE LINES";
            tPageFeaturelines.UseVisualStyleBackColor = true;
            // 
            // lvFeatureLines
            // 
            lvFeatureLines.AllowColumnReorder = true;
            lvFeatureLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvFeatureLines.Dock = System.Windows.Forms.DockStyle.Fill;
            lvFeatureLines.FullRowSelect = true;
            lvFeatureLines.Location = new System.Drawing.Point(3, 3);
            lvFeatureLines.Margin = new System.Windows.Forms.Padding(2);
            lvFeatureLines.Name = "lvFeatureLines";
            lvFeatureLines.Size = new System.Drawing.Size(828, 327);
            lvFeatureLines.SmallImageList = imageList_16;
            lvFeatureLines.TabIndex = 3;
            lvFeatureLines.UseCompatibleStateImageBehavior = false;
            lvFeatureLines.View = System.Windows.Forms.View.Details;
            lvFeatureLines.KeyDown += lvGeneric_KeyDown;
            lvFeatureLines.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageParcels
            // 
            tPageParcels.Controls.Add(lvParcels);
            tPageParcels.Location = new System.Drawing.Point(4, 26);
            tPageParcels.Name = "tPageParcels";
            tPageParcels.Padding = new System.Windows.Forms.Padding(3);
            tPageParcels.Size = new System.Drawing.Size(834, 333);
            tPageParcels.TabIndex = 6;
            tPageParcels.Text = "PARCELS";
            tPageParcels.UseVisualStyleBackColor = true;
            // 
            // lvParcels
            // 
            lvParcels.AllowColumnReorder = true;
            lvParcels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvParcels.Dock = System.Windows.Forms.DockStyle.Fill;
            lvParcels.FullRowSelect = true;
            lvParcels.Location = new System.Drawing.Point(3, 3);
            lvParcels.Margin = new System.Windows.Forms.Padding(2);
            lvParcels.Name = "lvParcels";
            lvParcels.Size = new System.Drawing.Size(828, 327);
            lvParcels.SmallImageList = imageList_16;
            lvParcels.TabIndex = 3;
            lvParcels.UseCompatibleStateImageBehavior = false;
            lvParcels.View = System.Windows.Forms.View.Details;
            lvParcels.KeyDown += lvGeneric_KeyDown;
            lvParcels.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageCatchments
            // 
            tPageCatchments.Controls.Add(lvCatchments);
            tPageCatchments.Location = new System.Drawing.Point(4, 26);
            tPageCatchments.Name = "tPageCatchments";
            tPageCatchments.Padding = new System.Windows.Forms.Padding(3);
            tPageCatchments.Size = new System.Drawing.Size(834, 333);
            tPageCatchments.TabIndex = 11;
            tPageCatchments.Text = "CATCHMENTS";
            tPageCatchments.UseVisualStyleBackColor = true;
            // 
            // lvCatchments
            // 
            lvCatchments.AllowColumnReorder = true;
            lvCatchments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvCatchments.Dock = System.Windows.Forms.DockStyle.Fill;
            lvCatchments.FullRowSelect = true;
            lvCatchments.Location = new System.Drawing.Point(3, 3);
            lvCatchments.Margin = new System.Windows.Forms.Padding(2);
            lvCatchments.Name = "lvCatchments";
            lvCatchments.Size = new System.Drawing.Size(828, 327);
            lvCatchments.SmallImageList = imageList_16;
            lvCatchments.TabIndex = 4;
            lvCatchments.UseCompatibleStateImageBehavior = false;
            lvCatchments.View = System.Windows.Forms.View.Details;
            lvCatchments.KeyDown += lvGeneric_KeyDown;
            lvCatchments.KeyUp += lvGeneric_KeyUp;
            // 
            // tPagePipeNetworks
            // 
            tPagePipeNetworks.Controls.Add(lvPipeNetworks);
            tPagePipeNetworks.Location = new System.Drawing.Point(4, 26);
            tPagePipeNetworks.Name = "tPagePipeNetworks";
            tPagePipeNetworks.Padding = new System.Windows.Forms.Padding(3);
            tPagePipeNetworks.Size = new System.Drawing.Size(834, 333);
            tPagePipeNetworks.TabIndex = 7;
            tPagePipeNetworks.Text = "PIPE NETWORKS";
            tPagePipeNetworks.UseVisualStyleBackColor = true;
            // 
            // lvPipeNetworks
            // 
            lvPipeNetworks.AllowColumnReorder = true;
            lvPipeNetworks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvPipeNetworks.Dock = System.Windows.Forms.DockStyle.Fill;
            lvPipeNetworks.FullRowSelect = true;
            lvPipeNetworks.Location = new System.Drawing.Point(3, 3);
            lvPipeNetworks.Margin = new System.Windows.Forms.Padding(2);
            lvPipeNetworks.Name = "lvPipeNetworks";
            lvPipeNetworks.Size = new System.Drawing.Size(828, 327);
            lvPipeNetworks.SmallImageList = imageList_16;
            lvPipeNetworks.TabIndex = 3;
            lvPipeNetworks.UseCompatibleStateImageBehavior = false;
            lvPipeNetworks.View = System.Windows.Forms.View.Details;
            lvPipeNetworks.KeyDown += lvGeneric_KeyDown;
            lvPipeNetworks.KeyUp += lvGeneric_KeyUp;
            // 
            // tPagePressureNetworks
            // 
            tPagePressureNetworks.Controls.Add(lvPressureNetworks);
            tPagePressureNetworks.Location = new System.Drawing.Point(4, 26);
            tPagePressureNetworks.Name = "tPagePressureNetworks";
            tPagePressureNetworks.Padding = new System.Windows.Forms.Padding(3);
            tPagePressureNetworks.Size = new System.Drawing.Size(834, 333);
            tPagePressureNetworks.TabIndex = 10;
            tPagePressureNetworks.Text = "PRESSURE NETWORKS";
            tPagePressureNetworks.UseVisualStyleBackColor = true;
            // 
            // lvPressureNetworks
            // 
            lvPressureNetworks.AllowColumnReorder = true;
            lvPressureNetworks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvPressureNetworks.Dock = System.Windows.Forms.DockStyle.Fill;
            lvPressureNetworks.FullRowSelect = true;
            lvPressureNetworks.Location = new System.Drawing.Point(3, 3);
            lvPressureNetworks.Margin = new System.Windows.Forms.Padding(2);
            lvPressureNetworks.Name = "lvPressureNetworks";
            lvPressureNetworks.Size = new System.Drawing.Size(828, 327);
            lvPressureNetworks.SmallImageList = imageList_16;
            lvPressureNetworks.TabIndex = 4;
            lvPressureNetworks.UseCompatibleStateImageBehavior = false;
            lvPressureNetworks.View = System.Windows.Forms.View.Details;
            lvPressureNetworks.KeyDown += lvGeneric_KeyDown;
            lvPressureNetworks.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageSampleLineGroups
            // 
            tPageSampleLineGroups.Controls.Add(lvSampleLineGroups);
            tPageSampleLineGroups.Location = new System.Drawing.Point(4, 26);
            tPageSampleLineGroups.Name = "tPageSampleLineGroups";
            tPageSampleLineGroups.Padding = new System.Windows.Forms.Padding(3);
            tPageSampleLineGroups.Size = new System.Drawing.Size(834, 333);
            tPageSampleLineGroups.TabIndex = 8;
            tPageSampleLineGroups.Text = "SAMPLE LINE GROUPS";
            tPageSampleLineGroups.UseVisualStyleBackColor = true;
            // 
            // lvSampleLineGroups
            // 
            lvSampleLineGroups.AllowColumnReorder = true;
            lvSampleLineGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvSampleLineGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            lvSampleLineGroups.FullRowSelect = true;
            lvSampleLineGroups.Location = new System.Drawing.Point(3, 3);
            lvSampleLineGroups.Margin = new System.Windows.Forms.Padding(2);
            lvSampleLineGroups.Name = "lvSampleLineGroups";
            lvSampleLineGroups.Size = new System.Drawing.Size(828, 327);
            lvSampleLineGroups.SmallImageList = imageList_16;
            lvSampleLineGroups.TabIndex = 3;
            lvSampleLineGroups.UseCompatibleStateImageBehavior = false;
            lvSampleLineGroups.View = System.Windows.Forms.View.Details;
            lvSampleLineGroups.KeyDown += lvGeneric_KeyDown;
            lvSampleLineGroups.KeyUp += lvGeneric_KeyUp;
            // 
            // tPageBlocks
            // 
            tPageBlocks.Controls.Add(lvBlocks);
            tPageBlocks.Location = new System.Drawing.Point(4, 26);
            tPageBlocks.Name = "tPageBlocks";
            tPageBlocks.Padding = new System.Windows.Forms.Padding(3);
            tPageBlocks.Size = new System.Drawing.Size(834, 333);
            tPageBlocks.TabIndex = 9;
            tPageBlocks.Text = "AUTOCAD BLOCKS";
            tPageBlocks.UseVisualStyleBackColor = true;
            // 
            // lvBlocks
            // 
            lvBlocks.AllowColumnReorder = true;
            lvBlocks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            lvBlocks.FullRowSelect = true;
            lvBlocks.Location = new System.Drawing.Point(3, 3);
            lvBlocks.Margin = new System.Windows.Forms.Padding(2);
            lvBlocks.Name = "lvBlocks";
            lvBlocks.Size = new System.Drawing.Size(828, 327);
            lvBlocks.SmallImageList = imageList_16;
            lvBlocks.TabIndex = 3;
            lvBlocks.UseCompatibleStateImageBehavior = false;
            lvBlocks.View = System.Windows.Forms.View.Details;
            lvBlocks.KeyDown += lvGeneric_KeyDown;
            lvBlocks.KeyUp += lvGeneric_KeyUp;
            // 
            // tPagePropertySetDefs
            // 
            tPagePropertySetDefs.Controls.Add(lvPropertySetDefs);
            tPagePropertySetDefs.Location = new System.Drawing.Point(4, 26);
            tPagePropertySetDefs.Name = "tPagePropertySetDefs";
            tPagePropertySetDefs.Padding = new System.Windows.Forms.Padding(3);
            tPagePropertySetDefs.Size = new System.Drawing.Size(834, 333);
            tPagePropertySetDefs.TabIndex = 12;
            tPagePropertySetDefs.Text = "PROPERTY SETS";
            tPagePropertySetDefs.UseVisualStyleBackColor = true;
            // 
            // lvPropertySetDefs
            // 
            lvPropertySetDefs.AllowColumnReorder = true;
            lvPropertySetDefs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvPropertySetDefs.Dock = System.Windows.Forms.DockStyle.Fill;
            lvPropertySetDefs.FullRowSelect = true;
            lvPropertySetDefs.Location = new System.Drawing.Point(3, 3);
            lvPropertySetDefs.Margin = new System.Windows.Forms.Padding(2);
            lvPropertySetDefs.Name = "lvPropertySetDefs";
            lvPropertySetDefs.Size = new System.Drawing.Size(828, 327);
            lvPropertySetDefs.SmallImageList = imageList_16;
            lvPropertySetDefs.TabIndex = 4;
            lvPropertySetDefs.UseCompatibleStateImageBehavior = false;
            lvPropertySetDefs.View = System.Windows.Forms.View.Details;
            lvPropertySetDefs.KeyDown += lvGeneric_KeyDown;
            lvPropertySetDefs.KeyUp += lvGeneric_KeyUp;
            // 
            // tTipViolations
            // 
            tTipViolations.AutomaticDelay = 1000;
            tTipViolations.AutoPopDelay = 5000;
            tTipViolations.InitialDelay = 1000;
            tTipViolations.ReshowDelay = 200;
            tTipViolations.ShowAlways = true;
            tTipViolations.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            tTipViolations.UseAnimation = false;
            tTipViolations.UseFading = false;
            // 
            // myObjectSearchMenu
            // 
            myObjectSearchMenu.Name = "myGenericMenu";
            myObjectSearchMenu.Size = new System.Drawing.Size(61, 4);
            myObjectSearchMenu.Opening += myObjectSearchMenu_Opening;
            // 
            // lbSearch
            // 
            lbSearch.AutoSize = true;
            lbSearch.Location = new System.Drawing.Point(15, 16);
            lbSearch.Name = "lbSearch";
            lbSearch.Size = new System.Drawing.Size(51, 13);
            lbSearch.TabIndex = 0;
            lbSearch.Text = "SEARCH:";
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.BackColor = System.Drawing.SystemColors.Window;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(txtSearch);
            panel1.Controls.Add(pictureBox1);
            panel1.Location = new System.Drawing.Point(166, 11);
            panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(686, 23);
            panel1.TabIndex = 1;
            // 
            // txtSearch
            // 
            txtSearch.BackColor = System.Drawing.SystemColors.Window;
            txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            txtSearch.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtSearch.Location = new System.Drawing.Point(25, 0);
            txtSearch.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(659, 20);
            txtSearch.TabIndex = 0;
            txtSearch.WordWrap = false;
            txtSearch.TextChanged += txtSearch_TextChanged;
            txtSearch.KeyDown += txtSearch_KeyDown;
            txtSearch.PreviewKeyDown += textSearch_PreviewKeyDown;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(25, 21);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // ObjectSearchForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(864, 441);
            Controls.Add(panel1);
            Controls.Add(lbSearch);
            Controls.Add(tCtrlSearch);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(500, 280);
            Name = "ObjectSearchForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "SELECT TARGET OBJECT";
            Load += objectSearchForm_Load;
            tCtrlSearch.ResumeLayout(false);
            tPageAlignments.ResumeLayout(false);
            tPageAssemblies.ResumeLayout(false);
            tPageBaseSubassemblies.ResumeLayout(false);
            tPageCorridors.ResumeLayout(false);
            tPagePointGroups.ResumeLayout(false);
            tPageSurfaces.ResumeLayout(false);
            tPageFeaturelines.ResumeLayout(false);
            tPageParcels.ResumeLayout(false);
            tPageCatchments.ResumeLayout(false);
            tPagePipeNetworks.ResumeLayout(false);
            tPagePressureNetworks.ResumeLayout(false);
            tPageSampleLineGroups.ResumeLayout(false);
            tPageBlocks.ResumeLayout(false);
            tPagePropertySetDefs.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
