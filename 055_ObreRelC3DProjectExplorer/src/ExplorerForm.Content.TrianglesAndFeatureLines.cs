/*
 * Fills the list views for surface triangles, surface cells, site feature lines and feature line
 * points. Triangle and cell lists are shown in virtual mode; TIN and TIN-volume surfaces share the
 * triangle columns, and grid and grid-volume surfaces share the cell columns. Feature lines are
 * read per site into a dictionary, sorted by name and built as items. When none are found in the
 * main feature line list, the profile viewer is reset to its extents and redrawn. Feature line
 * points set column tags themselves between initialization and finalization.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using System;
using Autodesk.Civil.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;
using Autodesk.Civil;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm : Form
	{
		/// <summary>
		/// Returns true on every path, so callers cannot learn of a failed fill from the result.
		/// Nothing is preselected and no status strip is updated.
		/// </summary>
		private bool fillTriangleListViewWithTinSurface
		(
			bool rebuildColumns
			, ListView myContentLv
			, List<CvxSurfaceTriangle> trianglesList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SurfaceTriangleDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.SurfaceTriangles, isEditable, null, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, null, trianglesList.Select(o => o.ToArray(lStyle)), trianglesList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.SurfaceTriangles, lStyle.SurfaceTriangleDataColumns);

			return true;
		}

		/// <summary>
		/// Has the same body as the TIN fill, with the same triangle columns and content type.
		/// </summary>
		private bool fillTriangleListViewWithTinVolumeSurface
		(
			bool rebuildColumns
			, ListView myContentLv
			, List<CvxSurfaceTriangle> trianglesList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SurfaceTriangleDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.SurfaceTriangles, isEditable, null, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, null, trianglesList.Select(o => o.ToArray(lStyle)), trianglesList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.SurfaceTriangles, lStyle.SurfaceTriangleDataColumns);

			return true;
		}

		/// <summary>
		/// Grid surfaces use the cell column set and the SurfaceCells content type.
		/// </summary>
		private bool fillTriangleListViewWithGridSurface
		(
			bool rebuildColumns
			, ListView myContentLv
			, List<CvxSurfaceCell> cellsList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SurfaceCellDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.SurfaceCells, isEditable, null, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, null, cellsList.Select(o => o.ToArray(lStyle)), cellsList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.SurfaceCells, lStyle.SurfaceCellDataColumns);

			return true;
		}

		/// <summary>
		/// Has the same body as the grid surface fill.
		/// </summary>
		private bool fillTriangleListViewWithGridVolumeSurface
		(
			bool rebuildColumns
			, ListView myContentLv
			, List<CvxSurfaceCell> cellsList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SurfaceCellDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.SurfaceCells, isEditable, null, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, null, cellsList.Select(o => o.ToArray(lStyle)), cellsList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.SurfaceCells, lStyle.SurfaceCellDataColumns);

			return true;
		}

		private void fillSiteFeatureLinesListView
		(
			bool rebuildColumns
			, ListView myContentLv
			, TabControl subObjectTabCtrl
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, ObjectId siteId
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			//clear the subObject listview
			CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);
			// Grid lines are off here, as for other top-level object lists.
			int[] filteredParameterIndexes = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SiteFeatureLineDataColumns, false, CvxListViewContentType.SiteFeatureLines, isEditable, statusStrip, lStyle, totalsImage);

			Dictionary<ObjectId, KeyValuePair<string, string[]>> siteFeaturelinesDictionary;
			// The first transaction is used only to read the site's feature line dictionary.
			using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				siteFeaturelinesDictionary = NetApi.GetSiteFeaturelinesDictionary(tr, siteId, lStyle);
			}
			List<ListViewItem> myContentItems = new();
			using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				// Rows are ordered by name with the alphanumeric comparer and built with the fixed
				// image index 16 and the reference flag set to false.
				foreach (var kvPair in siteFeaturelinesDictionary.OrderBy(x => x.Value.Key, new CvxAlphanumericStringComparer()))
				{
					ListViewItem item = CvxListViewTools.CreateItemForConfigurableListView(
						0
						, 16
						, kvPair.Key
						, kvPair.Value.Value
						, preferencesStyle
						, lStyle.SiteFeatureLineDataColumns
						, false
						, kvPair.Key.Handle.ToString()
						, filteredParameterIndexes
						);
					myContentItems.Add(item);
				}
			}

			CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, myContentItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvSiteFeatureLinesMenu, lStyle.SiteFeatureLineDataColumns, lStyle, statusStrip, totalsImage);

			//set picturebox to show anything
			if (siteFeaturelinesDictionary.Count == 0 && myContentLv == lvSiteFeaturelines)
			{
				// Runs only when no feature lines were found and the target is lvSiteFeaturelines
				// itself. The stored line length, minimum and maximum elevation and exaggeration
				// set new horizontal and vertical scales through the ref fields.
				CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxFeatureLineView, preferencesStyle.FeatureLineViewScaleExaggeration, featureLineView_LineLength, 100, featureLineView_MinElevation, featureLineView_MaxElevation, ref featureLineView_HorizontalScale, ref featureLineView_VerticalScale);
				// The centre is recomputed after zooming, from the picture box size, so the redraw
				// below uses the new position.
				featureLineView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxFeatureLineView.Width, pBoxFeatureLineView.Height);
				redrawFeatureLineView(featureLineView_DragCoords, false);
			}
		}

		private void fillSiteFeatureLinePointsListView
		(
			bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, List<CvxSiteFeatureLinePoint> pointsList
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SiteFeatureLinePointDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.SiteFeatureLinePoints, isEditable, statusStrip, lStyle, totalsImage);

			// When the view is editable, the configured indexes are used. Otherwise a zero-filled
			// array of the same length is used; for example, configured {2,5,7} gives column tags
			// 2,5,7 when editable and 0,0,0 when not.
			int[] filteredParameterIndexes = isEditable ? lStyle.SiteFeatureLinePointDataColumns.FilteredParameterIndexes : new int[lStyle.SiteFeatureLinePointDataColumns.FilteredParameterIndexes.Length];
			// Tags are written only when the column count equals the index count, so a mismatched
			// header is left untagged rather than partly tagged.
			if (myContentLv.Columns.Count == filteredParameterIndexes.Length)
			{
				for (int i = 0; i < filteredParameterIndexes.Count(); i++)
				{
					myContentLv.Columns[i].Tag = filteredParameterIndexes[i];
				}
			}

			// Points are finalized with an empty selection, after the column tags have been set.
			FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, pointsList.Select(o => o.ToArray(lStyle)), pointsList.Count, preferencesStyle.UiAutoResizeColumns, new string[0], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.SiteFeatureLinePoints, lStyle.SiteFeatureLinePointDataColumns);
		}
	}
}
