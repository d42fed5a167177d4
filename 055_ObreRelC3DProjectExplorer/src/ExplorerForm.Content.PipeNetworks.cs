/*
 * Fills the list views for gravity pipe networks, their structures, pipes and pipe-run samples,
 * and for pressure networks, pressure pipes and fittings. Each fill calls
 * InitializeListViewContentUpdate and then a finalizer. Network rows are built one at a time
 * inside a read transaction so that each network object can set the row image, the reference flag
 * and the violation colouring. Child lists are shown in virtual mode. Several fills redraw the
 * network or pressure picture box with its current drag coordinates when they find nothing to
 * show.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System.Linq;
using System;
using Autodesk.Civil.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Windows.Forms;
using Autodesk.Civil.ApplicationServices;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm : Form
	{
		/// <summary>
		/// Lists all gravity pipe networks of the active drawing in the order the dictionary
		/// returns them; no sorting is applied.
		/// </summary>
		private void fillPipeNetworkListView
		(
			bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			int[] filteredParameterIndexes = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PipeNetworkDataColumns, false, CvxListViewContentType.PipeNetworks, isEditable, statusStrip, lStyle, totalsImage);

			List<ListViewItem> myContentItems = new();
			Dictionary<ObjectId, string[]> pipeNetworkDictionary = new();
			using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				// The empty dictionary created above is replaced here. The later Count check
				// therefore reflects what GetPipeNetworks returned.
				pipeNetworkDictionary = NetApi.GetPipeNetworks(tr, lStyle);
				foreach (var kvPair in pipeNetworkDictionary)
				{
					ObjectId pipeNetworkId = kvPair.Key;
					string[] pipeNetworkKeyValues = kvPair.Value;
					// Each network is opened ForRead in the same transaction that produced the
					// dictionary. The open object supplies the image index, IsReferenceObject and
					// the violation check.
					using (Network pipeNetwork = tr.GetObject(pipeNetworkId, OpenMode.ForRead) as Network)
					{
						ListViewItem item = CvxListViewTools.CreateItemForConfigurableListView(
							 0
							, NetApi.SetImageIndexForPipeNetwork(tr, pipeNetwork)
							, pipeNetworkId
							, pipeNetworkKeyValues
							, preferencesStyle
							, lStyle.PipeNetworkDataColumns
							, pipeNetwork.IsReferenceObject
							, kvPair.Key.Handle.ToString()
							, filteredParameterIndexes
							);

						// set as red if has issue
						applyPipeNetworkViolationsToListViewItem(tr, pipeNetwork, item, new List<string>());
						// The item is added only after the violations have been applied, so the
						// row already carries its colouring when it reaches the finalizer.
						myContentItems.Add(item);
					}
				}
			}

			CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, myContentItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvPipeNetworksMenu, lStyle.PipeNetworkDataColumns, lStyle, statusStrip, totalsImage);

			//set picturebox to show anything
			if (pipeNetworkDictionary.Count == 0)
			{
				// Only an empty result redraws the network view here. When networks are present,
				// this method leaves the view as it is.
				redrawNetworkView(networkView_DragCoords, false);
			}
		}

		/// <summary>
		/// Shows a network's structures in virtual mode. applySelection is passed through, so
		/// callers decide whether selectedObjectHandles are reapplied.
		/// </summary>
		private void fillNetworkStructuresListView
		(
			List<CvxStructure> structuresList
			, bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool applySelection
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.StructureDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.Structures, isEditable, statusStrip, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, structuresList.Select(o => o.ToArray(lStyle)), structuresList.Count, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.Structures, lStyle.StructureDataColumns);
		}

		private void fillNetworkPipesListView
		(
			List<CvxPipe> pipesList
			, bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool applySelection
			, bool isEditable
		)
		{
			// Pipes use the gravity pipe column set.
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.GravityPipeDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.Pipes, isEditable, statusStrip, lStyle, totalsImage);

			FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, pipesList.Select(o => o.ToArray(lStyle)), pipesList.Count, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.Pipes, lStyle.GravityPipeDataColumns);
		}

		/// <summary>
		/// Pipe-run samples have no status strip, and selection is always applied.
		/// </summary>
		private void fillNetworkPipeRunListView
		(
			List<CvxPipeRunSamplePoint> samplesList
			, bool rebuildColumns
			, ListView myContentLv
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.GravityPipeRunDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.PipeRunPointSamples, isEditable, null, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, null, samplesList.Select(o => o.ToArray(lStyle)), samplesList.Count, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.PipeRunPointSamples, lStyle.GravityPipeRunDataColumns);
		}

		/// <summary>
		/// Lists pressure networks; the flag per network (the network's reference flag, despite the
		/// variable's name) drives both the row image and the reference flag argument.
		/// </summary>
		private void fillPressureNetworkListView
		(
			bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool isEditable
		)
		{
			int[] filteredParameterIndexes = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PressureNetworkDataColumns, false, CvxListViewContentType.PressureNetworks, isEditable, statusStrip, lStyle, totalsImage);

			Dictionary<ObjectId, string[]> pressureNetworkDictionary;
			Dictionary<ObjectId, bool> structureCanHaveValveDictionary;
			// Both dictionaries are filled by one call without a transaction opened here, and both
			// are keyed by network ObjectId.
			NetApi.GetPressureNetworks(out pressureNetworkDictionary, out structureCanHaveValveDictionary, lStyle);
			List<ListViewItem> myContentItems = new();
			using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				foreach (var kvPair in pressureNetworkDictionary)
				{
					ObjectId pressurePipeNetworkId = kvPair.Key;
					// The dictionary indexer throws KeyNotFoundException if a network in the first
					// dictionary has no entry in the second, so the two must share their keys.
					bool structureCanHaveValve = structureCanHaveValveDictionary[kvPair.Key];
					ListViewItem item = CvxListViewTools.CreateItemForConfigurableListView(
						0
						, NetApi.SetImageIndexForPressureNetwork(structureCanHaveValve)
						, pressurePipeNetworkId
						, kvPair.Value
						, preferencesStyle
						, lStyle.PressureNetworkDataColumns
						, structureCanHaveValve
						, kvPair.Key.Handle.ToString()
						, filteredParameterIndexes
						);

					// The network is opened only after its item exists, because the violation step
					// marks that item.
					using (PressurePipeNetwork pressureNetwork = tr.GetObject(pressurePipeNetworkId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork)
					{
						applyPressureNetworkViolationsToListViewItem(tr, pressureNetwork, item, new List<string>());
					}

					myContentItems.Add(item);
				}
			}

			// Uses the pressure network context menu, while the child lists share
			// lvVirtualModeContentMenu.
			CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, myContentItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvPressureNetworksMenu, lStyle.PressureNetworkDataColumns, lStyle, statusStrip, totalsImage);

			//set picturebox to show anything
			if (pressureNetworkDictionary.Count == 0)
			{
				// Mirrors the gravity case: an empty result redraws the pressure view with its
				// current drag coordinates.
				redrawPressureView(pressureView_DragCoords, false);
			}
		}

		/// <summary>
		/// Lists pressure pipes in virtual mode. An empty list also triggers a pressure view
		/// redraw.
		/// </summary>
		private void fillPressurePipesListView
		(
			List<CvxPressurePipe> pipesList
			, bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool applySelection
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PressurePipeDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.PressurePipes, isEditable, statusStrip, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, pipesList.Select(o => o.ToArray(lStyle)), pipesList.Count, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.PressurePipes, lStyle.PressurePipeDataColumns);
			if (pipesList.Count == 0)
			{
				redrawPressureView(pressureView_DragCoords, false);
			}
		}

		/// <summary>
		/// Fittings follow the same pattern as the pressure pipes, including the redraw when the
		/// list is empty.
		/// </summary>
		private void fillPressureFittingsListView
		(
			List<CvxPressureFitting> fittingsList
			, bool rebuildColumns
			, ListView myContentLv
			, StatusStrip statusStrip
			, string[] selectedObjectHandles
			, LayoutStyle lStyle
			, bool applySelection
			, bool isEditable
		)
		{
			CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PressureFittingDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.PressureFittings, isEditable, statusStrip, lStyle, totalsImage);
			FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, fittingsList.Select(o => o.ToArray(lStyle)), fittingsList.Count, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.PressureFittings, lStyle.PressureFittingDataColumns);

			if (fittingsList.Count == 0)
			{
				redrawPressureView(pressureView_DragCoords, false);
			}
		}
	}
}
