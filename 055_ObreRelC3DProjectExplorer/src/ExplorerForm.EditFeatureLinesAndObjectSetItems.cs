/*
 * Handles double-click edits in the explorer form's list views and the refresh that follows each
 * one. Feature line double-clicks change a name, a style or one point's elevation through modal
 * edit dialogs, then refill or redraw the views and call processStaleDynamicObjectSetActions.
 * Object set item double-clicks are routed by the clicked column's tag to the content type,
 * compare, object table or notes editors. Content type changes and filter removal rewrite each
 * item's RawFilterString, set its content filter column, and re-run a per-type Update...For helper
 * that resets violation icons and editable-value styling. Selected list rows are paired by
 * position with the items from getSelectedObjectSetItems.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using OpenMode = Autodesk.AutoCAD.DatabaseServices.OpenMode;
using PropertySetDefinition = Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form
{
    /// <summary>
    /// Edits the clicked cell of the selected feature line row. The column under the cursor decides
    /// what is edited: Name or ObjectStyle. Any other column, a cancelled dialog, or an unchanged
    /// name leaves the drawing and the list untouched.
    /// </summary>
    private void lvSiteFeaturelines_DoubleClick(object sender, EventArgs e)
    {
        // The field is read once into a local, and every step below uses that same list view
        // instance.
        var lvSiteFeaturelinesLocal = lvSiteFeaturelines;

        // A negative index means the click did not land on a column, so nothing is edited.
        int lvColIdx = CvxListViewTools.GetHitListViewColumnIndex(lvSiteFeaturelinesLocal);

        if (lvColIdx < 0)
            return;

        // Each column's Tag holds a boxed int that identifies the editable parameter. The unboxing
        // cast throws if a column is given a Tag of any other type.
        int tagValue = (int)lvSiteFeaturelinesLocal.Columns[lvColIdx].Tag;
        string colHdrText = lvSiteFeaturelinesLocal.Columns[lvColIdx].Text;

        // Turns the column tag into the parameter kind used to pick the branch below.
        SiteFeaturelineParams param = (SiteFeaturelineParams)tagValue;
        ObjectId siteFeaturelineId =
                CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSiteFeaturelinesLocal);

        // Starts as Ignore so that the refresh at the end runs only when a branch sets OK.
        DialogResult dialogResult = DialogResult.Ignore;

        // Renaming loops until NetApi.SetObjectName accepts the name. The user can also leave by
        // cancelling, or by confirming a name equal to the current one.
        if (param == SiteFeaturelineParams.Name)
        {
            // Validate name for Name (based on INetApi.SetObjectName function)
            string curName =
                lvSiteFeaturelinesLocal.SelectedItems[0].SubItems[lvColIdx].Text;
            // Starts equal to curName. The dialog changes it by ref, and on a retry the rejected
            // text is shown again for correction.
            string newName =
                lvSiteFeaturelinesLocal.SelectedItems[0].SubItems[lvColIdx].Text;

            bool IsNameSet = false;

            while (IsNameSet == false)
            {
                // The last argument is true here. The point editor further down passes the feature
                // line's editable flag in that position instead.
                dialogResult = showEditStringForm(Localizer.GetString("UICaption_SetValue"),
                                                  colHdrText,
                                                  ref newName,
                                                  true);

                // Returning early here skips the list refill, because nothing was changed.
                if (dialogResult != DialogResult.OK || curName == newName)
                    return;

                // The regex pattern matches only names with at least one character and none of < >
                // / \ + " : ; = | , * ? or '. A false result sends the loop round again and
                // reopens the dialog.
                IsNameSet = NetApi.SetObjectName(siteFeaturelineId, newName, "^[^<>/\\\\+\":;=|,*?']+$");
            }
        }
        else if (param == SiteFeaturelineParams.ObjectStyle)
        {
            // The style change writes to the drawing from a modeless form, so the document is
            // locked for the whole transaction.
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction t = doc.Database.TransactionManager.StartTransaction())
                {
                    // The entity is opened ForWrite before the dialog is shown, so it stays open
                    // for write while the user chooses a style.
                    using (FeatureLine siteFeaturelineEnt = t.GetObject(siteFeaturelineId, OpenMode.ForWrite) as FeatureLine)
                    {
                        // If the id does not resolve to a FeatureLine, no dialog is shown and
                        // dialogResult stays Ignore.
                        if (siteFeaturelineEnt != null)
                        {
                            List<KeyValuePair<ObjectId, string>> styles =
                                NetApi.GetFeatureLineStylesList(t, true);
                            // A "none" entry with ObjectId.Null goes in at position 0, so the user
                            // can clear the style. It is also the preselected entry when the
                            // current StyleId matches no listed style.
                            styles.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));

                            // Maps each position in styles to its display name, so the index the
                            // dialog returns selects straight back into styles. For example, with
                            // none, A and B, choosing 2 applies the ObjectId of B.
                            var dictionary = new Dictionary<int, string>();
                            // iTest starts at -1 because it is incremented before use, which gives
                            // the first style key 0.
                            int selectedIndex = 0, iTest = -1;
                            foreach (var style in styles)
                            {
                                iTest++;
                                dictionary.Add(iTest, style.Value);
                                // If more than one entry has the current StyleId, the last match
                                // wins.
                                if (style.Key == siteFeaturelineEnt.StyleId)
                                    selectedIndex = iTest;
                            }
                            dialogResult = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"),
                                                            colHdrText,
                                                            ref selectedIndex,
                                                            dictionary,
                                                            true);
                            // Only OK commits. Any other result disposes the transaction without
                            // Commit, which aborts it in AutoCAD, so StyleId keeps its old value.
                            if (dialogResult == DialogResult.OK)
                            {
                                siteFeaturelineEnt.StyleId = styles[selectedIndex].Key;
                                t.Commit();
                            }
                        }
                    }
                }
            }
        }

        // Shared refresh for both branches. The list is refilled with the names of the selected
        // rows passed in, so those rows can be selected again, and the site filter comes from the
        // Tag of ddSiteFilterFeatureLines. Object set actions that depend on feature lines are
        // then run again.
        if (dialogResult == DialogResult.OK)
        {
            fillSiteFeatureLinesListView(false,
                                        lvSiteFeaturelinesLocal,
                                        tCtrlFeatureLines,
                                        ssSiteFeaturelines,
                                        CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSiteFeaturelinesLocal),
                                        (ObjectId)ddSiteFilterFeatureLines.Tag,
                                        layoutStyle_explorerUI,
                                        preferencesStyle.ShowEditableParametersInMainUI);

            // Runs after the list refill, so the object set actions see the committed name or
            // style.
            processStaleDynamicObjectSetActions();
        }
    }

    /// <summary>
    /// Edits the elevation of one point of the feature line selected in lvSiteFeaturelines. Only
    /// the Level column is handled. The list views and the profile-style feature line view refresh
    /// after a confirmed change.
    /// </summary>
    private void lvSiteFeaturelinePoints_DoubleClick(object sender, EventArgs e)
    {
        var lvSiteFeaturelinePointsLocal = lvSiteFeaturelinePoints;

        // Exactly one selected row is required, because its index is used directly as a position
        // in siteFeatureLinePoints_forMainUI.
        if (lvSiteFeaturelinePointsLocal.SelectedIndices.Count != 1)
            return;

        int selectedIndex = lvSiteFeaturelinePointsLocal.SelectedIndices[0];

        int lvColIdx = CvxListViewTools.GetHitListViewColumnIndex(lvSiteFeaturelinePointsLocal);

        if (lvColIdx < 0)
            return;

        // The column Tag is unboxed to int before the enum cast. A Tag of another type throws.
        SiteFeaturelinePointParams param = (SiteFeaturelinePointParams)(int)lvSiteFeaturelinePointsLocal.Columns[lvColIdx].Tag;

        var doc = Application.DocumentManager.MdiActiveDocument;

        // The points belong to the row selected in the feature line list, not to this list.
        ObjectId siteFeaturelineId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSiteFeaturelines);

        if (!NetApi.IsValidObjectId(siteFeaturelineId))
            return;

        bool IsSiteFeaturelineEditable = false;

        // This transaction is only read from and is disposed without Commit. Its only output is
        // the feature line's IsEditable flag.
        using (Transaction t = doc.Database.TransactionManager.StartTransaction())
        {
            using (FeatureLine siteFeaturelineEnt = t.GetObject(siteFeaturelineId, OpenMode.ForRead) as FeatureLine)
            {
                if (siteFeaturelineEnt != null)
                    IsSiteFeaturelineEditable = siteFeaturelineEnt.IsEditable;
            }
        }

        // A point whose cached IsEditable is false cannot be edited at all. The feature line's own
        // flag is only passed on to the dialog below.
        if (!siteFeatureLinePoints_forMainUI[selectedIndex].IsEditable)
            return;

        var dialogResult = DialogResult.Ignore;

        if (param == SiteFeaturelinePointParams.Level)
        {
            // The dialog starts from the cached Z coordinate, not from a fresh read of the
            // drawing.
            double siteFeaturelinePointLevel =
                siteFeatureLinePoints_forMainUI[selectedIndex].Coordinate.Z;

            // Shows the value with WorldDecimalPlaces. The feature line's editable flag is given
            // as the last argument.
            dialogResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"),
                                            layoutStyle_explorerUI.WorldDecimalPlaces,
                                            ref siteFeaturelinePointLevel,
                                            IsSiteFeaturelineEditable);

            if (dialogResult != DialogResult.OK)
                return;

            // The helper takes a list of (point index, elevation) pairs. Here it holds one pair,
            // for example (3, 12.5) to set point 3 to 12.5.
            setSiteFeatureLinePointElevations(siteFeaturelineId,
                                              siteFeatureLinePoints_forMainUI,
                                              new List<KeyValuePair<int, double>>() { new(selectedIndex, siteFeaturelinePointLevel) },
                                              layoutStyle_explorerUI);
        }

        // Invalidate only repaints the list, so its rows must read from the cached point list
        // updated above. The elevation range is reset before the redraw, so the view can scale to
        // the new level.
        if (dialogResult == DialogResult.OK)
        {
            lvSiteFeaturelinePointsLocal.Invalidate();
            resetFeatureLineViewElevationRange();
            redrawFeatureLineView(featureLineView_DragCoords, false);
            processStaleDynamicObjectSetActions();
        }
    }

    /// <summary>
    /// Routes a double-click on an object set item cell to an editor, chosen by the column's tag.
    /// Exactly one object set and exactly one item must be selected for this path, even though some
    /// of the editors accept several items.
    /// </summary>
    private void lvObjectSetItems_DoubleClick(object sender, EventArgs e)
    {
        if (lvObjectSets.SelectedItems.Count != 1 || lvObjectSetItems.SelectedItems.Count != 1)
            return;

        int lvColIdx = CvxListViewTools.GetHitListViewColumnIndex(lvObjectSetItems);

        if (lvColIdx < 0)
            return;

        ObjectSetItemParams param =
            (ObjectSetItemParams)(int)lvObjectSetItems.Columns[lvColIdx].Tag;

        // The selected row is turned into its index in objectSetsCollection, and that set's
        // IsExportingAction flag gates most edits below.
        int selectedObjectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
        CvxObjectSet cvxObjectSet = objectSetsCollection[selectedObjectSetIndex];

        switch (param)
        {
            // Object-table flags, compared object and notes cannot be edited on a set whose
            // IsExportingAction is true. Content filter and type stay editable either way.
            case ObjectSetItemParams.UseObjectTable:
            case ObjectSetItemParams.UseSubObjectTable:
                if (cvxObjectSet.IsExportingAction == false)
                    setObjectSetItemUseObjectTable();
                break;
            case ObjectSetItemParams.ComparedObject:
                if (cvxObjectSet.IsExportingAction == false)
                    setObjectSetContentCompareTo();
                break;
            // Both the filter and the type columns open the same sub-object mode dialog.
            case ObjectSetItemParams.ContentFilter:
            case ObjectSetItemParams.ContentType:
                setObjectSetItemContentType();
                break;
            case ObjectSetItemParams.Notes:
                if (cvxObjectSet.IsExportingAction == false)
                    setObjectSetItemNotes();
                break;
        }
    }

    /// <summary>
    /// Lets the user change the sub-object type and filter of every selected item in the selected
    /// set. It then updates the item rows and the details list, and re-runs that set's dynamic
    /// actions.
    /// </summary>
    private void setObjectSetItemContentType()
    {
        if (lvObjectSets.SelectedItems.Count != 1 ||
            lvObjectSetItems.SelectedItems.Count == 0)
            return;

        // Needs exactly one selected set and at least one selected item. Otherwise the method
        // returns before any dialog opens.
        int selectedObjectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
        CvxObjectSet cvxObjectSet = objectSetsCollection[selectedObjectSetIndex];

        // Get the selected objectSet items
        var cvxObjectSetItems = getSelectedObjectSetItems(selectedObjectSetIndex);

        // The list is passed by ref, so the dialog may replace it. Nothing is applied unless it
        // returns OK.
        if (showSetSubObjectModeForm(ref cvxObjectSetItems, false) != DialogResult.OK)
            return;

        // The i-th selected row is paired with the i-th returned item. This depends on
        // getSelectedObjectSetItems returning items in the same order and number as SelectedItems.
        for (int i = 0; i < lvObjectSetItems.SelectedItems.Count; i++)
        {
            ListViewItem itm = lvObjectSetItems.SelectedItems[i];
            // itm.Index gives back the same row from Items. The helper updates that row's text and
            // violation state.
            SetObjectSetItemSubObjectType(cvxObjectSet, lvObjectSetItems.Items[itm.Index], cvxObjectSetItems[i]);
        }
        lvObjectSetItems.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        // The details list is refilled after all rows are updated, so it shows the new types.
        fillObjectSetItemDetailsLv(true, layoutStyle_objectSets);

        // Runs only after every selected item has its new type and filter.
        processDynamicObjectSetActions(selectedObjectSetIndex);
    }

    /// <summary>
    /// Writes an item's sub-object type and filter text into its row. It then re-runs the helper
    /// for its base type, which resets icons and editable-value styling and, for some types,
    /// recomputes violations.
    /// </summary>
    private void SetObjectSetItemSubObjectType(CvxObjectSet cvxObjectSet,
                                               ListViewItem objectSetLvItem,
                                               CvxObjectSetItem cvxItem)
    {
        // BeginUpdate stops the list repainting while several columns and icons change. The
        // matching EndUpdate is inside the transaction block.
        lvObjectSetItems.BeginUpdate();
        // The transaction is used only to read objects for the filter text and the per-type
        // helpers, and it is never committed.
        using (Transaction t = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
            // Type text is written before the filter text. FilterToString uses the transaction to
            // describe the filter in words.
            CvxObjectSetUtilities.SetSubObjectTypeInObjectSetItemsLv(lvObjectSetItems, objectSetLvItem, cvxItem.SubObjectTypeToString());
            CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, objectSetLvItem, cvxItem.FilterToString(t, cvxObjectSet, layoutStyle_objectSets));

            // Each case parses RawFilterString into the property set filter and the ids that its
            // helper needs. Base types not listed here only get the two text columns updated.
            switch (cvxItem.BaseObjectType)
            {
                case CvxBaseObjectType.Corridor:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(t, cvxItem.RawFilterString, out _, out _, out _, out _, out _, out _, out var pSetFilter);
                    UpdateObjectSetLvItemForCorridor(cvxObjectSet, objectSetLvItem, cvxItem);
                    break;
                case CvxBaseObjectType.PointGroup:
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter1);
                    UpdateObjectSetLvItemForPointGroup(cvxObjectSet, objectSetLvItem, cvxItem, pSetFilter1);
                    break;
                case CvxBaseObjectType.PipeNetwork:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(t, cvxItem.RawFilterString, out _, out _, out var pSetFilter2);
                    UpdateObjectSetLvItemForPipeNetwork(cvxObjectSet, objectSetLvItem, cvxItem, t);
                    break;
                case CvxBaseObjectType.PressureNetwork:
                    // A pressure network filter holds an alignment id and a property set filter,
                    // and both go to the violation update.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(t, cvxItem.RawFilterString, out var alignmentId, out var pSetFilter3);
                    UpdateObjectSetLvItemForPressureNetwork(t, cvxObjectSet, objectSetLvItem, cvxItem, alignmentId, pSetFilter3);
                    break;
                case CvxBaseObjectType.BlockTableRecord:
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter4);
                    UpdateObjectSetLvItemForBlock(cvxObjectSet, objectSetLvItem, cvxItem, pSetFilter4);
                    break;
                case CvxBaseObjectType.PropertySetDefinition:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out _, out var pSetFilter5);
                    UpdateObjectSetLvItemForPropertySetDefinition(cvxObjectSet, objectSetLvItem, cvxItem, pSetFilter5);
                    break;
            }
            // Columns are resized to fit the new text before EndUpdate lets the list repaint.
            lvObjectSetItems.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvObjectSetItems.EndUpdate();
        }
    }

    /// <summary>
    /// Refreshes a pipe network item's row using the caller's transaction. If the id no longer
    /// opens as a Network, the row is left unchanged.
    /// </summary>
    private void UpdateObjectSetLvItemForPipeNetwork(CvxObjectSet cvxObjectSet,
                                                     ListViewItem itm,
                                                     CvxObjectSetItem cvxItem,
                                                     Transaction ts)
    {
        using (var pipeNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Network)
        {
            if (pipeNetwork != null)
            {
                // The filter string is parsed again here so the violation pass sees the stored
                // profile, alignment and property set filter.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out ObjectId pipeProfileId, out var pipeAlignmentId,
                                                                            out var pSetFilterForPipes);

                // The violation markers are removed first. The image index for the row is
                // recalculated from the network.
                CvxListViewTools.RemoveViolationsFromListViewItem(itm, NetApi.SetImageIndexForPipeNetwork(ts, pipeNetwork));
                // Editable-parameter styling is cleared and then applied again to the data column
                // indexes for this item, so columns that are no longer editable lose their style.
                CvxListViewTools.RemoveEditableParametersFromListViewItem(itm, preferencesStyle);
                int[] dataIndexes = cvxItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);
                CvxListViewTools.SetSubItemStyleForEditableValues(itm, dataIndexes, preferencesStyle);
                // The int SubObjectType is cast to the pipe network enum that the violation update
                // expects.
                updatePipeNetworkViolationsForObjectSetItem(ts, cvxObjectSet,
                                                            (CvxObjectSetItemSubObjectTypeForPipeNetworks)(cvxItem.SubObjectType),
                                                            pipeNetwork,
                                                            pipeProfileId, pipeAlignmentId, pSetFilterForPipes,
                                                            itm);
            }
        }
    }

    /// <summary>
    /// Clears the filters of every selected item in the selected set, then refreshes the details
    /// list and re-runs the set's dynamic actions.
    /// </summary>
    private void setObjectSetItemRemoveFilter()
    {
        if (lvObjectSets.SelectedItems.Count != 1 ||
            lvObjectSetItems.SelectedItems.Count == 0)
            return;

        int selectedObjectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
        CvxObjectSet cvxObjectSet = objectSetsCollection[selectedObjectSetIndex];

        // Get the selected objectSet items
        var cvxObjectSetItems = getSelectedObjectSetItems(selectedObjectSetIndex);

        // If any selected item's object no longer exists, the method returns without changing any
        // item, including the valid ones.
        foreach (var cvxObjectSetItem in cvxObjectSetItems)
        {
            // Is the object still there?
            if (!NetApi.IsValidObjectId(cvxObjectSetItem.ObjectId))
                return;
        }
        // The items and the list rows change first. The details refresh and the actions then work
        // from the new filter strings.
        RemoveFiltersFromObjectSetItems(cvxObjectSet, cvxObjectSetItems);
        fillObjectSetItemDetailsLv(true, layoutStyle_objectSets);

        processDynamicObjectSetActions(selectedObjectSetIndex);
    }

    /// <summary>
    /// For each selected item, parses its RawFilterString by base type, resets the filter parts
    /// that belong to its sub-object type, and writes a new filter string. The content filter
    /// column is set to the "none" text and, where a helper exists, the row's styling and
    /// violations are refreshed.
    /// </summary>
    private void RemoveFiltersFromObjectSetItems(CvxObjectSet cvxObjectSet,
                                                 List<CvxObjectSetItem> cvxSelectedItems)
    {
        using (Transaction t = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
            lvObjectSetItems.BeginUpdate();
            // The loop count comes from SelectedItems, and cvxSelectedItems is indexed by the same
            // i. The two lists must match in length and order.
            for (int i = 0; i < lvObjectSetItems.SelectedItems.Count; i++)
            {
                var cvxItem = cvxSelectedItems[i];
                var itm = lvObjectSetItems.SelectedItems[i];
                if (cvxItem.BaseObjectType == CvxBaseObjectType.AlignmentOrProfile)
                {
                    // Every part of the alignment filter is read. Only those that belong to the
                    // sub-object type are reset, and the station range is always kept.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(t, cvxItem.RawFilterString, out var useProfileFilter, out var fromStation, out var toStation,
                                                                                out var pSetFilter, out var alignmentPI, out var referenceProfileId);

                    // Profile design entities lose only the property set filter. Every other
                    // alignment sub-type has useProfileFilter set to false.
                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities)
                        pSetFilter = new CvxPropertySetFilter();

                    if (cvxItem.SubObjectType != (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities)
                        useProfileFilter = false;

                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs)
                        alignmentPI = CvxAlignmentPiFilter.ShowAll;

                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples)
                        referenceProfileId = ObjectId.Null;

                    // The filter string is rebuilt from the kept and reset parts, so any part not
                    // reset above stays in effect.
                    cvxItem.RawFilterString =
                        CvxObjectSetUtilities.SetObjectSetItemFilterStringForAlignment(useProfileFilter, fromStation, toStation,
                                                                                        pSetFilter, alignmentPI,
                                                                                        referenceProfileId);
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                }
                else if (cvxItem.BaseObjectType == CvxBaseObjectType.Corridor)
                {
                    // Corridor filters store baselines, baseline index range, station range, the
                    // strict range flag and a property set filter.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(t, cvxItem.RawFilterString, out string[] appliedBaselines, out int fromBaselineIdx,
                                                        out int toBaselineIdx, out int fromStation, out int toStation,
                                                        out bool useStrictBaselineStationRange, out var pSetFilter);
                    // Baseline items on a set whose IsExportingAction is false lose the property
                    // set filter and keep their applied baselines. Any other corridor item loses
                    // its applied baselines and keeps its property set filter.
                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForCorridors.Baseline &&
                        !cvxObjectSet.IsExportingAction)
                        pSetFilter = new CvxPropertySetFilter();
                    else
                        appliedBaselines = [];

                    cvxItem.RawFilterString =
                        CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(fromBaselineIdx, appliedBaselines,
                                                                                        toBaselineIdx, fromStation,
                                                                                        toStation, useStrictBaselineStationRange,
                                                                                        pSetFilter);
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                    UpdateObjectSetLvItemForCorridor(cvxObjectSet, itm, cvxItem);
                }
                else if (cvxItem.BaseObjectType == CvxBaseObjectType.PointGroup &&
                         cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints)
                {
                    // COGO points in a point group use a filter made only of a property set
                    // filter, so an empty filter rebuilds the whole string. Point groups of any
                    // other sub-type match no branch and are left as they are.
                    var pSetFilter = new CvxPropertySetFilter();
                    cvxItem.RawFilterString = pSetFilter.ToSubObjectRawFilterString();
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                    UpdateObjectSetLvItemForPointGroup(cvxObjectSet, itm, cvxItem, pSetFilter);
                }
                else if (cvxItem.BaseObjectType == CvxBaseObjectType.PipeNetwork)
                {
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(t, cvxItem.RawFilterString, out ObjectId pipeProfileId, out ObjectId pipeAlignmentId,
                                                                                out var pSetFilterForPipes);
                    // Pipes on a set that is not exporting lose the property set filter. Profile
                    // items lose both the profile and alignment ids. Pipes on an exporting set
                    // fail both tests, so the same values are written back.
                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes &&
                        !cvxObjectSet.IsExportingAction)
                        pSetFilterForPipes = new CvxPropertySetFilter();
                    else if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Profile)
                    {
                        pipeProfileId = ObjectId.Null;
                        pipeAlignmentId = ObjectId.Null;
                    }

                    cvxItem.RawFilterString =
                        CvxObjectSetUtilities.SetObjectSetItemFilterStringForPipeNetwork(pipeProfileId, pipeAlignmentId, pSetFilterForPipes);
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                    UpdateObjectSetLvItemForPipeNetwork(cvxObjectSet, itm, cvxItem, t);
                }
                else if (cvxItem.BaseObjectType == CvxBaseObjectType.PressureNetwork)
                {
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(t, cvxItem.RawFilterString, out ObjectId pipeAlignmentId,
                                                                                    out var pSetFilterForPipes);
                    // Pipes on a set that is not exporting lose the property set filter. Fittings
                    // lose the alignment id, and other sub-types keep their values.
                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes &&
                        !cvxObjectSet.IsExportingAction)
                        pSetFilterForPipes = new CvxPropertySetFilter();
                    else if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings)
                        pipeAlignmentId = ObjectId.Null;

                    cvxItem.RawFilterString =
                        CvxObjectSetUtilities.SetObjectSetItemFilterStringForPressureNetwork(pipeAlignmentId,
                                                                                                pSetFilterForPipes);
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                    UpdateObjectSetLvItemForPressureNetwork(t, cvxObjectSet, itm, cvxItem, pipeAlignmentId, pSetFilterForPipes);
                }
                else if (cvxItem.BaseObjectType == CvxBaseObjectType.BlockTableRecord &&
                         cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences)
                {
                    // Only block references get an empty property set filter. Blocks of any other
                    // sub-type match no branch and keep their filter.
                    var pSetFilter = new CvxPropertySetFilter();
                    cvxItem.RawFilterString = pSetFilter.ToSubObjectRawFilterString();
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                    UpdateObjectSetLvItemForBlock(cvxObjectSet, itm, cvxItem, pSetFilter);
                }
                else if (cvxItem.BaseObjectType == CvxBaseObjectType.PropertySetDefinition)
                {
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out var refType, out var pSetFilter);
                    // Definition items on a set that is not exporting lose the property set
                    // filter. Any other case keeps that filter and sets the reference type to
                    // None.
                    if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.Definition &&
                        !cvxObjectSet.IsExportingAction)
                        pSetFilter = new CvxPropertySetFilter();
                    else
                        refType = PropertySetRefType.None;

                    cvxItem.RawFilterString =
                        CvxObjectSetUtilities.SetObjectSetItemFilterStringForPropertySetDefinition(refType, pSetFilter);
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                    UpdateObjectSetLvItemForPropertySetDefinition(cvxObjectSet, itm, cvxItem, pSetFilter);
                }
                else if (CvxObjectSetUtilities.ArePropertySetsAtBaseObjectLevel(cvxItem.BaseObjectType, cvxItem.SubObjectType))
                {
                    cvxItem.RawFilterString =
                        new CvxPropertySetFilter().ToBaseObjectRawFilterString();
                    CvxObjectSetUtilities.SetContentFilterInObjectSetItemsLv(lvObjectSetItems, itm, CvxStringConversions.strNone);
                }
            }
            // Columns are resized once, after every row is updated, and the list repaints at
            // EndUpdate.
            lvObjectSetItems.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvObjectSetItems.EndUpdate();
        }
    }

    /// <summary>
    /// Refreshes a pressure network item's row using the caller's transaction. The row icon depends
    /// only on whether the network is a reference object. Violations use the alignment and property
    /// set filter passed in.
    /// </summary>
    private void UpdateObjectSetLvItemForPressureNetwork(Transaction ts,
                                                         CvxObjectSet cvxObjectSet,
                                                         ListViewItem itm,
                                                         CvxObjectSetItem cvxItem,
                                                         ObjectId pipeAlignmentId,
                                                         CvxPropertySetFilter pSetFilterForPipes)
    {
        using (var pressurePipeNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PressurePipeNetwork)
        {
            if (pressurePipeNetwork != null)
            {
                CvxListViewTools.RemoveViolationsFromListViewItem(itm,
                                                                  NetApi.SetImageIndexForPressureNetwork(pressurePipeNetwork.IsReferenceObject));
                // Editable styling is cleared and applied again from the item's current parameter
                // indexes before the violations are recomputed.
                CvxListViewTools.RemoveEditableParametersFromListViewItem(itm, preferencesStyle);
                int[] dataIndexes = cvxItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);
                CvxListViewTools.SetSubItemStyleForEditableValues(itm, dataIndexes, preferencesStyle);
                // The int SubObjectType is cast to the pressure network enum that the violation
                // update expects.
                updatePressureNetworkViolationsForObjectSetItem(ts, cvxObjectSet,
                                                                (CvxObjectSetItemSubObjectTypeForPressureNetworks)(cvxItem.SubObjectType),
                                                                pressurePipeNetwork,
                                                                pipeAlignmentId, pSetFilterForPipes,
                                                                itm);
            }
        }
    }

    /// <summary>
    /// Resets a block item's row with a fixed image index and refreshed editable styling. It then
    /// recomputes violations against the block table record in a transaction of its own.
    /// </summary>
    private void UpdateObjectSetLvItemForBlock(CvxObjectSet cvxObjectSet,
                                               ListViewItem itm,
                                               CvxObjectSetItem cvxItem,
                                               CvxPropertySetFilter pSetFilter)
    {
        // The violation reset targets itm.
        CvxListViewTools.RemoveViolationsFromListViewItem(itm, 66);
        // Styling is refreshed even when the id no longer opens as a BlockTableRecord. In that
        // case only the violation pass is skipped.
        CvxListViewTools.RemoveEditableParametersFromListViewItem(itm, preferencesStyle);
        int[] dataIndexes = cvxItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);
        CvxListViewTools.SetSubItemStyleForEditableValues(itm, dataIndexes, preferencesStyle);
        Document doc = Application.DocumentManager.MdiActiveDocument;
        // Opens its own transaction, which is never committed and is only read from, so it does
        // not need a transaction from the caller.
        using (Transaction t = doc.Database.TransactionManager.StartTransaction())
        {
            using (var blkRec = t.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (blkRec != null)
                    updateBlockTableRecordViolationsForObjectSetItem(t, cvxObjectSet, cvxItem,
                                                                     blkRec,
                                                                     pSetFilter,
                                                                     itm);
            }
        }
    }

    /// <summary>
    /// Same steps as the block helper, applied to a property set definition with its own fixed
    /// image index.
    /// </summary>
    private void UpdateObjectSetLvItemForPropertySetDefinition(CvxObjectSet cvxObjectSet,
                                                               ListViewItem itm,
                                                               CvxObjectSetItem cvxItem,
                                                               CvxPropertySetFilter pSetFilter)
    {
        // The image index is fixed for this type and is not read from the object.
        CvxListViewTools.RemoveViolationsFromListViewItem(itm, 166);
        CvxListViewTools.RemoveEditableParametersFromListViewItem(itm, preferencesStyle);
        int[] dataIndexes = cvxItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);
        CvxListViewTools.SetSubItemStyleForEditableValues(itm, dataIndexes, preferencesStyle);
        Document doc = Application.DocumentManager.MdiActiveDocument;
        // The violation pass runs only when the id still opens as a PropertySetDefinition.
        using (Transaction t = doc.Database.TransactionManager.StartTransaction())
        {
            using (var psetDef = t.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (psetDef != null)
                    updatePropertySetDefViolationsForObjectSetItem(t, cvxObjectSet, cvxItem,
                                                                   psetDef,
                                                                   pSetFilter,
                                                                   itm);
            }
        }
    }

    /// <summary>
    /// Same steps as the block helper, applied to a point group with its own fixed image index.
    /// </summary>
    private void UpdateObjectSetLvItemForPointGroup(CvxObjectSet cvxObjectSet,
                                                    ListViewItem itm,
                                                    CvxObjectSetItem cvxItem,
                                                    CvxPropertySetFilter pSetFilter)
    {
        CvxListViewTools.RemoveViolationsFromListViewItem(itm, 14);
        CvxListViewTools.RemoveEditableParametersFromListViewItem(itm, preferencesStyle);
        int[] dataIndexes = cvxItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);
        CvxListViewTools.SetSubItemStyleForEditableValues(itm, dataIndexes, preferencesStyle);
        Document doc = Application.DocumentManager.MdiActiveDocument;
        using (Transaction t = doc.Database.TransactionManager.StartTransaction())
        {
            // If the id no longer opens as a PointGroup, only the styling reset above takes
            // effect.
            using (var ptGrp = t.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PointGroup)
            {
                if (ptGrp != null)
                    updatePointGroupViolationsForObjectSetItem(t, cvxObjectSet, cvxItem,
                                                                ptGrp,
                                                                pSetFilter,
                                                                itm);
            }
        }
    }

    /// <summary>
    /// Corridor rows only get their editable-value styling refreshed. No violations or icons are
    /// reset and no transaction is opened.
    /// </summary>
    private void UpdateObjectSetLvItemForCorridor(CvxObjectSet cvxObjectSet,
                                                  ListViewItem itm,
                                                  CvxObjectSetItem cvxItem)
    {
        CvxListViewTools.RemoveEditableParametersFromListViewItem(itm, preferencesStyle);
        // The parameter indexes depend on the item's current sub-object type, so this must run
        // after its type or filter changes.
        int[] dataIndexes = cvxItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);
        CvxListViewTools.SetSubItemStyleForEditableValues(itm, dataIndexes, preferencesStyle);
    }

    /// <summary>
    /// Edits the notes shared by the selected items. The first item's note is the starting text,
    /// and the confirmed text is written to every selected item.
    /// </summary>
    private void setObjectSetItemNotes()
    {
        // Needs exactly one selected set and at least one selected item, because the first item's
        // notes are read without any further check.
        if (lvObjectSets.SelectedItems.Count != 1 || lvObjectSetItems.SelectedItems.Count == 0)
            return;

        int selectedObjectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
        CvxObjectSet cvxObjectSet = objectSetsCollection[selectedObjectSetIndex];

        // Get the selected objectSet items
        var cvxObjectSetItems = getSelectedObjectSetItems(selectedObjectSetIndex);

        // Insert the corresponding 'new line' literal automatically
        var cvxObjectSetNote =
                CvxUtilities.InsertNewLineCharacters(cvxObjectSetItems[0].Notes,
                                                     Environment.NewLine);

        // Returning on any result other than OK leaves every item's notes unchanged.
        if (showEditDescriptionForm(ref cvxObjectSetNote, true,
                                    Localizer.GetString("UICaption_SetNotesRowText"),
                                    Localizer.GetString("EDUI_NotesRowText")) != DialogResult.OK)
            return;

        // Revert the 'new line' literal to the original one
        cvxObjectSetNote =
            cvxObjectSetNote.Replace(Environment.NewLine, "\\n");

        // Every selected item gets the same text, and any separate notes the items had before are
        // replaced.
        foreach (var cvxItem in cvxObjectSetItems)
            cvxItem.Notes = cvxObjectSetNote;

        // Only the first item's sanitized note is shown. Since all items now hold the same note,
        // it stands for the rest.
        var sanitizedCvxExportNote =
            cvxObjectSetItems[0].GetSanitizedNotes(cvxObjectSet, layoutStyle_explorerUI);

        // Writes the sanitized note to column index 6 of the object set item list.
        CvxListViewTools.SetSubItemByEditableParameter(lvObjectSetItems, 6,
                                                       sanitizedCvxExportNote);
        lvObjectSetItems.Focus();

        // The dynamic actions run after the notes are stored on the items.
        processDynamicObjectSetActions(selectedObjectSetIndex);
    }
}
