/*
 * Handles the catchment side of the explorer window. A selection timer refreshes the flow-segment
 * and boundary-point lists for the chosen catchment. Double-clicks on list cells open an edit
 * dialog for the property named by the clicked column's Tag, and the result is written back to
 * Civil 3D catchments. The field catchmentFlowSegments_forMainUI is shared state: it is filled on
 * selection, read by the segment editors to check editability and seed the initial value, and
 * reloaded after a segment edit. Writes made here run in a transaction committed only on OK, and
 * each successful edit ends by refilling the affected list and calling
 * processStaleDynamicObjectSetActions.
 */
using MgdAcApplication = Autodesk.AutoCAD.ApplicationServices.Application;
using MgdAcMgdDatabaseServices = Autodesk.AutoCAD.DatabaseServices;
using MgdAcEditorInput = Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using AcCmColor = Autodesk.AutoCAD.Colors.Color;
using AcGe = Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.DatabaseServices;

using Autodesk.AutoCAD.Internal;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Aec.PropertyData;

using System.Windows.Forms;
using System.Drawing;


using ObreRel.C3D.ProjectExplorer.EditableParams;
using AutocadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Curve = Autodesk.AutoCAD.DatabaseServices.Curve;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using Surface = Autodesk.Civil.DatabaseServices.Surface;


using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Model;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using MgdAcCommandFlags = Autodesk.AutoCAD.Runtime.CommandFlags;
using Autodesk.Civil;
using System.Linq;
using System.Data;
using System;
using MgdAcDbDatabase = Autodesk.AutoCAD.DatabaseServices.Database;
using MgdAcRxClass = Autodesk.AutoCAD.Runtime.RXClass;
using MgdAcRuntimeException = Autodesk.AutoCAD.Runtime.Exception;


