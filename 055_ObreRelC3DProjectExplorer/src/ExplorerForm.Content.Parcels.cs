/*
 * Fills the explorer's list views for site parcels, parcel segments, catchments, catchment
 * boundary points and catchment flow segments. Every method first calls
 * CvxListViewTools.InitializeListViewContentUpdate to prepare the columns and only then hands rows
 * to a finalizer, so that order must be kept. Parcels and catchments are read into ObjectId-keyed
 * dictionaries, sorted by a name string and turned into ListViewItems one by one. The sub-object
 * methods receive ready Cvx* lists and show them in virtual mode through each entry's
 * ToArray(lStyle) projection.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System.Linq;
using System;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm : Form
	{
		/// <summary>
		/// Lists the parcels of one site. It clears the sub-object list views in subObjectTabCtrl
		/// before refilling the main view.
		/// </summary>
		private void fillParcelsListView
		(
			bool rebuildColumns
			, ListView parcelsListView
			, TabControl subObjectTabCtrl
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, ObjectId siteObjectId
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			//clear subObject listview
			CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);
			// Grid lines are switched off here, while the sub-object fills pass UiShowGridLines.
			// The returned filtered indexes are reused for every row, so each item's cells follow
			// the same column selection the header was built with.
			int[] filteredParameterIndexes = CvxListViewTools.InitializeListViewContentUpdate(parcelsListView, rebuildColumns, lStyle.ParcelDataColumns, false, CvxListViewContentType.Parcels, isEditable, statusStrip, lStyle, totalsImage);

			// Maps each parcel ObjectId to a pair: Key is the name used for sorting and Value
			// holds the row's cell strings.
			Dictionary<ObjectId, KeyValuePair<string, string[]>> nonReferenceParcelsDictionary;
			// This first transaction only covers reading the dictionary. It is disposed before any
			// row is built.
			using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				nonReferenceParcelsDictionary = NetApi.GetSiteParcelsDictionary(tr, siteObjectId, lStyle);
			}
			List<ListViewItem> myContentItems = new();
			using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				// The rows are ordered by the name string with CvxAlphanumericStringComparer.
				// OrderBy is stable, so two parcels with equal names keep the order in which the
				// dictionary enumerates them.
				foreach (var kvPair in nonReferenceParcelsDictionary.OrderBy(x => x.Value.Key, new CvxAlphanumericStringComparer()))
				{
					// The image index is the fixed value 124 and the reference flag is false for
					// every parcel row. The handle string passed here has the same format as the
					// strings in selectedObjectHandles.
					ListViewItem item = CvxListViewTools.CreateItemForConfigurableListView(
						0
						, 124
						, kvPair.Key
						, kvPair.Value.Value
						, preferencesStyle
						, lStyle.ParcelDataColumns
						, false
						, kvPair.Key.Handle.ToString()
						, filteredParameterIndexes
						);
					myContentItems.Add(item);
				}
			}

			// Receives all built rows, the handles to reselect and the parcel context menu,
			// together with the same column set used at initialization.
			CvxListViewTools.FinalizeListViewContentUpdate(parcelsListView, myContentItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvSiteParcelsMenu, lStyle.ParcelDataColumns, lStyle, statusStrip, totalsImage);
		}

		/// <summary>
		/// Shows the segments of a parcel in virtual mode. An empty handle array is passed, so no
		/// row is preselected.
		/// </summary>
		private void fillParcelSegmentsListView
		(
			bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, List<CvxSiteParcelSegment> segmentsList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.ParcelSegmentDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.ParcelSegments, isEditable, statusStrip, lStyle, totalsImage);
			// Select is deferred, so ToArray(lStyle) runs only when the finalizer enumerates the
			// sequence. The row count is taken from the list itself.
			FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, segmentsList.Select(o => o.ToArray(lStyle)), segmentsList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.ParcelSegments, lStyle.ParcelSegmentDataColumns);
		}

		/// <summary>
		/// Lists the catchments of one catchment group. Unlike the parcel fill, the dictionary is
		/// read without a transaction opened here.
		/// </summary>
		private void fillCatchmentsListView
		(
			bool rebuildColumns
			, ListView listView
			, TabControl subObjectTabCtrl
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, ObjectId catchmentGroupId
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);
			int[] filteredParameterIndexes = CvxListViewTools.InitializeListViewContentUpdate(listView, rebuildColumns, lStyle.CatchmentDataColumns, false, CvxListViewContentType.Catchments, isEditable, statusStrip, lStyle, totalsImage);

			Dictionary<ObjectId, KeyValuePair<string, string[]>> catchmentDictionary = NetApi.GetCatchmentsDictionary(catchmentGroupId, lStyle);

			List<ListViewItem> items = new();
			// Uses the same alphanumeric ordering by name as the parcel rows, with the fixed image
			// index 178.
			foreach (var kvPair in catchmentDictionary.OrderBy(x => x.Value.Key, new CvxAlphanumericStringComparer()))
			{
				ListViewItem item = CvxListViewTools.CreateItemForConfigurableListView(
					0
					, 178
					, kvPair.Key
					, kvPair.Value.Value
					, preferencesStyle
					, lStyle.CatchmentDataColumns
					, false
					, kvPair.Key.Handle.ToString()
					, filteredParameterIndexes
					);

				items.Add(item);
			}

			CvxListViewTools.FinalizeListViewContentUpdate(listView, items, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvCatchmentsMenu, lStyle.CatchmentDataColumns, lStyle, statusStrip, totalsImage);
		}

		/// <summary>
		/// Boundary points are always shown read-only. No status strip is passed and nothing is
		/// preselected.
		/// </summary>
		private void fillCatchmentBdryPointsListView
		(
			bool rebuildColumns
			, ListView listView
			, List<CvxCatchmentBdryPoint> pointsList
			, LayoutStyle lStyle
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(listView, rebuildColumns, lStyle.CatchmentBoundaryDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.CatchmentBoundaries, false, null, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(listView, null, pointsList.Select(o => o.ToArray(lStyle)), pointsList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.CatchmentBoundaries, lStyle.CatchmentBoundaryDataColumns);
		}

		/// <summary>
		/// Unlike the other sub-object fills, selection is restored from selectedNames rather than
		/// from object handles.
		/// </summary>
		private void fillCatchmentFlowSegmentsListView
		(
			bool rebuildColumns
			, ListView listView
			, StatusStrip statusStrip
			, string[] selectedNames
			, List<CvxCatchmentFlowSegment> segmentsList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(listView, rebuildColumns, lStyle.CatchmentFlowSegmentDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.CatchmentFlowSegments, isEditable, statusStrip, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(listView, statusStrip, segmentsList.Select(o => o.ToArray(lStyle)), segmentsList.Count, preferencesStyle.UiAutoResizeColumns, selectedNames, true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.CatchmentFlowSegments, lStyle.CatchmentFlowSegmentDataColumns);
		}
	}
}
