/*
 * Fills the explorer form's object-set views and prepares the save dialog used for report output.
 * Control runs in three levels: fillObjectSetsLv lists every object set, fillObjectSetItemsLv
 * lists the items of the one selected set, and fillObjectSetItemDetailsLv shows the details of the
 * one selected item. Each level reads the selection of the level above. All levels share
 * objectSetsCollection and objectSetItemsCollection, which must stay index-aligned, so
 * objectSetItemsCollection[n] holds the items of objectSetsCollection[n]. Each level rebuilds its
 * list between InitializeListViewContentUpdate and FinalizeListViewContentUpdate, and recomputes
 * which toolbar buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        /// <summary>
        /// Sets up a SaveFileDialog the caller supplies for one report type. It sets the suggested
        /// file name, turns on the overwrite prompt and starts in the last report folder kept in
        /// the preferences style. It then picks a default extension and a localized filter for that
        /// type. Any output type without its own case gets txt and the all-files filter.
        /// </summary>
        private static void GenerateReportFileSaveDialogSettings(ReportOutputType reportOutputType, 
            SaveFileDialog saveForm, string myReportFileName, PreferencesStyle pStyle)
        {
            // The name is taken as given. With the dialog's AddExtension left at its default,
            // DefaultExt is appended only when the name the user confirms has no extension.
            saveForm.FileName = myReportFileName;

            // Makes the dialog ask for confirmation before the user picks an existing file, so the
            // report writer is not the only place an overwrite can be stopped.
            saveForm.OverwritePrompt = true;

            // The stored last output path goes through CvxUtilities.GetValidatedLastUsedPath
            // before use, so the dialog is not pointed at the raw stored value.
            saveForm.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath("", pStyle.LastReportOutputPath);

            // Each case pairs an extension with a localized filter. The filter text must follow
            // the "description|pattern" form SaveFileDialog requires, or assigning Filter throws
            // ArgumentException.
            switch (reportOutputType)
            {
                case ReportOutputType.CsvFile:

                    saveForm.DefaultExt = "csv";
                    saveForm.Filter = Localizer.GetString("EXUI_CSV_files_FileType");
                    break;

                case ReportOutputType.HtmlFile:

                    saveForm.DefaultExt = "htm";
                    saveForm.Filter = Localizer.GetString("EXUI_HTML_files_FileType");
                    break;

                case ReportOutputType.TelerikDocxFile:

                    saveForm.DefaultExt = "docx";
                    saveForm.Filter = Localizer.GetString("EXUI_DOCX_files_FileType");
                    break;

                case ReportOutputType.TelerikPdfFile:

                    saveForm.DefaultExt = "pdf";
                    saveForm.Filter = Localizer.GetString("EXUI_PDF_files_FileType");
                    break;

                case ReportOutputType.TelerikRtfFile:

                    saveForm.DefaultExt = "rtf";
                    saveForm.Filter = Localizer.GetString("EXUI_RTF_files_FileType");
                    break;

                case ReportOutputType.TelerikXlsxFile:

                    saveForm.DefaultExt = "xlsx";
                    saveForm.Filter = Localizer.GetString("EXUI_XLSX_files_FileType");
                    break;

                case ReportOutputType.JsonFile:

                    saveForm.DefaultExt = "json";
                    saveForm.Filter = Localizer.GetString("EXUI_JSON_files_FileType");
                    break;

                case ReportOutputType.XmlFile:

                    saveForm.DefaultExt = "xml";
                    saveForm.Filter = Localizer.GetString("EXUI_XML_files_FileType");
                    break;

                // Output types without a dedicated case, including any added to ReportOutputType
                // later, save as txt with the all-files filter.
                default:

                    saveForm.DefaultExt = "txt";
                    saveForm.Filter = Localizer.GetString("EXUI_All_files_FileType");
                    break;
            }
        }

        /// <summary>
        /// Populates objects sets from CVX in the object sets list view
        /// </summary>
        /// <param name="myContentLv"></param>
        /// <param name="selectedObjectHandles"></param>
        private void fillObjectSetsLv(ListView myContentLv, string[] selectedObjectHandles)
        {
            // With no sets, the item toolbar is disabled and the content tab shows a count of 0.
            // The method does not return here. The list is still initialized and finalized with no
            // rows, and both button checks at the end leave the run and delete buttons disabled.
            if (objectSetsCollection.Count == 0)
            {
                enableObjectSetItemsToolbarControls(false);
                // The tab label is the localized category name and the count merged through the
                // "UI_CategoryName_And_Count_0_1" format string.
                setTabPageLabel(tPageObjectSetContent, 61, String.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                    Localizer.GetString("UITP_ObjectSetContent"),
                    0.ToString()));
            }

            // Must run before any row is built. The returned visibility array is handed to every
            // CreateItemForConfigurableListView call so each row matches the current column
            // layout.
            int[] visibilityArray = CvxListViewTools.InitializeListViewContentUpdate(
                    myContentLv, false, objectSetDataColumns,
                    false, CvxListViewContentType.ObjectSets, true, null,
                    layoutStyle_explorerUI, totalsImage);

            List<ListViewItem> objectSetListViewItems = new List<ListViewItem>();
            // Starts at -1 because it is incremented at the top of the loop, so the first set gets
            // 0. It is the set's position in objectSetsCollection, the key into
            // objectSetItemsCollection and the index given to each row. objectSetItemsCollection
            // must therefore have an entry for every set.
            int objectSetIndex = -1;
            foreach (CvxObjectSet cvxObjectSet in objectSetsCollection)
            {
                objectSetIndex ++;

                // extract text equivalent values for enums

                var lvAction = CvxLocalize.ObjectSetActionEnumToText(cvxObjectSet.Action);
                var lvActionType = CvxLocalize.ObjectSetActionTypeEnumToText(cvxObjectSet.ActionType);
                var lvObjectSetName = cvxObjectSet.Name;
                // Item count for this set's column; a set at index 2 with 5 items shows "5".
                var lvObjectSetItemsCount = objectSetItemsCollection[objectSetIndex].Count.ToString();
                var lvLayoutStyle = String.Empty;

                // Only the file name is shown, and only when the set uses its own layout style;
                // "C:\styles\a.xml" becomes "a.xml". Otherwise the cell stays empty.
                if (cvxObjectSet.UseSpecificLayoutStyle)
                {
                    lvLayoutStyle = Path.GetFileName(cvxObjectSet.LayoutStyleFile);
                }

                string lvReportStyle = String.Empty;

                // The report style is shown only when the action needs one and the set names its
                // own; if either flag is false, the cell stays empty.
                if (cvxObjectSet.RequiresReportStyle &&
                    cvxObjectSet.UseSpecificReportStyle)
                {
                    lvReportStyle = Path.GetFileName(cvxObjectSet.ReportStyleFile);
                }

                string lvTableStyle = String.Empty;

                // The same two-flag rule as the report style, applied to the table style file.
                if (cvxObjectSet.RequiresTableStyle &&
                    cvxObjectSet.UseSpecificTableStyle)
                {
                    lvTableStyle = Path.GetFileName(cvxObjectSet.TableStyleFile);
                }

                string lvOutputPath = String.Empty;
                string lvOutputFileName = String.Empty;
                // The output path column has three meanings. It holds the folder and resolved file
                // name for actions that write a file. It holds the insertion point for paper space
                // or model space table actions. It stays empty for all other actions.
                if (cvxObjectSet.CreatesOutputFileAndPath)
                {
                    lvOutputPath = cvxObjectSet.OutputPath;
                    // The file name shown comes from GetActualFileName, built from the set name,
                    // the stored output file name and the action, not the raw OutputFileName.
                    lvOutputFileName = CvxObjectSetUtilities.GetActualFileName(
                        cvxObjectSet.Name, cvxObjectSet.OutputFileName, cvxObjectSet.Action, true);
                }
                else if (cvxObjectSet.Action == ObjectSetAction.ExportToPaperSpaceTable)
                {
                    // Each coordinate uses the world display format with the invariant culture, so
                    // the decimal separator is "." whatever the Windows locale. With a format of
                    // "F2", an X of 1234.5 shows as "1234.50".
                    var insertXCoordinate = cvxObjectSet.TableInsertCoordinate.X.ToString(
                            layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    var insertYCoordinate = cvxObjectSet.TableInsertCoordinate.Y.ToString(
                            layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    var insertZCoordinate = cvxObjectSet.TableInsertCoordinate.Z.ToString(
                            layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    lvOutputPath = String.Format(Localizer.GetString("EXUI_PaperSpace_XYZ"),
                        insertXCoordinate, insertYCoordinate, insertZCoordinate);
                }
                else if (cvxObjectSet.Action == ObjectSetAction.ExportToModelSpaceTable)
                {
                    var insertXCoordinate = cvxObjectSet.TableInsertCoordinate.X.ToString(
                            layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    var insertYCoordinate = cvxObjectSet.TableInsertCoordinate.Y.ToString(
                            layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    var insertZCoordinate = cvxObjectSet.TableInsertCoordinate.Z.ToString(
                            layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    lvOutputPath = String.Format(Localizer.GetString("EXUI_Modelspace_XYZ"),
                        insertXCoordinate, insertYCoordinate, insertZCoordinate);
                }

                // identify any violations for the list item

                var violationList = new List<String?>(0);
                // Returns the icon index for the row and supplies the set's violations through the
                // out parameter, which replaces the list created just above.
                int objectSetImageIndex = getObjectSetImageIndexAndViolations(cvxObjectSet, out violationList);

                // Cell order is name, item count, action, action type, layout, report and table
                // style, output path, file name. This order is given together with
                // objectSetDataColumns and visibilityArray when the row is built.
                var item = new string[] {
                    lvObjectSetName,
                    lvObjectSetItemsCount.ToString(),
                    lvAction,
                    lvActionType,

                    lvLayoutStyle,
                    lvReportStyle,
                    lvTableStyle,

                    lvOutputPath,
                    lvOutputFileName
                };

                // The set's index goes in twice, once as an int and once as its string form, next
                // to the image index and the column definitions.
                ListViewItem objectSetListViewItem = CvxListViewTools.CreateItemForConfigurableListView(
                    0, objectSetImageIndex, objectSetIndex,
                    item, preferencesStyle, objectSetDataColumns,
                    false, objectSetIndex.ToString(), visibilityArray);

                // Hands the violations found for this set to ApplyViolationToListItem, with the
                // warning highlight colour from preferences and the set name.
                CvxListViewTools.ApplyViolationToListItem(violationList.ToArray(), objectSetListViewItem, 
                    89,
                    preferencesStyle.WarningHighlightColor.Color, lvObjectSetName);

                objectSetListViewItems.Add(objectSetListViewItem);
            }

            // All rows are passed in one call after the loop, with the selectedObjectHandles given
            // by the caller, the object-set context menu and the auto-resize preference.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, objectSetListViewItems,
                false, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true,
                lvObjectSetsMenu, objectSetDataColumns,
                layoutStyle_explorerUI, null, 
                totalsImage);

            // Run-all is enabled when any set has an action other than None. Two or more distinct
            // actions must include one that is not None. A single distinct action counts only if
            // it is not None. For example, {None, None} gives [None] and the button is disabled,
            // while {None, Export} gives two actions and it is enabled.
            List<ObjectSetAction> actionList = objectSetsCollection.Select(x => x.Action).Distinct().ToList();

            btnRunActions.Enabled = actionList.Count > 1 ||
                (actionList.Count == 1 && actionList[0] != ObjectSetAction.None)
                    ? true
                    : false;

            // The Tag of the first selected row is cast to int and used as an index into
            // objectSetsCollection. The Count check keeps that lookup from running on an empty
            // collection.
            if (myContentLv.SelectedItems.Count > 0 && objectSetsCollection.Count > 0)
            {
                // get index of selected list item
                CvxObjectSet objectSet = objectSetsCollection[(int)myContentLv.SelectedItems[0].Tag];
                btnRunThisAction.Enabled = (objectSet.Action != ObjectSetAction.None)
                    ? true
                    : false;
                btnDeleteObjectSet.Enabled = true;
            }
            else
            {
                btnRunThisAction.Enabled = false;
                btnDeleteObjectSet.Enabled = false;
            }
        }

        /// <summary>
        /// Populates object set items from CVX in the object set items list view
        /// </summary>
        /// <param name="myContentLv"></param>
        /// <param name="myParentLv">
        /// Used to get the index for the object set.
        /// </param>
        /// <param name="selectedObjectHandles"></param>
        private void fillObjectSetItemsLv(ListView myContentLv, ListView myParentLv, string[] selectedObjectHandles)
        {
            // The details list is cleared first, so details of a previously selected item do not
            // stay visible while the items list is rebuilt.
            CvxListViewTools.ClearAllListViewItems(lvObjectSetItemDetails, true);

            // Initialization runs before the selection check. On the early-return path below it
            // has run, but FinalizeListViewContentUpdate is not called.
            int[] visibilityArray = CvxListViewTools.InitializeListViewContentUpdate(
                    myContentLv, false, objectSetItemDataColumns,
                    false, CvxListViewContentType.ObjectSetItems, true, null, 
                    layoutStyle_explorerUI, totalsImage);

            // Zero or several selected sets both take this path. The item tools, run button and
            // delete button are disabled, the content tab shows 0, the details tab label is
            // cleared, and the method returns.
            if (myParentLv.SelectedItems.Count != 1)
            {
                enableObjectSetItemsToolbarControls(false);
                btnRunThisAction.Enabled = false;
                btnDeleteObjectSet.Enabled = false;
                setTabPageLabel(tPageObjectSetContent, 61, String.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                    Localizer.GetString("UITP_ObjectSetContent"),
                    0.ToString()));
                setTabPageLabel(tPageObjectSetItemDetails, 132, String.Empty);
                return;
            }

            // The row is turned into its index in objectSetsCollection, which also selects the
            // matching entry in objectSetItemsCollection.
            int objectSetIndex = getSelectedObjectSetIndex(myParentLv.SelectedItems[0]);
            CvxObjectSet cvxObjectSet = objectSetsCollection[objectSetIndex];

            // Updates the second cell of the parent row, which fillObjectSetsLv fills with the
            // item count. This keeps the parent row in step with the item count after items are
            // added or removed.
            ListViewItem.ListViewSubItem lvObjectSetItemCountSubItem = myParentLv.SelectedItems[0].SubItems[1];
            lvObjectSetItemCountSubItem.Text = objectSetItemsCollection[objectSetIndex].Count.ToString();
            setTabPageLabel(tPageObjectSetContent, 61, String.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                    Localizer.GetString("UITP_ObjectSetContent"),
                    objectSetItemsCollection[objectSetIndex].Count.ToString()));

            // An empty set disables the item tools but re-enables Add so objects can still be
            // added. Execution continues and finalizes an empty items list.
            if (objectSetItemsCollection[objectSetIndex].Count == 0)
            {
                enableObjectSetItemsToolbarControls(false);
                btnAddObjectsToObjectSet.Enabled = true;
                setTabPageLabel(tPageObjectSetItemDetails, 132, String.Empty);
            }

            btnRunThisAction.Enabled = cvxObjectSet.Action != ObjectSetAction.None
                ? true
                : false;
            btnDeleteObjectSet.Enabled = true;

            List<ListViewItem> objectSetItemListViewItems = new List<ListViewItem>();

            // One transaction serves every item in the set. It is disposed without Commit, and in
            // AutoCAD an uncommitted transaction is aborted on dispose, which suits these reads.
            using (Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // i is the 1-based position in the set and counts invalid items too. It labels
                // invalid rows and is passed to every row builder.
                int i = 0;
                // Counts how often each ObjectId has appeared so far, so a repeated object is
                // numbered by occurrence. For items A, B, A, i runs 1, 2, 3 while the item numbers
                // are "1", "1", "2".
                Dictionary<ObjectId, int> idMap = new Dictionary<ObjectId, int>();

                foreach (CvxObjectSetItem cvxItem in objectSetItemsCollection[objectSetIndex])
                {
                    i++;

                    // An item whose ObjectId fails IsValidObjectId gets a placeholder row: its
                    // position, then the localized invalid-object text in angle brackets. It never
                    // enters idMap, so it does not affect the numbering of later items.
                    if (!NetApi.IsValidObjectId(cvxItem.ObjectId))
                    {
                        var invalidObjectListViewItem = new ListViewItem(i.ToString());
                        invalidObjectListViewItem.SubItems.Add(
                            String.Format("<{0}>", Localizer.GetString("EXUI_Invalid_Object")));

                        // SetCount gives the list exactly one slot, which is then written through
                        // a span. The span is valid only while the list is not resized, so it is
                        // used once before ToArray copies the list.
                        var invalidViolationList = new List<string?>(1);
                        CollectionsMarshal.SetCount(invalidViolationList, 1);
                        var violationSpan = CollectionsMarshal.AsSpan(invalidViolationList);
                        int violationCount = 0;
                        violationSpan[violationCount++] = 
                            CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_object_no_longer_exists"));

                        CvxListViewTools.ApplyViolationToListItem(invalidViolationList.ToArray(), invalidObjectListViewItem,
                            65,
                            preferencesStyle.WarningHighlightColor.Color, Localizer.GetString("EXUI_Invalid_Object"));

                        objectSetItemListViewItems.Add(invalidObjectListViewItem);

                        continue;
                    }

                    // The first occurrence of an ObjectId stores 1 and each later one adds 1. The
                    // value read back below is the occurrence number of this item.
                    if (idMap.TryGetValue(cvxItem.ObjectId, out int idMapValue))
                    {
                        idMap[cvxItem.ObjectId] = idMapValue + 1;
                    }
                    else
                    {
                        idMap.Add(cvxItem.ObjectId, 1);
                    }

                    int objectSetCollectionTagValue = idMap[cvxItem.ObjectId];
                    var lvObjectSetItemNumber = objectSetCollectionTagValue.ToString();

                    // Each builder receives the set, the transaction, the position, the item and
                    // its occurrence number, and adds its rows to the shared list by ref. A base
                    // type without a case adds no row.
                    switch (cvxItem.BaseObjectType)
                    {
                        case CvxBaseObjectType.AlignmentOrProfile:
                            {
                                // An AlignmentOrProfile item is split by the runtime class of its
                                // ObjectId. An id of neither class adds nothing.
                                if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
                                {
                                    getAlignmentListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                        i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                }
                                else if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Profile)))
                                {
                                    getProfileListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                        i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                }

                                break;
                            }

                        case CvxBaseObjectType.Assembly:
                            {
                                getAssemblyListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);

                                break;
                            }

                        case CvxBaseObjectType.Subassembly:
                            {
                                getBaseSubassemblyListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);

                                break;
                            }

                        case CvxBaseObjectType.Corridor:
                            {
                                getCorridorBaselineListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);

                                break;
                            }

                        case CvxBaseObjectType.PointGroup:
                            {
                                getPointGroupListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.SiteFeatureLine:
                            {
                                getSiteFeatureLineListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);

                                break;
                            }

                        case CvxBaseObjectType.SiteParcel:
                            {
                                getParcelListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.Catchment:
                            {
                                getCatchmentListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.PipeNetwork:
                            {
                                getNetworkListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.PressureNetwork:
                            {
                                getPressureNetworkListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.SampleLineGroup:
                            {
                                getSampleLineGroupListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.BlockTableRecord:
                            {
                                getBlockTableRecordListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.PropertySetDefinition:
                            {
                                getPropertySetDefinitionListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }

                        case CvxBaseObjectType.Surface:
                            {
                                getSurfaceListViewItemAsObjectSetItem(cvxObjectSet, ts,
                                    i, cvxItem, lvObjectSetItemNumber, ref objectSetItemListViewItems);
                                break;
                            }
                    }
                }
            }

            // Items are built inside the transaction but handed over only after it is disposed,
            // with the item context menu and the item column definitions.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, objectSetItemListViewItems,
                false, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, 
                lvObjectSetItemsMenu, objectSetItemDataColumns,
                layoutStyle_explorerUI, null, 
                totalsImage);
        }

        /// <summary>
        /// Populate the object set item details details with the selected object's type-based parameters fields.
        /// Just like the main object list, the column headers change to fit the type of object selected.
        /// </summary>
        /// <param name="rebuildColumns">TRUE to rebuild the column headers for the selected object type, otherwise, retain header text for faster loading.</param>
        /// <param name="lStyle">An XML layout style that contains all the column definitions, but which may omit columns when full support for an object is not available.</param>
        private void fillObjectSetItemDetailsLv(bool rebuildColumns, LayoutStyle lStyle)
        {
            // The active document supplies both the document lock and the transaction database
            // used further down.
            Autodesk.AutoCAD.ApplicationServices.Document dwg = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The list, tab label, stored parameters and status strip are all reset before any
            // selection checks. Every early return therefore leaves an empty details view.
            CvxListViewTools.ClearAllListViewItems(lvObjectSetItemDetails, true);

            setTabPageLabel(tPageObjectSetItemDetails, 132, String.Empty);
            
            clearCurrentObjectSetParameters();

            ssObjectSetItemDetails.Visible = false;
            ssObjectSetItemDetails.Items.Clear();


            // Details are shown only when exactly one object set is selected.
            if (lvObjectSets.SelectedItems.Count != 1)
            {
                enableObjectSetItemsToolbarControls(false);
                return;
            }

            // With no item selected, the item tools are off but Add stays available.
            if (lvObjectSetItems.SelectedItems.Count == 0)
            {
                enableObjectSetItemsToolbarControls(false);
                btnAddObjectsToObjectSet.Enabled = true;
                return;
            }

            // Several selected items keep the item tools usable for bulk actions, but no details
            // are shown, since details need one item.
            if (lvObjectSetItems.SelectedItems.Count > 1)
            {
                // just enable disabled items, without changing others
                enableObjectSetItemsToolbarControls(true);
                return;
            }

            enableObjectSetItemsToolbarControls(true);

            // look for and remove all the event handlers added for virtual mode for all object types

            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForAlignmentEntities;
            // Removing a handler that was never added does nothing, so the whole list can be
            // removed without checks. The per-type filler then adds only the handler it needs, as
            // the grid volume surface branch below does. Without this, handlers would pile up with
            // every selection and one request would be answered by several handlers.
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForAssemblyAssociatedCorridors;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForBaseSubassemblyReferencedCorridors;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForCorridorLines;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForCogoPoints;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForTriangles;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForCells;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForSiteFeatureLinePoints;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForParcelSegments;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForCatchmentFlowSegments;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForCatchmentBbryPoints;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForStructures;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForPipes;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForPipeRunPoints;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForPressurePipes;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForPressureFittings;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForPressureAppurtenances;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForPressurePipeRunSamplePoints;
            lvObjectSetItemDetails.RetrieveVirtualItem -= lvObjectSetItemDetails_RetrieveVirtualItemForBlockReferences;

            // Both the virtual-mode and the normal key handlers are removed. The filler that runs
            // next adds the pair that fits its mode, so a key is handled only once.
            lvObjectSetItemDetails.KeyDown -= lvVirtualGeneric_KeyDown;
            lvObjectSetItemDetails.KeyDown -= lvGeneric_KeyDown;

            lvObjectSetItemDetails.KeyUp -= lvVirtualGeneric_KeyUp;
            lvObjectSetItemDetails.KeyUp -= lvGeneric_KeyUp;


            // The set index and item index both come from the rows' own mapping.
            // objectSetItemsCollection[set][item] must exist for both indexes.
            int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            CvxObjectSet cvxObjectSet = objectSetsCollection[objectSetIndex];

            int objectSetItemIndex = getSelectedObjectSetItemIndex(lvObjectSetItems.SelectedItems[0]);
            CvxObjectSetItem cvxItem = objectSetItemsCollection[objectSetIndex][objectSetItemIndex];

            // An item whose object no longer passes IsValidObjectId leaves the details view in the
            // empty state prepared above.
            if (!NetApi.IsValidObjectId(cvxItem.ObjectId))
                return;

            // The document stays locked for the whole transaction. The transaction is disposed
            // first and the lock second, in reverse order of the using statements.
            using (Autodesk.AutoCAD.ApplicationServices.DocumentLock docLocker = dwg.LockDocument())
            using (Transaction ts = dwg.Database.TransactionManager.StartTransaction())
            {
                // Each branch gets the same inputs, and the branch for the item's base type fills
                // the details list. A base type without a case leaves the list empty.
                switch (cvxItem.BaseObjectType)
                {
                    case CvxBaseObjectType.AlignmentOrProfile:
                        fillObjectSetItemDetailsWithAlignmentOrProfile(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.Assembly:
                        fillObjectSetItemDetailsLvWithAssembly(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.Subassembly:
                        fillObjectSetItemDetailsLvWithSubassembly(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.Corridor:
                        fillObjectSetItemDetailsLvWithCorridor(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.PointGroup:
                        fillObjectSetItemDetailsLvWithPointGroup(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.SiteFeatureLine:
                        fillObjectSetItemDetailsLvWithSiteFeatureline(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.SiteParcel:
                        fillObjectSetItemDetailsLvWithParcel(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.Catchment:
                        fillObjectSetItemDetailsLvWithCatchment(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.PipeNetwork:
                        fillObjectSetItemDetailsLvWithPipeNetwork(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.PressureNetwork:
                        fillObjectSetItemDetailsLvWithPressureNetwork(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.SampleLineGroup:
                        fillObjectSetItemDetailsLvWithSampleLineGroup(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.BlockTableRecord:
                        fillObjectSetItemDetailsLvWithBlockTableRecord(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.PropertySetDefinition:
                        fillObjectSetItemDetailsLvWithPropertySetDefinition(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;

                    case CvxBaseObjectType.Surface:
                        fillObjectSetItemDetailsLvWithSurface(rebuildColumns, lStyle, cvxObjectSet, cvxItem, ts);
                        break;
                }
            }
        }

        /// <summary>
        /// The object is opened for read; an id that is not a Surface gives null and nothing is
        /// shown. Otherwise the first matching concrete surface type chooses the filler, which also
        /// receives the open surface. A surface of another type shows nothing.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithSurface(bool rebuildColumns, LayoutStyle lStyle, 
            CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            using (Surface c3dSurface = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Surface)
            {
                if (c3dSurface == null)
                {
                    return;
                }

                if (c3dSurface is TinSurface)
                {
                    fillObjectSetItemDetailsLvWithTinSurface(rebuildColumns, lStyle, cvxObjectSet,
                        cvxItem, ts, c3dSurface);
                }
                else if (c3dSurface is TinVolumeSurface)
                {
                    fillObjectSetItemDetailsLvWithTinVolumeSurface(rebuildColumns, lStyle, cvxObjectSet,
                        cvxItem, ts, c3dSurface);
                }
                else if (c3dSurface is GridSurface)
                {
                    fillObjectSetItemDetailsLvWithGridSurface(rebuildColumns, lStyle, cvxObjectSet,
                        cvxItem, ts, c3dSurface);
                }
                else if (c3dSurface is GridVolumeSurface)
                {
                    fillObjectSetItemDetailsLvWithGridVolumeSurface(rebuildColumns, lStyle, cvxObjectSet,
                        cvxItem, ts, c3dSurface);
                }
            }
        }

        /// <summary>
        /// The shared filler always takes the alignment id first and the profile id second. An
        /// alignment passes itself with ObjectId.Null for the profile. A profile is opened to read
        /// its AlignmentId, and both ids are passed.
        /// </summary>
        private void fillObjectSetItemDetailsWithAlignmentOrProfile(bool rebuildColumns, LayoutStyle lStyle, 
            CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                fillObjectSetItemDetailsLvWithAlignmentOrProfile(ts, cvxItem.ObjectId, ObjectId.Null,
                    rebuildColumns, cvxObjectSet, cvxItem, lStyle, showEditableParametersForObjectSets);
            }
            else if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                using var c3dProfile = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Profile;
                fillObjectSetItemDetailsLvWithAlignmentOrProfile(ts, c3dProfile.AlignmentId, cvxItem.ObjectId,
                    rebuildColumns, cvxObjectSet, cvxItem, lStyle, showEditableParametersForObjectSets);
            }
        }

        /// <summary>
        /// Which details appear for a grid volume surface depends on the item's SubObjectType, cast
        /// to the surface sub-object enum. Values other than the two handled leave the list empty.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithGridVolumeSurface(bool rebuildColumns, LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts, Surface c3dSurface)
        {
            switch ((CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType)
            {
                case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:

                    // Cells are shown in virtual mode. The cell handler and the virtual key
                    // handlers are added here, after fillObjectSetItemDetailsLv removed all such
                    // handlers, so each is attached once.
                    lvObjectSetItemDetails.RetrieveVirtualItem += lvObjectSetItemDetails_RetrieveVirtualItemForCells;
                    lvObjectSetItemDetails.KeyDown += lvVirtualGeneric_KeyDown;
                    lvObjectSetItemDetails.KeyUp += lvVirtualGeneric_KeyUp;

                    // The cell dictionary is stored in the form field surfaceCells_forObjectSets
                    // and then passed to the filler. Its Count also sets the number in the tab
                    // label below.
                    surfaceCells_forObjectSets =
                        NetApi.GetGridVolumeSurfaceCellDictionary(ts, c3dSurface);

                    fillTriangleListViewWithGridVolumeSurface(rebuildColumns, lvObjectSetItemDetails,
                        surfaceCells_forObjectSets, lStyle, showEditableParametersForObjectSets);

                    setTabPageLabel(tPageObjectSetItemDetails, 26, String.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), 
                        Localizer.GetString("UITP_Cells"),
                        surfaceCells_forObjectSets.Count.ToString()));
                    break;

                case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:

                    CvxPropertySetFilter propertySetFilter;

                    // The item's raw filter string is parsed into a property-set filter through
                    // the out parameter. That filter limits which property sets are listed.
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(
                        cvxItem.RawFilterString, out propertySetFilter);

                    showPropertySetsInObjectSetsListView(ts, cvxItem,
                        rebuildColumns, lStyle, propertySetFilter);

                    break;
            }
        }
    }
}