namespace ObreRel.C3D.ProjectExplorer
{
	partial class ExplorerForm : Form
	{
		/*SUB RUTINES for CATCHMENTS UI*/
		private void timerLvCatchmentsSelectionManager_Tick(
			object sender,
			EventArgs e)
		{
			// A WinForms timer keeps firing until it is stopped, so stopping it first makes one
			// refresh happen each time it is started.
			CvxListViewTools.StopListViewSelectionTimer(timerLvCatchmentsSelectionManager);

			// The sub-object lists are cleared before any early return, so rows from the previous
			// selection never stay on screen.
			CvxListViewTools.ClearSubObjectListViews(
				tCtrlCatchments,
				layoutStyle_explorerUI,
				totalsImage);

			// These counts stay zero unless exactly one valid catchment is selected, so for no
			// selection or a multiple selection the segment and boundary tabs are titled with
			// zero.
			var catchmentSegmentCount = 0;
			var catchmentBdryPointCount = 0;
			var selectedCatchmentsCount = 0;

			var selectedCatchmentIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(
				lvCatchments);

			selectedCatchmentsCount = selectedCatchmentIds.Count;

			int filteredItemsCount = 0;
			// The property set list is filled for any non-empty selection, including several
			// catchments, and its returned count feeds the third tab title.
			if (selectedCatchmentsCount >= 1)//user selected one or more catchments in UI primary listview
			{
				filteredItemsCount = addContentToPropertySetsListView();
			}

			// Flow segments and boundary points belong to a single catchment, so they are only
			// loaded when exactly one row is selected.
			if (selectedCatchmentsCount == 1)// if no multiple selection
			{
				var selectedCatchmentId = selectedCatchmentIds[0];

				// This return skips setCatchmentTabPageTitles, so in this case the tab titles keep
				// their earlier text.
				if (!NetApi.IsValidObjectId(selectedCatchmentId))
				{
					
					enableCatchmentsMainToolbarControls(false);
					
					return;
				}

				// This transaction only reads and is never committed; disposing it ends it without
				// changes.
				using (var trans = MgdAcApplication.
					DocumentManager.MdiActiveDocument.Database.
					TransactionManager.StartTransaction())
				{
					// The segment list is kept in a field because the segment double-click handler
					// maps selected row positions back into it, so row i of lvFlowPathSegments
					// corresponds to element i of this list.
					catchmentFlowSegments_forMainUI = NetApi.GetCatchmentFlowSegments(trans, selectedCatchmentId);

					catchmentBdryPoints_forMainUI =
						NetApi.GetCatchmentBoundaryPoints(trans, selectedCatchmentId);

					catchmentSegmentCount = catchmentFlowSegments_forMainUI.Count;

					catchmentBdryPointCount = catchmentBdryPoints_forMainUI.Count;
				}
				// An empty name array is passed here, where the refresh after an edit passes the
				// segment names that were selected before the edit.
				fillCatchmentFlowSegmentsListView(false, lvFlowPathSegments,
					ssFlowPathSegments, new string[] { },
					catchmentFlowSegments_forMainUI, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

				fillCatchmentBdryPointsListView(false, lvCatchmentBoundary,
					catchmentBdryPoints_forMainUI, layoutStyle_explorerUI);

				// The toolbar is enabled only on this path, meaning a single catchment with a
				// valid id.
				enableCatchmentsMainToolbarControls(true);
			}
			else //disable toolbar controls
			{
				enableCatchmentsMainToolbarControls(false);
			}

			//set each tabPage title to reflect the number of items found for that tab
			setCatchmentTabPageTitles(catchmentSegmentCount, catchmentBdryPointCount, filteredItemsCount);
			
			
		}


		/// <summary>
		/// Finds the column under the double-click, reads its edit kind from the column Tag, and
		/// passes the catchment from the selected row on to editCatchments.
		/// </summary>
		private void lvCatchments_DoubleClick(
			object sender,
			EventArgs e)
		{
			var senderListView = lvCatchments;

			var columnIndex = CvxListViewTools.GetHitListViewColumnIndex(senderListView);
			// A negative index means the click did not land on a column.
			if (columnIndex < 0)
			{
				return;
			}
			// Every column of lvCatchments needs a CatchmentParams value in its Tag; unboxing a
			// null Tag into the enum would throw.
			var paramType = (CatchmentParams)senderListView.Columns[columnIndex].Tag;

			if (paramType == CatchmentParams.None)
			{
				//double click on divider header or non-editable field; do nothing
				return;
			}

			var selectedCatchmentId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(
				senderListView);

			editCatchments(new List<ObjectId>() { selectedCatchmentId }, paramType);
		}

		/// <summary>
		/// Dispatches on paramType. The first id supplies the value shown in the dialog, and on OK
		/// the value is written to every valid id in the list. When the dialog is accepted, the
		/// catchment list is refilled and selection is kept by name. Only dialogResult reports the
		/// outcome; it stays None when paramType matches no branch, and then nothing is refreshed.
		/// </summary>
		private void editCatchments(
			List<ObjectId> catchmentIds,
			CatchmentParams paramType)
		{
			var doc = MgdAcApplication.DocumentManager.MdiActiveDocument;

			var dialogResult = DialogResult.None;


			// With no ids there is no first catchment to read the current value from.
			if (catchmentIds.Count == 0)
			{
				return;
			}

			// Names are edited for one catchment at a time; a Name request for several ids matches
			// no branch, so nothing happens.
			if (paramType == CatchmentParams.Name && catchmentIds.Count == 1)
			{
				string temp_catchmentName = NetApi.GetCivil3DObjectNameByObjectId(catchmentIds[0]);

				bool catchmentNameSet = false;

				// The dialog reopens until SetObjectName accepts the name or the user cancels. The
				// name is passed by ref, so each retry shows the text typed last. The pattern
				// handed over allows one or more characters, none of them < > / \ + " : ; = | , *
				// ? or '.
				while (!catchmentNameSet && dialogResult != DialogResult.Cancel)
				{
					dialogResult = showEditStringForm(Localizer.GetString("UICaption_SetValue"),
								Localizer.GetString("LAYS_CatchmentName"), ref temp_catchmentName, true);

					if (dialogResult == DialogResult.OK)
					{
						catchmentNameSet = NetApi.SetObjectName(catchmentIds[0],
							temp_catchmentName, "^[^<>/\\\\+\":;=|,*?']+$");
					}
				}

			}
			else if (paramType == CatchmentParams.Description)
			{
				// The starting text is built from all selected ids, not only the first. As with
				// the name, the dialog repeats until SetObjectDescriptions reports success or the
				// user cancels.
				string temp_description = NetApi.GetObjectDescriptions(catchmentIds);

				bool descriptionSet = false;

				while (!descriptionSet && dialogResult != DialogResult.Cancel)
				{
					dialogResult = showEditDescriptionForm(
						ref temp_description, true, Localizer.GetString("UICaption_SetDescription"),
						Localizer.GetString("EDUI_Description"));

					if (dialogResult == DialogResult.OK)
					{
						descriptionSet = NetApi.SetObjectDescriptions(catchmentIds, temp_description);
					}
				}
			}
			else if (paramType == CatchmentParams.ObjectStyle)
			{

				// The lock and the transaction stay open while the dialog is shown, so the current
				// style is read and the chosen style is written in the same transaction.
				using (DocumentLock acDocLockCatchmentSetValue = doc.LockDocument())
				{
					using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
					{
						var catchmentList = NetApi.GetCatchmentStylesList(trans, true);

						// The dialog works with positions, not style ids. Each style's list
						// position maps to its name here, and the chosen position is used again to
						// index catchmentList. Example: with styles A, B, C and current style B,
						// styleIndex is 1 and B is preselected; choosing C returns 2, and
						// catchmentList[2].Key is written.
						Dictionary<int, string> catchmentStz = new Dictionary<int, string>();

						var styleIndex = 0;

						using (var catchment = trans.GetObject(catchmentIds[0],
								OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							// If the first id is not a catchment, the choice dictionary stays
							// empty and styleIndex stays 0.
							if (catchment != null)
							{
								int count = -1;
								foreach (var catchmentItem in catchmentList)
								{
									count++;
									catchmentStz.Add(count, catchmentItem.Value);

									if (catchmentItem.Key == catchment.StyleId)
									{
										styleIndex = count;
									}
								}
							}
						}

						dialogResult = showEditEnumForm(
							Localizer.GetString("UICaption_SetStyle"),
							Localizer.GetString("LAYS_CatchmentStyle"),
							ref styleIndex, catchmentStz, true);

						if (dialogResult == DialogResult.OK)
						{
							foreach (var catchmentId in catchmentIds)
							{
								if (NetApi.IsValidObjectId(catchmentId))
								{
									using (var catchment = trans.GetObject(catchmentId,
										OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
									{
										catchment.StyleId = catchmentList[styleIndex].Key;
									}
								}
							}
							// Commit runs only on OK; on Cancel the transaction is disposed
							// without committing, so no style change is kept.
							trans.Commit();
						}
					}
				}
			}
			else if (paramType == CatchmentParams.ReferenceStructure)
			{
				// ObjectId.Null is the default, and it matches the "none" entry added below. The
				// choices are read in a short transaction without a lock, the dialog is shown
				// after that transaction closes, and a new locked transaction does the write.
				var structureId = ObjectId.Null;
				var structureDictionary = new Dictionary<ObjectId,string>();

				using (var trans = doc.Database.TransactionManager.StartTransaction())
				{
					using (var cat = trans.GetObject(catchmentIds[0],
						OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
					{
						if (cat != null && NetApi.IsValidObjectId(cat.ReferencePipeNetworkStructureId))
						{
							structureId = cat.ReferencePipeNetworkStructureId;
						}
					}

					var netIdNameLength = NetApi.GetPipeNetworks(trans, layoutStyle_explorerUI);

					// The Null entry comes first so the reference can be cleared; choosing it
					// writes ObjectId.Null to every selected catchment.
					structureDictionary.Add(ObjectId.Null, CvxStringConversions.strNone);
					foreach (var netId in netIdNameLength.Keys)
					{
						using (var trNetwork = trans.GetObject(netId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
						{
							// Entries are labelled "network / structure", with a placeholder when
							// the network has no name, so structures of the same name in different
							// networks can be told apart.
							var ntName = String.IsNullOrEmpty(trNetwork.Name) ? CvxStringConversions.strNoName : trNetwork.Name;

							foreach (var idName in NetApi.GetStructureNamesByPipeNetwork(trans, trNetwork))
							{
								structureDictionary.Add(idName.Key, String.Format("{0} / {1}",
									ntName, idName.Value));
							}
						}
					}
				}

				dialogResult = showEditObjectIdForm(Localizer.GetString("EXUI_Set_Reference_Structure"),
					Localizer.GetString("LAYS_Reference_Structure"), ref structureId, structureDictionary);

				if (dialogResult == DialogResult.OK)
				{
					using (DocumentLock acDocLockCatchmentSetValue = doc.LockDocument())
					{
						using (var trans = doc.Database.TransactionManager.StartTransaction())
						{
							foreach (var catchmentId in catchmentIds)
							{

								if (NetApi.IsValidObjectId(catchmentId))
								{
									using (var catchment = trans.GetObject(catchmentId,
													OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
									{
										catchment.ReferencePipeNetworkStructureId = structureId;
									}
								}
							}

							trans.Commit();
						}
					}
				}
			}
			else if (paramType == CatchmentParams.RunoffCoefficient)
			{
				using (DocumentLock acDocLockCatchmentSetValue =
					doc.LockDocument())
				{
					using (var trans = doc.Database.TransactionManager.StartTransaction())
					{
						// 0.1 is shown only when the first id is not a catchment. The dialog is
						// given the range 0.01 to 1.0 as its limits.
						var runoffCoefficient = 0.1;
						using (var catchment = trans.GetObject(catchmentIds[0],
											OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							if (catchment != null)
							{
								runoffCoefficient = catchment.RunoffCoefficient;
							}
						}

						dialogResult = showEditDoubleFormWithRangeCheck(ref runoffCoefficient, 
							layoutStyle_explorerUI.WorldDecimalPlaces,
							Localizer.GetString("LAYS_Runoff_Coefficient"),
							0.01, 1.0, true);

						if (dialogResult == DialogResult.OK)
						{
							foreach (var catchmentId in catchmentIds)
							{
								if (NetApi.IsValidObjectId(catchmentId))
								{
									using (var catchment = trans.GetObject(catchmentId,
										OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
									{
										catchment.RunoffCoefficient = runoffCoefficient;
									}
								}
							}
							trans.Commit();
						}
					}
				}
			}
			else if (paramType == CatchmentParams.TimeOfConcentration)
			{
				using (DocumentLock acDocLockCatchmentSetValue = doc.LockDocument())
				{
					using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
					{
						var concentrationTime = 0.000;

						// This flag becomes false if any valid selected catchment uses a
						// calculation method other than Manual. It is passed as the dialog's
						// editable flag, so the time can only be typed in when every selected
						// catchment is manual.
						var methodIsManual = true;
						using (var catchment = trans.GetObject(catchmentIds[0],
							OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							if (catchment != null)
							{
								concentrationTime = catchment.TimeOfConcentration;
							}
						}

						foreach (var catchmentId in catchmentIds)
						{
							if (NetApi.IsValidObjectId(catchmentId))
							{
								using (var catchment = trans.GetObject(catchmentId,
									OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
								{
									if (catchment.TimeOfConcentrationCalculationMethod !=
										Autodesk.Civil.DatabaseServices.TimeOfConcentrationCalculationMethod.Manual)
									{
										methodIsManual = false;
									}
								}
							}
						}

						// The dialog reopens while it returns None or the value lies outside
						// ±1e24. For example, entering 2e25 with OK shows the dialog again holding
						// 2e25; Cancel leaves the loop at once.
						do
						{
							dialogResult = showEditDoubleForm(
								Localizer.GetString("LAYS_ConcentrationTime"),
								layoutStyle_explorerUI.WorldDecimalPlaces,
								ref concentrationTime, methodIsManual);

							if (dialogResult == DialogResult.Cancel)
							{
								break;
							}

						} while (dialogResult == DialogResult.None ||
							(concentrationTime < -1e24 || concentrationTime > 1e24));

						if (dialogResult == DialogResult.OK)
						{
							foreach (var catchmentId in catchmentIds)
							{
								if (NetApi.IsValidObjectId(catchmentId))
								{
									using (var catchment = trans.GetObject(catchmentId,
										OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
									{
										catchment.TimeOfConcentration = concentrationTime;
									}
								}
							}

							trans.Commit();
						}
					}
				}
			}
			else if (paramType == CatchmentParams.ConcentrationMethod)
			{
				using (DocumentLock acDocLockCatchmentSetValue =
					doc.LockDocument())
				{
					using (var trans = doc.Database.TransactionManager.StartTransaction())
					{
						int index = 1;

						Dictionary<int, string> indexes_and_values =
							new Dictionary<int, string>();
						Dictionary<int, string> indexes_and_text =
							new Dictionary<int, string>();

						using (var catchment = trans.GetObject(catchmentIds[0],
							OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							if (catchment != null)
							{
								// The enum is held as an int so it matches the int keys of the
								// choice dictionary, and the chosen key is cast back to the enum
								// when it is written.
								index = (int)catchment.TimeOfConcentrationCalculationMethod;

								//fill dictionary with calculation method index and localized string
								foreach (var idAndValue in
									NetApi.GetEnumAsDictionary(catchment.TimeOfConcentrationCalculationMethod))
								{
									indexes_and_text.Add(
										idAndValue.Key,
										CvxLocalize.CatchmentTimeOfConcentrationEnumToText(
											(Autodesk.Civil.DatabaseServices.TimeOfConcentrationCalculationMethod)idAndValue.Key));
								}
							}
						}

						dialogResult = showEditEnumForm(
							Localizer.GetString("UICaption_SetValue"),
							Localizer.GetString("LAYS_ConcentrationTimeMethod"),
							ref index, indexes_and_text, true);

						if (dialogResult == DialogResult.OK)
						{
							foreach (var catchmentId in catchmentIds)
							{
								if (NetApi.IsValidObjectId(catchmentId))
								{
									using (var catchment = trans.GetObject(catchmentId,
										OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
									{
										catchment.TimeOfConcentrationCalculationMethod =
											(Autodesk.Civil.DatabaseServices.TimeOfConcentrationCalculationMethod)index;
									}
								}
							}

							trans.Commit();
						}
					}
				}
			}

			// Selected names are captured before the refill so the same catchments can be selected
			// again. The refill also keeps the filter currently stored in ddCatchmentFilter.Tag.
			if (dialogResult == DialogResult.OK)
			{
				var senderListView = lvCatchments;

				string[] selectedCatchmentNames =
					CvxListViewTools.GetNamesArrayFromSelectedListViewItems(senderListView);

				fillCatchmentsListView(false, senderListView, tCtrlCatchments, ssCatchments,
					selectedCatchmentNames, (ObjectId)ddCatchmentFilter.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);


				processStaleDynamicObjectSetActions();
			}


		}


		/// <summary>
		/// Edits segments of the catchment selected in lvCatchments. Selected row positions are
		/// turned into SegmentIndex values from the cached segment list, and those values are
		/// passed on to editCatchmentFlowSegments.
		/// </summary>
		private void lvFlowPathSegments_DoubleClick(
			object sender,
			EventArgs e)
		{
			var senderListView = lvFlowPathSegments;

			var columnIndex = CvxListViewTools.GetHitListViewColumnIndex(senderListView);
			if (columnIndex < 0)
			{
				return;
			}

			// Every column of lvFlowPathSegments needs a CatchmentFlowSegmentParams value in its
			// Tag.
			var paramType = (CatchmentFlowSegmentParams)senderListView.Columns[columnIndex].Tag;

			if (paramType == CatchmentFlowSegmentParams.None)
			{
				//double click on divider header or non-editable field; do nothing
				return;
			}

			var catchmentId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvCatchments);

			List<int> indexes = new List<int>();

			foreach (int index in senderListView.SelectedIndices)
			{
				// The editors index the cached list by these SegmentIndex values and also pass
				// them to GetFlowSegmentAt. Both uses assume that position i of
				// catchmentFlowSegments_forMainUI holds SegmentIndex i.
				indexes.Add(catchmentFlowSegments_forMainUI[index].SegmentIndex);
			}

			editCatchmentFlowSegments(catchmentId, indexes.ToArray(), paramType);
		}

		private void editCatchmentFlowSegments(
			ObjectId catchmentId,
			int[] segmentIndexes,
			CatchmentFlowSegmentParams paramType)
		{
			// Each editor receives dialogResult by ref. It stays None when the editor returns
			// early because a selected segment does not support the property.
			var dialogResult = DialogResult.None;

			if (!NetApi.IsValidObjectId(catchmentId) ||
				segmentIndexes.Length == 0)
			{
				return;
			}

			// TravelTime has no case here; it is handled after the switch, only when no edit
			// returned OK.
			switch (paramType)
			{
				case CatchmentFlowSegmentParams.FlowType:
					EditCatchmentFlowSegmentFlowType(catchmentId, segmentIndexes, ref dialogResult);
					break;

				case CatchmentFlowSegmentParams.Slope:
					EditCatchmentFlowSegmentSlope(catchmentId, segmentIndexes, ref dialogResult);
					break;


				case CatchmentFlowSegmentParams.Rainfall:
					EditCatchmentFlowSegmentRainfall(catchmentId, segmentIndexes, ref dialogResult);
					break;

				case CatchmentFlowSegmentParams.SurfaceType:
					EditCatchmentFlowSegmentSurfaceType(catchmentId, segmentIndexes, ref dialogResult);
					break;


				case CatchmentFlowSegmentParams.ManningsRoughness:
					EditCatchmentFlowSegmentManningsRoughness(catchmentId, segmentIndexes, ref dialogResult);
					break;

				case CatchmentFlowSegmentParams.CrossSectionalArea:
					EditCatchmentFlowSegmentSectionalArea(catchmentId, segmentIndexes, ref dialogResult);
					break;

				case CatchmentFlowSegmentParams.WettedPerimeter:
					EditCatchmentFlowSegmentWettedPerimeter(catchmentId, segmentIndexes, ref dialogResult);
					break;


			}

			// After a successful edit the segment cache is reloaded from the database, because the
			// shown values and later edits depend on it. The list is then refilled, keeping the
			// names that were selected before.
			if (dialogResult == DialogResult.OK)
			{
				var senderListView = lvFlowPathSegments;

				string[] selectedSegmentNames =
					CvxListViewTools.GetNamesArrayFromSelectedListViewItems(senderListView);


				using (var trans = MgdAcApplication.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
				{
					catchmentFlowSegments_forMainUI = NetApi.GetCatchmentFlowSegments(trans, catchmentId);
				}

				fillCatchmentFlowSegmentsListView(false, senderListView, ssFlowPathSegments,
					selectedSegmentNames, catchmentFlowSegments_forMainUI, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);


				processStaleDynamicObjectSetActions();
			}
			else if (paramType == CatchmentFlowSegmentParams.TravelTime)
			{
				// Travel time is handled for a single segment only. When the first cached segment
				// is read-only, the catchment's time of concentration editor opens instead, and
				// that editor refreshes the catchment list itself.
				if (segmentIndexes.Length == 1)
				{
					if (catchmentFlowSegments_forMainUI[0].IsReadOnly)
					{
						editCatchments(new List<ObjectId>() { catchmentId },
							CatchmentParams.TimeOfConcentration);
					}
				}
			}
		}

		/// <summary>
		/// If any selected segment is read-only the method returns and dialogResult stays None.
		/// Otherwise the first selected segment's type is the starting choice, and the dialog
		/// repeats until the new type would give at most three segments of that type.
		/// </summary>
		private void EditCatchmentFlowSegmentFlowType(
			ObjectId catchmentId,
			int[] segmentIndexes,
			ref DialogResult dialogResult)
		{
			var doc = MgdAcApplication.DocumentManager.MdiActiveDocument;

			foreach (int index in segmentIndexes)
			{
				if (catchmentFlowSegments_forMainUI[index].IsReadOnly)
				{
					return;
				}
			}


			var flowType = catchmentFlowSegments_forMainUI[segmentIndexes[0]].FlowType;




			// The current value is cast to TR55FlowSegmentType so that every member of that enum
			// becomes a choice, each labelled with localized text.
			var flowDictOrig =
				NetApi.GetEnumAsDictionary((TR55FlowSegmentType)flowType);

			var flowDictTranslated =
				new Dictionary<int, string>();

			foreach (var flowIdAndValue in flowDictOrig)
			{
				flowDictTranslated.Add(flowIdAndValue.Key,
					CvxLocalize.CatchmentFlowSegmentTypeEnumToText((TR55FlowSegmentType)flowIdAndValue.Key));
			}

			while (dialogResult == DialogResult.None)
			{
				dialogResult = showEditEnumForm(Localizer.GetString("UICaption_SetValue"),
							Localizer.GetString("LAYS_FlowType"),
							ref flowType, flowDictTranslated, true);

				if (dialogResult == DialogResult.Cancel)
				{
					break;
				}

				// The selected segments all take the new type, so the count starts with them and
				// adds the unselected segments that already have it. Example: four segments typed
				// A, B, B, C. Selecting the C segment and choosing B gives 1 + 2 = 3, which is
				// allowed. Selecting the A and C segments and choosing B gives 2 + 2 = 4, so the
				// warning shows and the dialog returns.
				var flowCt = segmentIndexes.Length;
				foreach (var segment in catchmentFlowSegments_forMainUI)
				{
					if (!segmentIndexes.Contains(segment.SegmentIndex) &&
						segment.FlowType == flowType)
					{
						flowCt++;
					}
				}
				if (flowCt > 3)
				{
					showMessageBoxFromExplorerWindow(MessageBoxButtons.OK,
						MessageBoxIcon.Warning, Localizer.GetString("ERR_MaximumFlowSegmentsExceededPerType"));

					// Resetting to None keeps the loop going, and the dialog reopens with the
					// rejected type still in flowType.
					dialogResult = DialogResult.None;
				}

			}

			if (dialogResult == DialogResult.OK)
			{
				using (var acDocLockCatchmentSetValue =
					doc.LockDocument())
				{
					using (var trans = doc.Database.TransactionManager.StartTransaction())
					{
						using (var catchment = trans.GetObject(catchmentId,
								OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							// The same type is written to each selected segment inside one locked
							// transaction, committed after all of them are set.
							foreach (int index in segmentIndexes)
							{
								catchment.FlowPath.GetFlowSegmentAt(index).
									SetFlowType((TR55FlowSegmentType)flowType);
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Every selected segment must support wetted perimeter, or nothing is shown and
		/// dialogResult stays None. The first selected segment supplies the starting value, and on
		/// OK that value is written to all selected segments.
		/// </summary>
		private void EditCatchmentFlowSegmentWettedPerimeter(ObjectId catchmentId, int[] segmentIndexes, ref DialogResult dialogResult)
		{
			var doc = MgdAcApplication.DocumentManager.MdiActiveDocument;

			var perimeterIsEditable = true;
			foreach (var index in segmentIndexes)
			{
				if (!catchmentFlowSegments_forMainUI[index].IsWettedPerimeterSupported)
				{
					perimeterIsEditable = false;
					break;
				}
			}
			if (!perimeterIsEditable)
			{
				return;
			}

			var wettedPerimeter = catchmentFlowSegments_forMainUI[segmentIndexes[0]].WettedPerimeter;



			// The loop ends on any result other than None; Cancel breaks out explicitly, and
			// nothing is written for it.
			while (dialogResult == System.Windows.Forms.DialogResult.None)
			{
				dialogResult = showEditDoubleForm(Localizer.GetString("LAYS_WettedPerimeter"),
							layoutStyle_explorerUI.WorldDecimalPlaces, ref wettedPerimeter, perimeterIsEditable);

				if (dialogResult == DialogResult.Cancel)
				{
					break;
				}
			}

			if (dialogResult == DialogResult.OK)
			{
				using (var acDocLockCatchmentSetValue =
					doc.LockDocument())
				{
					using (var trans = doc.Database.TransactionManager.StartTransaction())
					{
						using (var catchment = trans.GetObject(catchmentId, OpenMode.ForWrite) as Catchment)
						{
							foreach (int index in segmentIndexes)
							{
								catchment.FlowPath.GetFlowSegmentAt(index).
									WettedPerimeter = wettedPerimeter;
							}
						}

						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Works like the wetted perimeter editor, but uses the section-area support flag and
		/// formats with area decimal places instead of world decimal places.
		/// </summary>
		private void EditCatchmentFlowSegmentSectionalArea(ObjectId catchmentId, int[] segmentIndexes, ref DialogResult dialogResult)
		{
			var doc = MgdAcApplication.DocumentManager.MdiActiveDocument;

			var sectionalAreaIsEditable = true;

			foreach (var index in segmentIndexes)
			{
				if (!catchmentFlowSegments_forMainUI[index].IsSectionAreaSupported)
				{
					sectionalAreaIsEditable = false;
					break;
				}
			}
			if (!sectionalAreaIsEditable)
			{
				return;
			}

			var crossSectionArea = catchmentFlowSegments_forMainUI[segmentIndexes[0]].SectionArea;



			while (dialogResult == DialogResult.None)
			{
				dialogResult = showEditDoubleForm(Localizer.GetString("LAYS_CrossSectionalArea"),
							layoutStyle_explorerUI.AreaDecimalPlaces,
							ref crossSectionArea, sectionalAreaIsEditable);

				if (dialogResult == DialogResult.Cancel)
				{
					break;
				}
			}

			if (dialogResult == DialogResult.OK)
			{
				using (var acDocLockCatchmentSetValue =
					doc.LockDocument())
				{
					using (var trans = doc.Database.TransactionManager.StartTransaction())
					{
						using (var catchment = trans.GetObject(catchmentId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							foreach (int index in segmentIndexes)
							{
								catchment.FlowPath.GetFlowSegmentAt(index).
									CrossSectionArea = crossSectionArea;
							}
						}

						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Shows the dialog once, with no retry loop, and passes the range 0.01 to 1.00 to it as
		/// limits. Only an OK result writes the value to every selected segment.
		/// </summary>
		private void EditCatchmentFlowSegmentManningsRoughness(ObjectId catchmentId, int[] segmentIndexes, ref DialogResult dialogResult)
		{
			var doc = MgdAcApplication.DocumentManager.MdiActiveDocument;

			var manningsRoughnessIsEditable = true;

			foreach (var index in segmentIndexes)
			{
				if (!catchmentFlowSegments_forMainUI[index].IsManningsRoughnessSupported)
				{
					manningsRoughnessIsEditable = false;
					break;
				}
			}
			// One segment without Manning's roughness support blocks the whole edit, so a mixed
			// selection is never partly changed.
			if (!manningsRoughnessIsEditable)
			{
				return;
			}

			var coefficient = catchmentFlowSegments_forMainUI[segmentIndexes[0]].ManningRoughness;

			var minimum = 0.01;
			var maximum = 1.00;
			

			dialogResult = showEditDoubleFormWithRangeCheck(ref coefficient,
				layoutStyle_explorerUI.WorldDecimalPlaces,
				Localizer.GetString("LAYS_ManningsRoughness"),
				minimum, maximum, manningsRoughnessIsEditable);


			if (dialogResult == DialogResult.OK)
			{
				using (var acDocLockCatchmentSetValue =
					doc.LockDocument())
				{
					using (var trans = doc.Database.TransactionManager.StartTransaction())
					{
						using (var catchment = trans.GetObject(catchmentId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment)
						{
							foreach (int index in segmentIndexes)
							{
								catchment.FlowPath.GetFlowSegmentAt(index).ManningRoughness
									= coefficient;
							}
						}

						trans.Commit();
					}
				}
			}
		}
	}
}
