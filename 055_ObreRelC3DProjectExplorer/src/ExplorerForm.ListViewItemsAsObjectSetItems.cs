/*
 * Turns object set items into list view rows for the explorer, with one builder per drawing object
 * kind. Each builder opens the item's ObjectId read-only in the caller's transaction and casts it
 * to the expected type; if the cast yields null it returns without adding a row. Otherwise it
 * builds the column texts and parameter column indexes, creates a row from the form's
 * preferencesStyle and objectSetItemDataColumns, attaches violations, and appends the row to the
 * caller's list. The update helpers at the end collect violation strings for sub-object filters
 * (pipe runs, pressure pipe run sample points, property sets) and pass them to the matching apply
 * method. The transaction must stay open for the whole call, because every opened object is read
 * and then disposed inside it.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Telerik.WinControls.UI;
using TelerikGridView = Telerik.WinControls.UI.RadGridView;
using System.Drawing.Drawing2D;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a row for a block table record. It is one of the few builders that reads a
        /// property set filter from the item's raw filter string before checking violations.
        /// </summary>
        private void getBlockTableRecordListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            // The as-cast yields null when the id does not open as this type, and the using block
            // disposes the opened object once the row is built.
            using (BlockTableRecord btr = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as BlockTableRecord)
            {
                // A null object adds no row, so the caller's list can end up shorter than the
                // object set.
                if (btr == null) return;
                // The record's own name is passed as the display name, and ToArray builds the
                // remaining column texts from the set, the item index and the explorer layout
                // style.
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, btr.Name, this.layoutStyle_explorerUI);
                // Parameter indexes tie configured data columns to the item's parameters. They are
                // computed against the same objectSetItemDataColumns that are passed to the row
                // factory, so both must come from one column layout.
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var bitmapImageIndex = (int)ExplorerUIImageKeys.BlockTableRecord;
                // The handle string is the record's handle mixed with handleRandomizer through
                // getRandomHandleString. This lets the same object appear in several rows under
                // different keys; the false flag and the leading 0 are passed the same way by
                // every builder here.
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, bitmapImageIndex, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(btr.Handle.ToString(), handleRandomizer), parameterIndexes);
                CvxPropertySetFilter pSetFilter;
                // Parses the item's raw filter text into a property set filter, which is used only
                // when the item's sub-object type is property sets.
                CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxObjectSetItem.RawFilterString, out pSetFilter);
                // Violations are attached before the row is added, so the caller never sees a row
                // without its highlighting.
                this.updateBlockTableRecordViolationsForObjectSetItem(ts, cvxObjectSet, cvxObjectSetItem, btr, pSetFilter, lvItem);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a property set definition, shown with the PropertySetDef image.
        /// </summary>
        private void getPropertySetDefinitionListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (PropertySetDefinition psetdef = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (psetdef == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, psetdef.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var bitmapImageIndex = (int)ExplorerUIImageKeys.PropertySetDef;
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, bitmapImageIndex, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(psetdef.Handle.ToString(), handleRandomizer), parameterIndexes);
                PropertySetRefType myType;
                CvxPropertySetFilter pSetFilter;
                // This parser also returns a reference type, but only the property set filter is
                // passed on.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxObjectSetItem.RawFilterString, out myType, out pSetFilter);
                // Unlike the block builder, the definition's apply step runs only when property
                // set violations were found.
                this.updatePropertySetDefViolationsForObjectSetItem(ts, cvxObjectSet, cvxObjectSetItem, psetdef, pSetFilter, lvItem);

                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for an alignment. The image index depends on the alignment's type rather
        /// than being a fixed key.
        /// </summary>
        private void getAlignmentListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Alignment myAlignment = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Alignment)
            {
                if (myAlignment == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, myAlignment.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                // The value named alignmentType is an image index from NetApi, and it is used
                // directly as the row's image.
                var alignmentType = NetApi.SetImageIndexByAlignmentType(ts, myAlignment, true);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, alignmentType, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myAlignment.Handle.ToString(), handleRandomizer), parameterIndexes);
                // An empty list is passed, so every violation on this row comes from the alignment
                // checks inside the apply method.
                this.applyAlignmentViolationsToListViewItem(ts, myAlignment, lvItem, new List<string>());                   
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a profile and checks its violations against the alignment the profile
        /// belongs to.
        /// </summary>
        private void getProfileListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Profile myProfile = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Profile)
            {
                if (myProfile == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, myProfile.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                // The image index follows the profile type, in the same way as the alignment image
                // does.
                var profileType = NetApi.SetImageIndexByProfileType(ts, myProfile, true);
                // Two things differ from the other builders: the object id comes from the opened
                // profile rather than from the item, and the key text passed to
                // getRandomHandleString is the result of setListViewItemNameByProfileType rather
                // than the handle.
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, profileType, myProfile.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(setListViewItemNameByProfileType(myProfile), handleRandomizer), parameterIndexes);
                // The parent alignment id is found from the item's id, which here is a profile id.
                ObjectId alignmentId = NetApi.GetAlignmentIdByAlignmentorProfileId(ts, cvxObjectSetItem.ObjectId);
                // The parent alignment is opened in the same transaction and disposed after the
                // profile checks, and the row is added inside this inner block.
                using (Alignment myAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                {                    
                    this.applyProfileViolationsToListViewItem(ts, myAlignment, myProfile, lvItem, new List<string>());
                    lvItems.Add(lvItem);
                }
            }
        }

        /// <summary>
        /// Builds a row for an assembly. Its violation check also needs the subassembly count and
        /// the assemblies referenced in the current drawing.
        /// </summary>
        private void getAssemblyListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Autodesk.Civil.DatabaseServices.Assembly myAssembly = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Assembly)
            {
                if (myAssembly == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, myAssembly.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.Assembly, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myAssembly.Handle.ToString(), handleRandomizer), parameterIndexes);
                // Gets the referenced assembly collection once per row. The collection is
                // disposable and is released in the finally block below.
                var availableAssemblyCollection = NetApi.GetReferencedAssembliesCollectionFromCurrentDrawing(ts);
                // The try/finally disposes the collection even if the violation check throws. In
                // that case the exception propagates and no row is added.
                try
                {
                    this.applyAssemblyViolationsToListViewItem(ts, lvItem, new List<string>(), NetApi.GetSubAssemblyCountByAssembly(ts, myAssembly), myAssembly, availableAssemblyCollection);
                    lvItems.Add(lvItem);
                }
                finally
                {
                    // Null check before disposing, since the NetApi call may hand back no
                    // collection.
                    if (availableAssemblyCollection != null) availableAssemblyCollection.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a row for a base subassembly. Its violations are applied directly instead of
        /// through a form helper.
        /// </summary>
        private void getBaseSubassemblyListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
           
            using (Autodesk.Civil.DatabaseServices.Subassembly mySubAssembly = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Subassembly)
            {
                if (mySubAssembly == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, mySubAssembly.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.BaseSubassembly, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(mySubAssembly.Handle.ToString(), handleRandomizer), parameterIndexes);
                // Passes the subassembly's violation list, the warning highlight colour from
                // preferencesStyle and the subassembly's name to the shared helper. The numeric
                // argument is passed through unchanged.
                CvxListViewTools.ApplyViolationToListItem(NetApi.GetSubassemblyViolations(mySubAssembly), lvItem, 125, preferencesStyle.WarningHighlightColor.Color, mySubAssembly.Name);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a corridor baseline. The baseline index comes from the item's filter
        /// string, so a stale index is shown as invalid instead of failing.
        /// </summary>
        private void getCorridorBaselineListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Corridor myCorridor = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Corridor)
            {
                if (myCorridor == null) return;
                string[] baselineGUID;
                int myBaselineIndex;
                CvxPropertySetFilter pSetFilter;
                int myBaselineShapeOption;
                int myBaselineFrequency;
                int myBaselineState;
                bool alignToAlignment;

                // Parses the corridor filter. Of its outputs, only the baseline index is used
                // below; the GUIDs, shape option, frequency, state, alignment flag and property
                // set filter are not read.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, cvxObjectSetItem.RawFilterString, out baselineGUID, out myBaselineIndex, out myBaselineShapeOption, out myBaselineFrequency, out myBaselineState, out alignToAlignment, out pSetFilter);
				var myBaselineName = string.Empty;
                // The index is checked before Baselines is indexed. For example, if
                // IsValidCorridorBaselineIndex rejects index 3, Baselines[3] is never read, and
                // the name becomes the localized invalid text wrapped as "<…>".
                if (NetApi.IsValidCorridorBaselineIndex(ts, myCorridor, myBaselineIndex))
                    myBaselineName = NetApi.GetCorridorBaselineName(myCorridor.Baselines[myBaselineIndex], CvxStringConversions.strNoName);
                else myBaselineName = String.Format("<{0}>", Localizer.GetString("EXUI_Invalid_Baseline"));
                // The baseline's name, or the invalid placeholder, replaces the corridor name as
                // the row's display name.
                var subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myBaselineName, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                // The corridor's handle keys the row, so several baselines of one corridor share
                // the same handle input and differ only through handleRandomizer.
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, NetApi.SetImageIndexForCorridor(ts, myCorridor, false), cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myCorridor.Handle.ToString(), handleRandomizer), parameterIndexes);
                var myViolations = new List<string>();
                // The same index check runs a second time to record a tooltip violation. The
                // corridor-level checks then add to this list.
                if (NetApi.IsValidCorridorBaselineIndex(ts, myCorridor, myBaselineIndex) == false)
                    myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_Baseline_index_is_out_of_range")));
                this.applyCorridorViolationsToListViewItem(ts, myCorridor, lvItem, myViolations);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a point group, using a property set filter parsed from the raw filter
        /// text, as the block builder does.
        /// </summary>
        private void getPointGroupListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (PointGroup myPointGroup = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as PointGroup)
            {
                if (myPointGroup == null) return;
                var subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myPointGroup.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.PointGroup, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myPointGroup.Handle.ToString(), handleRandomizer), parameterIndexes);
                CvxPropertySetFilter pSetFilter;
                // The filter is always parsed, but updatePointGroupViolationsForObjectSetItem uses
                // it only for property set sub-objects.
                CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxObjectSetItem.RawFilterString, out pSetFilter);
                this.updatePointGroupViolationsForObjectSetItem(ts, cvxObjectSet, cvxObjectSetItem, myPointGroup, pSetFilter, lvItem);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a site feature line. No violation step runs, so such rows get no
        /// violation highlighting from this method.
        /// </summary>
        private void getSiteFeatureLineListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (FeatureLine myFeatureline = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as FeatureLine)
            {
                if (myFeatureline == null) return;
                var subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myFeatureline.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.SiteFeatureLine, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myFeatureline.Handle.ToString(), handleRandomizer), parameterIndexes);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a parcel with a fixed image and no violation step.
        /// </summary>
        private void getParcelListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Parcel myParcel = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Parcel)
            {
                if (myParcel == null) return;
                var subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myParcel.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.Parcel, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myParcel.Handle.ToString(), handleRandomizer), parameterIndexes);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a catchment with a fixed image and no violation step.
        /// </summary>
        private void getCatchmentListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Catchment myCatchment = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Catchment)
            {
                if (myCatchment == null) return;
                var subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myCatchment.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.Catchment, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myCatchment.Handle.ToString(), handleRandomizer), parameterIndexes);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a gravity pipe network. The image comes from the network, and
        /// violations depend on the item's pipe network sub-object type.
        /// </summary>
        private void getNetworkListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (Autodesk.Civil.DatabaseServices.Network myNetwork = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
            {

                if (myNetwork == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myNetwork.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, NetApi.SetImageIndexForPipeNetwork(ts, myNetwork), cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myNetwork.Handle.ToString(), handleRandomizer), parameterIndexes);
                ObjectId startStructureId;
                ObjectId endStructureId;
                CvxPropertySetFilter pSetFilter;
                // Parses the start and end structure ids and the property set filter from the
                // item's raw filter text.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxObjectSetItem.RawFilterString, out startStructureId, out endStructureId, out pSetFilter);
                // The item's integer SubObjectType is cast to the pipe network enum, so its value
                // must follow that enum's numbering.
                this.updatePipeNetworkViolationsForObjectSetItem(ts, cvxObjectSet, (CvxObjectSetItemSubObjectTypeForPipeNetworks)cvxObjectSetItem.SubObjectType, myNetwork, startStructureId, endStructureId, pSetFilter, lvItem); 
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a pressure pipe network. Its image index depends only on whether the
        /// network is a reference object.
        /// </summary>
        private void getPressureNetworkListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (PressurePipeNetwork myNetwork = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (myNetwork == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, myNetwork.Name, this.layoutStyle_explorerUI);
                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, NetApi.SetImageIndexForPressureNetwork(myNetwork.IsReferenceObject), cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(myNetwork.Handle.ToString(), handleRandomizer), parameterIndexes);
                ObjectId alignmentId;
                CvxPropertySetFilter pSetFilter;
                // Reads the alignment id that identifies the chosen pressure pipe run, together
                // with the property set filter.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxObjectSetItem.RawFilterString, out alignmentId, out pSetFilter);
                this.updatePressureNetworkViolationsForObjectSetItem(ts, cvxObjectSet, (CvxObjectSetItemSubObjectTypeForPressureNetworks)cvxObjectSetItem.SubObjectType, myNetwork, alignmentId, pSetFilter, lvItem);
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a row for a sample line group. The group's own checks produce all of its
        /// violations.
        /// </summary>
        private void getSampleLineGroupListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int myIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            using (SampleLineGroup mySlg = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (mySlg == null) return;
                string[] subItems = cvxObjectSetItem.ToArray(ts, cvxObjectSet, myIndex, mySlg.Name, this.layoutStyle_explorerUI);                

                int[] parameterIndexes = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, this.objectSetItemDataColumns);
                var lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, (int)ExplorerUIImageKeys.SampleLineGroup, cvxObjectSetItem.ObjectId, subItems, this.preferencesStyle, this.objectSetItemDataColumns, false, getRandomHandleString(mySlg.Handle.ToString(), handleRandomizer), parameterIndexes);
                this.applySampleLineGroupViolationsToListViewItem(ts, mySlg, lvItem, new List<string>());
                lvItems.Add(lvItem);
            }
        }

        /// <summary>
        /// Collects pipe network violations for one row and then hands them to the network-level
        /// apply method. That method is called even when the list is empty, so network checks
        /// always run.
        /// </summary>
        private void updatePipeNetworkViolationsForObjectSetItem(Transaction ts, CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForPipeNetworks subObjectType, Autodesk.Civil.DatabaseServices.Network myNetwork, ObjectId startStructureId, ObjectId endStructureId, CvxPropertySetFilter pSetFilter, ListViewItem itm)
        {
            var myViolations = new  List<string>();
            // For pipe run items, each endpoint is checked on its own; if both structure ids are
            // invalid, two tooltip lines are added.
            if (subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun)
            {
                if (NetApi.IsValidObjectId(startStructureId) == false) myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_invalid_start_structure")));
                if (NetApi.IsValidObjectId(endStructureId) == false) myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_invalid_end_structure")));
            }
            // Property set items add filter violations through the shared ref list; any other
            // sub-object type adds nothing here.
            if (subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets)
            {
                updateSubObjectPropertySetViolations(cvxObjectSet, pSetFilter, ref myViolations);
            }
            this.applyPipeNetworkViolationsToListViewItem(ts, myNetwork, itm, myViolations);
        }

        /// <summary>
        /// Collects pressure network violations. For pipe run sample point items, the stored
        /// alignment id must match the alignment of one of the network's pipe runs.
        /// </summary>
        private void updatePressureNetworkViolationsForObjectSetItem(Transaction ts, CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForPressureNetworks subObjectType, Autodesk.Civil.DatabaseServices.PressurePipeNetwork c3dNetwork, ObjectId alignmentId, CvxPropertySetFilter pSetFilter, ListViewItem itm)
        {
            var myViolations = new List<string>();
            // Only this sub-object type checks the pipe run link.
            if (subObjectType == CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints)
            {
                bool isValidAlignmentId = false;
                // A network without pipe runs, or an invalid alignment id, adds the violation at
                // once and skips the search.
                if ((!c3dNetwork.HasPipeRun) || (!NetApi.IsValidObjectId(alignmentId)))
                {
                    myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_invalid_pipe_run")));
                }
                else
                {
                    // Linear search over the pipe runs that stops at the first run whose
                    // AlignmentId equals the stored id. With three runs where the second matches,
                    // the loop ends after two steps with the flag set.
                    foreach (PressurePipeRun c3dPipeRun in c3dNetwork.PipeRuns)
                    {
                        if (c3dPipeRun.AlignmentId == alignmentId)
                        {
                            isValidAlignmentId = true;
                            break;
                        }
                    }
                    // No match means the filter points at a pipe run that is no longer in this
                    // network. The same localized violation as the missing-run case is added.
                    if (!isValidAlignmentId)
                    {
                        myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_invalid_pipe_run")));
                    }
                }
            }
            // Property set items are checked in the same way as in the gravity network helper.
            if (subObjectType == CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets)
            {
                updateSubObjectPropertySetViolations(cvxObjectSet, pSetFilter, ref myViolations);
            }
            // The apply step runs even when no violations were collected here.
            this.applyPressureNetworkViolationsToListViewItem(ts, c3dNetwork, itm, myViolations);
        }

        /// <summary>
        /// Collects property set violations for a block item and always passes them, even an empty
        /// list, to the block apply method.
        /// </summary>
        private void updateBlockTableRecordViolationsForObjectSetItem(Transaction ts, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, BlockTableRecord c3dBlock, CvxPropertySetFilter pSetFilter, ListViewItem itm)
        {
            var myViolations = new List<string>();
            // SubObjectType is compared as an integer against the PropertySets value of the blocks
            // enum.
            if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets)
            {
                updateSubObjectPropertySetViolations(cvxObjectSet, pSetFilter, ref myViolations);
            }
            this.applyBlockTableRecordViolationsToListViewItem(ts, c3dBlock, itm, myViolations);
        }

        /// <summary>
        /// Collects property set violations for a property set definition item and compares against
        /// the same blocks enum value.
        /// </summary>
        private void updatePropertySetDefViolationsForObjectSetItem(Transaction ts, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, PropertySetDefinition c3dPsetDef, CvxPropertySetFilter pSetFilter, ListViewItem itm)
        {
            var myViolations = new List<string>();
            if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets)
            {
                updateSubObjectPropertySetViolations(cvxObjectSet, pSetFilter, ref myViolations);
            }
            // Unlike the other update helpers, the apply method is skipped when nothing was found,
            // so a definition row without filter violations is left unchanged.
            if (myViolations.Count > 0)
                this.applyPropertySetDefViolationsToListViewItem(ts, c3dPsetDef, itm, myViolations);
        }

        /// <summary>
        /// Collects property set violations for a point group item and always calls the point group
        /// apply method, so its own checks run even with an empty list.
        /// </summary>
        private void updatePointGroupViolationsForObjectSetItem(Transaction ts, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, PointGroup c3dPointGroup, CvxPropertySetFilter pSetFilter, ListViewItem itm)
        {
            var myViolations = new List<string>();
            // Uses the same blocks enum value for its sub-object comparison as the block and
            // definition helpers.
            if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets)
            {
                updateSubObjectPropertySetViolations(cvxObjectSet, pSetFilter, ref myViolations);
            }
            this.applyPointGroupViolationsToListViewItem(ts, c3dPointGroup, itm, myViolations);
        }
    }
}
