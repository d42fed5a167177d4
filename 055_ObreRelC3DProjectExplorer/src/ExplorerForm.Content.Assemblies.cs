/*
 * Fills the explorer form's assembly-related list views from the active Civil 3D drawing. These
 * are the assembly list, the rows of one selected assembly grouped by baseline and group, that
 * subassembly's parameters, the base subassembly list, the merged parameters of several selected
 * subassemblies, and lists of corridor regions. Each fill method first prepares the target view
 * with InitializeListViewContentUpdate, builds its rows, and then loads them with
 * FinalizeListViewContentUpdate or the virtual-mode variant, which also applies the selection
 * handles. The subassembly and parameter fills read the object id of the item selected in a parent
 * list view, so the parent must be filled and selected first. Subassembly rows are built from the
 * form's baseSubassemblies_forMainUI list, and only assemblies and groups are read from the
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.ApplicationServices;

using SDA = System.Drawing.Drawing2D;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Builds one row per assembly of the active Civil document, in name order. Assemblies with
        /// an invalid id or an empty property array are skipped, and the rest are checked for
        /// violations and passed through the violation filter. With updateAssemblyViewCache set and
        /// no row left, the assembly preview is refitted.
        /// </summary>
        private void fillAssembliesListView(bool rebuildColumns, ListView myContentLv, ListView lvForSubAssemblies, StatusStrip statusStrip, string[] selectedObjectHandles, CvxAssemblyFilter assemblyFilter, bool updateAssemblyViewCache, LayoutStyle lStyle, bool isEditable)
        {
            var currDrawing = CivilApplication.ActiveDocument;

            // With no active Civil document the method returns before anything is cleared, so
            // every list keeps its previous contents.
            if (currDrawing == null)
                return;

            // The subassembly rows belong to the previously selected assembly, so that list and
            // the totals row of the ssSubassemblies strip are emptied before the assemblies are
            // reloaded.
            if (lvForSubAssemblies != null)
            {
                lvForSubAssemblies.BeginUpdate();
                lvForSubAssemblies.Items.Clear();
                lvForSubAssemblies.EndUpdate();

                // must clear status strip
                CvxListViewTools.ClearStatusStripTotalsRowContent(ssSubassemblies, lStyle, totalsImage);
            }

            int numberOfViolatedAssemblies = 0;
            int numberOfAssembliesUsedInBaselines = 0;

            List<ListViewItem> items = new List<ListViewItem>();

            // Every assembly row receives the returned array as parameterIndexes, and the other
            // fills use only its Length as the column count for their header rows.
            int[] zeroCounts = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.AssemblyDataColumns, false, CvxListViewContentType.Assemblies, isEditable, statusStrip, lStyle, totalsImage);

            // Holds the id and property values of each row that passed the filter. After the loop
            // only its Count is read, to tell whether the list ended up empty.
            Dictionary<ObjectId, string[]> tempCacheForCorridorLookup = new Dictionary<ObjectId, string[]>();

            // One transaction spans the whole loop, so every assembly and the referenced-assembly
            // collection are read within the same transaction. Objects are only opened for read
            // and no Commit is made.
            using (Transaction tempTS = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Names are gathered first so the ids can be sorted by display name before any row
                // is built.
                Dictionary<ObjectId, string> assemblyIdNames = new Dictionary<ObjectId, string>();
                using (AssemblyCollection asmCol = currDrawing.AssemblyCollection)
                {
                    foreach (ObjectId id in asmCol)
                        assemblyIdNames.Add(id, NetApi.GetCivil3DObjectNameByObjectId(id));
                }

                // This collection is used twice: by the violation check and to count the
                // assemblies it contains.
                using (ObjectIdCollection refAssemIdCol = NetApi.GetReferencedAssembliesCollectionFromCurrentDrawing(tempTS))
                {
                    foreach (var id in assemblyIdNames.OrderBy(x => x.Value, new CvxAlphanumericStringComparer()))
                    {
                        // note: id is a key, id.Value is a string value
                        if (!NetApi.IsValidObjectId(id.Key)) continue;
                        int numberOfReferencingSubassemblies = 0;
                        // numberOfReferencingSubassemblies is filled through ref by this call and
                        // handed on to the violation check. An empty value array drops the
                        // assembly from the list.
                        KeyValuePair<string, string[]> idValues = NetApi.GetAssemblyPropertiesByObjectId(tempTS, id.Key, ref numberOfReferencingSubassemblies, assemblyFilter, lStyle);
                        if (idValues.Value.Length == 0) continue;
                        // Assembly rows sit at indent level 0 with image index 3, and the
                        // assembly's id is stored on the row.
                        ListViewItem item = CvxListViewTools.CreateItemForConfigurableListView(0, 3, id.Key, idValues.Value, preferencesStyle, lStyle.AssemblyDataColumns, isDataShortcut: false, nameValue: idValues.Key, parameterIndexes: zeroCounts);

                        List<string> violations = new List<string>();

                        using (Assembly asm = tempTS.GetObject(id.Key, OpenMode.ForRead) as Assembly)
                        {
                            // Fills the violations list and marks the row with them. The count of
                            // the list then decides both the counter and the filter below.
                            applyAssemblyViolationsToListViewItem(tempTS, item, violations, numberOfReferencingSubassemblies, asm, refAssemIdCol);

                            if (violations.Count > 0) numberOfViolatedAssemblies++;

                            if (refAssemIdCol.Contains(asm.ObjectId)) numberOfAssembliesUsedInBaselines++;
                        }

                        // Filtering happens after the violation check, so the counters also
                        // include hidden assemblies. For example, with 5 assemblies of which 2 are
                        // violated, ShowViolatedAssemblies adds 2 rows, ShowUnviolatedAssemblies
                        // adds 3, and any other filter value adds all 5.
                        if (assemblyFilter == CvxAssemblyFilter.ShowViolatedAssemblies)
                        {
                            if (violations.Count == 0) continue;
                        }
                        else if (assemblyFilter == CvxAssemblyFilter.ShowUnviolatedAssemblies)
                        {
                            if (violations.Count > 0) continue;
                        }

                        items.Add(item);
                        tempCacheForCorridorLookup.Add(id.Key, idValues.Value);
                    }
                }
            }

            // doSort is true with column 0, so the list view applies its own sort on top of the
            // name order built above.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvAssembliesMenu, lStyle.AssemblyDataColumns, lStyle, statusStrip, totalsImage);

            // When a refresh is requested and no row was added, the preview is refitted to zoom
            // extents from the stored offset and elevation bounds. The drag point is then reset to
            // the picture box centre and the preview redrawn.
            if (updateAssemblyViewCache && tempCacheForCorridorLookup.Count == 0)
            {
                CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false, this.pBoxAssemblyView, this.preferencesStyle.AssemblyViewScaleExaggeration, this.assemblyView_MaxOffset - this.assemblyView_MinOffset, 100, this.assemblyView_MinElevation, this.assemblyView_MaxElevation, ref this.assemblyView_HorizontalScale, ref this.assemblyView_VerticalScale);
                this.assemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxAssemblyView.Width, this.pBoxAssemblyView.Height);
                this.redrawAssemblyView(this.assemblyView_DragCoords, isToClipboard: false);
            }
        }

        /// <summary>
        /// Lists the parts of the assembly selected in myParentLv: a bold Baseline header (image
        /// 5), then for each group a group row followed by its subassemblies. Each offset assembly
        /// follows with a bold header (image 6) and its groups in the same layout. Returns false
        /// only when the parent selection has no valid id; by then the content view is already
        /// initialized but left unfilled.
        /// </summary>
        private bool fillSubAssembliesListView(bool rebuildColumns, ListView myParentLv, ListView myContentLv, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            int[] zeroCounts = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SubassemblyDataColumns, false, CvxListViewContentType.Subassemblies, isEditable, statusStrip, lStyle, totalsImage);

            ObjectId assemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myParentLv);

            if (!NetApi.IsValidObjectId(assemblyId)) return false;

            List<ListViewItem> items = new List<ListViewItem>();

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The document is locked while the transaction runs so the form, outside any command,
            // can open drawing objects.
            using (doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    using (Assembly asm = ts.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
                    {
                        if (asm != null)
                        {
                            // Header rows get a zero-filled array of zeroCounts.Length entries, so
                            // they carry as many column values as the real rows.
                            items.Add(addAssemblyBaselineListViewItem(5, Localizer.GetString("EXUI_Baseline"), zeroCounts.Length));

                            foreach (AssemblyGroup assemblyGroup in asm.Groups)
                            {
                                items.Add(addAssemblyGroupListViewItem(ts, assemblyGroup, zeroCounts.Length));

                                // Subassembly rows come from the cached list, not from the
                                // drawing. The helper also sets GroupName on each returned item.
                                foreach (CvxSubassembly sub in GetSubassembliesByAssemblyGroup(this.baseSubassemblies_forMainUI, assemblyGroup))
                                {
                                    items.Add(sub.ToListViewItem(preferencesStyle, lStyle, isEditable, CvxBaseObjectType.Assembly));
                                }
                            }

                            foreach (OffsetAssembly oAsm in asm.OffsetAssemblies)
                            {
                                items.Add(addAssemblyBaselineListViewItem(6, oAsm.Name, zeroCounts.Length));

                                foreach (AssemblyGroup assemblyGroup in oAsm.Groups)
                                {
                                    items.Add(addAssemblyGroupListViewItem(ts, assemblyGroup, zeroCounts.Length));

                                    foreach (CvxSubassembly sub in GetSubassembliesByAssemblyGroup(this.baseSubassemblies_forMainUI, assemblyGroup))
                                    {
                                        items.Add(sub.ToListViewItem(preferencesStyle, lStyle, isEditable, CvxBaseObjectType.Assembly));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When the caller passes no handles, the first row in display order with a non-empty
            // Name becomes the selection. This keeps the list from opening with nothing selected.
            if (selectedObjectHandles.Length == 0 && items.Count > 0)
            {
                foreach (var item in items)
                {
                    if (!String.IsNullOrEmpty(item.Name))
                    {
                        selectedObjectHandles = new string[] { item.Name };
                        break;
                    }
                }
            }

            // The preview extents are recomputed before the rows are loaded into the list view.
            this.setAssemblyViewExtents();

            // doSort is false because sorting would break the baseline, group and subassembly
            // order built above.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, doSort: false, sortingColumnIndex: 0, resizeColumns: this.preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvSubAssembliesMenu, lStyle.SubassemblyDataColumns, lStyle, statusStrip, totalsImage);
            return true;
        }

        /// <summary>
        /// Keeps the cached subassemblies whose Id belongs to the group and orders them by their
        /// position in the group's id collection. For example, group ids [C, A, B] with cache [A,
        /// B, C, D] give [C, A, B]. GroupName is written onto the shared cached objects, so an
        /// object found in several groups ends up with the name of the last group processed.
        /// </summary>
        private static List<CvxSubassembly> GetSubassembliesByAssemblyGroup(List<CvxSubassembly> subasms, AssemblyGroup assemblyGroup)
        {
            ObjectIdCollection subassemblyIdCollection = assemblyGroup.GetSubassemblyIds();

            List<ObjectId> subassemblyIds = new List<ObjectId>();
            // The ids are copied into a List so that IndexOf can supply the sort key; every kept
            // item is in the group, so its index is never -1.
            foreach (ObjectId id in subassemblyIdCollection)
            {
                subassemblyIds.Add(id);
            }

            List<CvxSubassembly> groupkSubasms = subasms.Where(x => subassemblyIdCollection.Contains(x.Id)).OrderBy(x => subassemblyIds.IndexOf(x.Id)).ToList();

            foreach (CvxSubassembly subasm in groupkSubasms)
            {
                subasm.GroupName = assemblyGroup.Name;
            }

            return groupkSubasms;
        }

        /// <summary>
        /// Builds a header row at level 0 with one left-aligned text column, no object id and an
        /// empty name, then sets it to bold. Its value array has columnCount zeros so it lines up
        /// with the data rows.
        /// </summary>
        private ListViewItem addAssemblyBaselineListViewItem(int imageIndex, string strText, int columnCount)
        {
            DataColumnCollection tempDataColumns = new DataColumnCollection();
            tempDataColumns.AddRange(new DataColumn[] {
                new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, String.Empty)
            });
            ListViewItem baseline = CvxListViewTools.CreateItemForConfigurableListView(0, imageIndex, null, new String[] { strText }, preferencesStyle, tempDataColumns, false, String.Empty, new int[columnCount]);
            CvxListViewTools.SetItemStyleToBoldFont(baseline);
            return baseline;
        }

        /// <summary>
        /// Builds a group row at level 1 whose image shows the group's side: -1 gives image 54, 1
        /// gives 55, and any other value, such as 0, keeps 56.
        /// </summary>
        private ListViewItem addAssemblyGroupListViewItem(Transaction ts, AssemblyGroup assemblyGroup, int columnCount)
        {
            int group_side = NetApi.GetSubAssemblyGroupSide(ts, assemblyGroup);
            int side_image_index = 56;
            switch (group_side)
            {
                case -1:
                    side_image_index = 54;
                    break;

                case 1:
                    side_image_index = 55;
                    break;
            }

            DataColumnCollection tempDataColumns = new DataColumnCollection();
            tempDataColumns.AddRange(new DataColumn[] {
                new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, String.Empty)
            });
            return CvxListViewTools.CreateItemForConfigurableListView(1, side_image_index, null, new String[] { assemblyGroup.Name }, preferencesStyle, tempDataColumns, false, String.Empty, new int[columnCount]);
        }

        /// <summary>
        /// Shows the parameters of the subassembly selected in myParentLv. The list is cleared
        /// instead when the selection has no valid id or does not match exactly one cached
        /// subassembly.
        /// </summary>
        private void fillSubAssemblyParamsListView(bool rebuildColumns, ListView myParentLv, ListView myContentLv, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            ObjectId subassemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myParentLv);

            if (!NetApi.IsValidObjectId(subassemblyId))
            {
                CvxListViewTools.ClearAllListViewItems(myContentLv, doBeginEndUpdate: true);
                return;
            }

            List<CvxSubassembly> subasmList = this.baseSubassemblies_forMainUI.Where(x => x.Id == subassemblyId).ToList();

            if (subasmList.Count != 1) // if != 1 this means the subassembly was not found or is not unique, in both cases there is nothing to show
            {
                CvxListViewTools.ClearAllListViewItems(myContentLv, doBeginEndUpdate: true);
                return;
            }

            // This cannot fail, because the count check above guarantees exactly one match.
            CvxSubassembly subasm = this.baseSubassemblies_forMainUI.First(x => x.Id == subassemblyId);

            // A subassembly whose status is DemandingAttention is never editable here, whatever
            // the caller passed.
            isEditable = (subasm.Status != SubassemblyStatus.DemandingAttention) && isEditable;

            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SubassemblyParameterDataColumns, this.preferencesStyle.UiShowGridLines, CvxListViewContentType.SubassemblyParameters, isEditable, null, lStyle, this.totalsImage);

            // Rows keep the subassembly's own parameter order, because the finalize call below
            // passes doSort false.
            var orderedParams = subasm.GetOrderedParameters();

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (var param in orderedParams)
            {
                items.Add(param.ToListViewItem(this.preferencesStyle, this.layoutStyle_explorerUI, isEditable, CvxBaseObjectType.Assembly));
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, doSort: false, sortingColumnIndex: 2, resizeColumns: this.preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvSubAssemblyParamsMenu, lStyle.SubassemblyParameterDataColumns, lStyle, statusStrip: null, totalsImage);
        }

        /// <summary>
        /// Shows corridor regions in virtual mode. The Select is lazy, so each region becomes a
        /// string array for the given columns only when the finalize call enumerates it. The row
        /// count is therefore passed separately as regionsList.Count, and the empty handle array
        /// leaves nothing preselected.
        /// </summary>
        private void fillAssemblyCorridorReferencesListView(bool rebuildColumns, ListView myContentLv, List<CvxCorridorRegion> regionsList, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.AssemblyCorridorReferenceDataColumns, this.preferencesStyle.UiShowGridLines, CvxListViewContentType.AssemblyCorridorRefs, isEditable, null, lStyle, this.totalsImage);

            // convert region list to string arrays
            IEnumerable<string[]> convertedList = regionsList.Select(o => o.ToArray(lStyle.AssemblyCorridorReferenceDataColumns));
            this.FinalizeListViewContentInVirtualMode(myContentLv, null, convertedList, regionsList.Count, this.preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.AssemblyCorridorRefs, lStyle.AssemblyCorridorReferenceDataColumns);
        }

        /// <summary>
        /// Lists the given subassemblies that pass IsDisplayed(filter), sorted by column 0. The
        /// parameter list is emptied first because it showed the parameters of the previous
        /// selection.
        /// </summary>
        private void fillBaseSubassembliesListView(bool rebuildColumns, ListView contentListView, ListView paramListView, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable, CvxBaseSubassemblyFilter filter, List<CvxSubassembly> cvxSubassemblies)
        {
            if (paramListView != null)
            {
                paramListView.BeginUpdate();
                paramListView.Items.Clear();
                paramListView.EndUpdate();
            }

            CvxListViewTools.InitializeListViewContentUpdate(contentListView, rebuildColumns, lStyle.BaseSubassemblyDataColumns, false, CvxListViewContentType.BaseSubassemblies, isEditable, statusStrip, lStyle, this.totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();

            foreach (var cvxSubassembly in cvxSubassemblies)
            {
                if (!cvxSubassembly.IsDisplayed(filter)) continue;
                items.Add(cvxSubassembly.ToListViewItem(preferencesStyle, lStyle, isEditable, CvxBaseObjectType.Subassembly));
            }

            CvxListViewTools.FinalizeListViewContentUpdate(contentListView, items, doSort: true, sortingColumnIndex: 0, resizeColumns: this.preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvBaseSubassembliesMenu, lStyle.BaseSubassemblyDataColumns, lStyle, statusStrip, totalsImage);

            // The preview is refitted only when the source list itself is empty, not when the
            // filter hides every item. It also applies only when filling the main
            // lvBaseSubassemblies view; other list views passed in leave the preview alone.
            if (cvxSubassemblies.Count == 0 && contentListView == lvBaseSubassemblies)
            {
                CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false, this.pBoxSubassemblyView, this.preferencesStyle.SubassemblyViewScaleExaggeration, this.subassemblyView_MaxOffset - this.subassemblyView_MinOffset, 100, this.subassemblyView_MinElevation, this.subassemblyView_MaxElevation, ref this.subassemblyView_HorizontalScale, ref this.subassemblyView_VerticalScale);
                this.subassemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxSubassemblyView.Width, this.pBoxSubassemblyView.Height);
                this.redrawSubassemblyView(this.subassemblyView_DragCoords, isToClipboard: false);
            }
        }

        /// <summary>
        /// Shows one merged row per parameter key across all selected subassemblies, with rows that
        /// conflict marked read-only.
        /// </summary>
        private void fillBaseSubassemblyParamsListView(bool rebuildColumns, List<CvxSubassembly> selectedSubasms, ListView contentLv, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(contentLv, rebuildColumns, lStyle.BaseSubassemblyParameterDataColumns, this.preferencesStyle.UiShowGridLines, CvxListViewContentType.BaseSubassemblyParameters, isEditable, null, lStyle, this.totalsImage);

            List<CvxSubassemblyParameter> combinedParamList = GetSubassemblyCommonParameters(selectedSubasms, lStyle);


            List<ListViewItem> items = new List<ListViewItem>();
            foreach (var param in combinedParamList)
            {
                items.Add(param.ToListViewItem(this.preferencesStyle, this.layoutStyle_explorerUI, isEditable, CvxBaseObjectType.Subassembly));
            }

            CvxListViewTools.FinalizeListViewContentUpdate(contentLv, items, doSort: false, sortingColumnIndex: 2, resizeColumns: this.preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvBaseSubassemblyParamsMenu, lStyle.BaseSubassemblyParameterDataColumns, lStyle, statusStrip: null, totalsImage);
        }

        /// <summary>
        /// Merges the parameters of the selected subassemblies by Key. The first occurrence is
        /// stored through p.Copy(), and later steps change only that stored entry. It then runs
        /// five checks, each adding a violation tooltip and setting IsReadOnly: key missing in some
        /// subassembly, type mismatch, description mismatch, display-name mismatch and varying
        /// access.
        /// </summary>
        private static List<CvxSubassemblyParameter> GetSubassemblyCommonParameters(List<CvxSubassembly> selectedSubasms, LayoutStyle lStyle)
        {
            Dictionary<string, CvxSubassemblyParameter> combinedParams = new Dictionary<string, CvxSubassemblyParameter>();

            foreach (var subasm in selectedSubasms)
            {
                foreach (var p in subasm.GetOrderedParameters())
                {
                    // On a later occurrence, a differing DisplayValue or Description is replaced
                    // by the layout's "varies" label, and a differing Access by Varies. For
                    // example, Width 3.5 in one subassembly and 4.0 in another shows the varies
                    // label.
                    if (combinedParams.ContainsKey(p.Key))
                    {
                        if (combinedParams[p.Key].DisplayValue != p.DisplayValue)
                        {
                            combinedParams[p.Key].DisplayValue = lStyle.GenericLabelPropertyValueVaries;
                        }

                        if (combinedParams[p.Key].Description != p.Description)
                            combinedParams[p.Key].Description = lStyle.GenericLabelPropertyValueVaries;

                        if (combinedParams[p.Key].Access != p.Access)
                            combinedParams[p.Key].Access = CvxParamAccessType.Varies;
                    }
                    else
                    {
                        combinedParams.Add(p.Key, p.Copy());
                    }
                }
            }


            // step 1: check if each common params is also a param of the other assemblies, if not-> make readonly his param is not part of all selected assemblies)
            foreach (var commonParam in combinedParams.Values)
            {
                // A key missing from any selected subassembly gets a "not common" violation. The
                // break adds that violation only once, however many subassemblies lack the key.
                // For example, A has Width and Slope and B has only Width, so Slope is flagged.
                foreach (var subasm in selectedSubasms)
                {
                    if (!subasm.GetOrderedParameters().Select(x => x.Key).ToList().Contains(commonParam.Key))
                    {
                        // The Violations array is rebuilt with the new message appended, so
                        // violations from earlier checks are kept.
                        List<string> violations = commonParam.Violations.ToList();
                        violations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyParameterNotCommon")));
                        commonParam.Violations = violations.ToArray();
                        commonParam.IsReadOnly = true;
                        break;
                    }
                }
            }

            // step 2: inspect if parameters are consistent accross the selected subassembies, if not -> readonly
            foreach (var commonParam in combinedParams.Values)
            {
                // Compares ParameterType, TypeInfo and EnumCount with the merged entry, which
                // holds the values of the first subassembly that had the key. Single requires the
                // key to occur exactly once in each subassembly's parameter list.
                foreach (var subasm in selectedSubasms)
                {
                    var tempParams = subasm.GetOrderedParameters();
                    if (tempParams.Select(x => x.Key).ToList().Contains(commonParam.Key))
                    {
                        var tempTarget = tempParams.Single(x => x.Key == commonParam.Key); // grab the respective param
                        if (tempTarget.ParameterType != commonParam.ParameterType || tempTarget.TypeInfo != commonParam.TypeInfo || tempTarget.EnumCount != commonParam.EnumCount)
                        {
                            List<string> violations = commonParam.Violations.ToList();
                            violations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyParameterTypeNotConsistent")));
                            commonParam.Violations = violations.ToArray();
                            commonParam.IsReadOnly = true;
                            break;
                        }
                    }
                }
            }

            // Once descriptions differ, the merge step has already set the entry's Description to
            // the varies label. Every subassembly then differs from that label, so the first one
            // checked raises the violation. When all descriptions match, nothing is flagged.
            foreach (var commonParam in combinedParams.Values)
            {
                foreach (var subasm in selectedSubasms)
                {
                    var tempParams = subasm.GetOrderedParameters();
                    if (tempParams.Select(x => x.Key).ToList().Contains(commonParam.Key))
                    {
                        var tempTarget = tempParams.Single(x => x.Key == commonParam.Key); // grab the respective param
                        if (tempTarget.Description != commonParam.Description)
                        {
                            List<string> violations = commonParam.Violations.ToList();
                            violations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyDescriptionNotConsistent")));
                            commonParam.Violations = violations.ToArray();
                            commonParam.IsReadOnly = true;
                            break;
                        }

                    }
                }
            }

            // DisplayName is not merged above, so each subassembly is compared with the display
            // name of the first subassembly that had the key.
            foreach (var commonParam in combinedParams.Values)
            {
                foreach (var subasm in selectedSubasms)
                {
                    var tempParams = subasm.GetOrderedParameters();
                    if (tempParams.Select(x => x.Key).ToList().Contains(commonParam.Key))
                    {
                        var tempTarget = tempParams.Single(x => x.Key == commonParam.Key); // grab the respective param
                        if (tempTarget.DisplayName != commonParam.DisplayName)
                        {
                            List<string> violations = commonParam.Violations.ToList();
                            violations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyDisplayNameNotConsistent")));
                            commonParam.Violations = violations.ToArray();
                            commonParam.IsReadOnly = true;
                            break;
                        }
                    }
                }
            }

            // Access was set to Varies during the merge whenever two subassemblies differed, so
            // this check needs no second pass over the subassemblies.
            foreach (var commonParam in combinedParams.Values)
            {
                if (commonParam.Access == CvxParamAccessType.Varies)
                {
                    List<string> violations = commonParam.Violations.ToList();
                    violations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyValueTypeNotConsistent")));
                    commonParam.Violations = violations.ToArray();
                    commonParam.IsReadOnly = true;
                }
            }

            return combinedParams.Values.ToList();
        }

        /// <summary>
        /// Same virtual-mode fill as the assembly corridor list, but using the base-subassembly
        /// column set and content type.
        /// </summary>
        private void fillBaseSubassemblyCorridorReferencesListView(bool rebuildColumns, ListView myContentLv, List<CvxCorridorRegion> regionsList, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.BaseSubassemblyCorridorReferenceDataColumns, this.preferencesStyle.UiShowGridLines, CvxListViewContentType.BaseSubassemblyCorridorRefs, isEditable, null, lStyle, this.totalsImage);

            // convert region list to string arrays
            IEnumerable<string[]> convertedList = regionsList.Select(o => o.ToArray(lStyle.BaseSubassemblyCorridorReferenceDataColumns));
            this.FinalizeListViewContentInVirtualMode(myContentLv, null, convertedList, regionsList.Count, this.preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.BaseSubassemblyCorridorRefs, lStyle.BaseSubassemblyCorridorReferenceDataColumns);
        }
    }
}
