/*
 * Opens an edit dialog when a cell in the structures list view is double-clicked, then writes the
 * new value to the drawing's structure. The handler finds the clicked column, maps its Tag to a
 * StructureParams value and picks an editor for it. Editors for styles, enums and references lock
 * the document and open the structure for write in one transaction, show a picker, and commit only
 * on OK. Every editor reports back through a ref DialogResult. Only OK refreshes the cached
 * structures and pipes, the pipe run list and stale dynamic object sets; any other result just
 * redraws the network view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using ObreRel.C3D.ProjectExplorer.EditableParams;
using ObreRel.C3D.ProjectExplorer.Properties;
using Telerik.WinControls.UI;
using DialogResult = System.Windows.Forms.DialogResult;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Exception = System.Exception;
using TelerikWinControlsListItem = Telerik.WinControls.UI.RadListDataItem;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : System.Windows.Forms.Form {
	/// <summary>
	/// Runs in this order: find the hit column, check the structure id and data-shortcut rule, run
	/// the editor for that column's parameter, then refresh caches or redraw depending on the final
	/// dialogResult.
	/// </summary>
	private void lvStructures_DoubleClick(object sender, EventArgs e) {
			// Check to see if we select a column that's editable
			int columnIndex = CvxListViewTools.GetHitListViewColumnIndex(this.lvStructures);
			// A negative index means the double-click did not land on a column, so nothing is
			// edited.
			if (columnIndex < 0) {
				return;
			}

			// If the value we're going to edit is readonly, skip this
			// If it's a DataShortcut value, also ignore it
			int colTag = (int) this.lvStructures.Columns[columnIndex].Tag;
			// The column Tag's sign carries meaning and its magnitude is the parameter, so tags 5
			// and -5 both map to StructureParams value 5; the sign is checked against data
			// shortcuts below.
			StructureParams param = (StructureParams) Math.Abs(colTag);
			ObjectId structureId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvStructures);
			// An invalid id ends the handler before any dialog opens or refresh runs.
			if (!NetApi.IsValidObjectId(structureId)) {
				return;
			}
			// For structures referenced from a data shortcut, only columns with a negative Tag
			// stay editable; a positive Tag ends the handler here.
			if (NetApi.IsObjectReferencedFromDataShortcut(structureId) && colTag > 0) {
				return;
			}

			// Ignore is the default so that a parameter with no matching branch, or a rim or
			// adjustment value that is currently locked, ends in the redraw path rather than the
			// refresh path.
			DialogResult dialogResult = DialogResult.Ignore;

			Document doc = Application.DocumentManager.MdiActiveDocument;

			// Passed to the cache update at the end so it knows the name changed; it stays false
			// for every other parameter.
			bool nameEditedSuccessful = false;
			string paramDisplayName = this.lvStructures.Columns[columnIndex].Text;
			// The first selected row's index picks the matching entry in structures_forMainUI, so
			// both are expected to be in the same order.
			int selIndex = this.lvStructures.SelectedIndices[0];
			CvxStructure structure = this.structures_forMainUI[selIndex];

			// Test parameters and decide which form to open
			if (param == StructureParams.Name) {
				string origValue = structure.StructureName;
				string testValue = structure.StructureName;
				// The dialog reopens with the last typed value for as long as SetObjectName
				// rejects it.
				while (!nameEditedSuccessful) {
					dialogResult = this.showEditStringForm(Localizer.GetString("UICaption_SetValue"), paramDisplayName, ref testValue, true);
					// Cancel or an unchanged name returns right away, which also skips the refresh
					// and redraw at the end.
					if (dialogResult != DialogResult.OK || origValue == testValue) {
						return;
					}
					// The pattern accepts only non-empty names free of the characters < > / \ + "
					// : ; = | , * ? and the single quote; a failed set returns false and keeps the
					// loop going.
					nameEditedSuccessful = NetApi.SetObjectName(structureId, testValue, "^[^<>/\\\\+\":;=|,*?']+$");
					// The start and end structure dropdowns show names as text, so they are
					// updated when they point at this structure.
					if (GetStructureIdFromDropDown(this.ddStartStructure) == structureId) {
						this.ddStartStructure.SetText(testValue, true);
					}
					if (GetStructureIdFromDropDown(this.ddEndStructure) == structureId) {
						this.ddEndStructure.SetText(testValue, true);
					}
				}
			} else if (param == StructureParams.Description) {
				string origValue = string.Empty;
				string testValue = string.Empty;
				// The current description is read in a transaction that is never committed; it
				// only reads.
				using (Transaction transaction = doc.Database.TransactionManager.StartTransaction()) {
					using (Structure structure2 = transaction.GetObject(structureId, OpenMode.ForRead) as Structure) {
						// If the id does not open as a Structure, the handler returns without
						// refreshing.
						if (structure2 == null) {
							return;
						}
						origValue = structure2.Description;
						testValue = structure2.Description;
					}
				}
				bool nameIsValid = false;
				while (!nameIsValid) {
					dialogResult = this.showEditDescriptionForm(ref testValue, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
					if (dialogResult != DialogResult.OK || origValue == testValue) {
						return;
					}
					// Like the name loop, a false result from SetObjectDescription reopens the
					// dialog with the rejected text.
					nameIsValid = NetApi.SetObjectDescription(structureId, testValue);
				}
			} else if (param == StructureParams.ObjectStyle) {
				EditStructureStyle(structureId, paramDisplayName, ref dialogResult);
			} else if (param == StructureParams.AutoSurfaceAdjustment) {
				EditStructureSurfaceAdjustment(structureId, paramDisplayName, ref dialogResult);
			} else if (param == StructureParams.RuleSetStyle) {
				EditStructureRuleSetStyle(structureId, paramDisplayName, ref dialogResult);
			} else if (param == StructureParams.RefAlignmentId) {
				EditStructureReferenceAlignment(structureId, paramDisplayName, ref dialogResult);
			} else if (param == StructureParams.RefSurfaceId) {
				EditStructureReferenceSurface(structureId, paramDisplayName, ref dialogResult);
			} else if (param == StructureParams.Easting || param == StructureParams.Northing ||
					   param == StructureParams.Rotation || param == StructureParams.SumpDepth ||
					   param == StructureParams.SumpElevation ||
					   (param == StructureParams.RimElevation && !structure.AutomaticSurfaceAdjustment) ||
					   (param == StructureParams.SurfaceAdjustmentValue && structure.AutomaticSurfaceAdjustment) ||
					   param == StructureParams.RimToSumpHeight) {
				// These are in distance format
				bool canEdit = true;
				// Rim elevation reaches this branch only while automatic surface adjustment is
				// off, and the adjustment value only while it is on; in the other case no branch
				// runs. The helper may clear canEdit, and that flag is passed to the dialog.
				double origValue = NetApi.GetStructurePropertyDouble(structureId, param, ref canEdit, this.layoutStyle_explorerUI);
				double testValue = origValue;

				// The value is shown and entered with the layout style's world decimal places, and
				// the same style is passed when writing it back.
				dialogResult = this.showEditDoubleForm(paramDisplayName, this.layoutStyle_explorerUI.WorldDecimalPlaces, ref testValue, canEdit);
				if (dialogResult == DialogResult.OK) {
					NetApi.SetStructurePropertyDouble(structureId, param, testValue, this.layoutStyle_explorerUI);
				}
			} else if (param == StructureParams.ConeHeight) {
				// The dimension-style parameters from here on are all edited through
				// editStructurePartContextType, each with its own part context and the elevation
				// display format.
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.EccentricRiser_Depth,
												  ref dialogResult, this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.FloorThickness) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.FloorThickness, ref dialogResult, this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.WallThickness) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.PlanThickness, ref dialogResult, this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.FrameHeight) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.MaterialThicknessInX, ref dialogResult,
												  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.FrameLength) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.MaterialThicknessInZ, ref dialogResult,
												  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.InnerLength) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.InnerDimensionInZ, ref dialogResult,
												  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.FrameDiameterOrWidth) {
				// The frame size uses OuterDiameter when the structure's part data supports it,
				// and OuterDimensionInZ otherwise.
				PartContextType[] supportedContexts;
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					using (Structure structure2 = tran.GetObject(structureId, OpenMode.ForRead) as Structure) {
						if (structure2 == null) {
							return;
						}
						// Supported contexts are read in their own read-only transaction, which is
						// disposed before the editor opens.
						supportedContexts = structure2.PartData.GetSupportedContexts();
					}
				}
				if (supportedContexts.Contains(PartContextType.OuterDiameter)) {
					this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.OuterDiameter, ref dialogResult,
													  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
				} else {
					this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.OuterDimensionInZ, ref dialogResult,
													  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
				}
			} else if (param == StructureParams.InnerDiameterOrWidth) {
				// Same choice as the frame size, between InnerDiameter and InnerDimensionInX.
				PartContextType[] supportedContexts2;
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					using (Structure structure2 = tran.GetObject(structureId, OpenMode.ForRead) as Structure) {
						if (structure2 == null) {
							return;
						}
						supportedContexts2 = structure2.PartData.GetSupportedContexts();
					}
				}
				if (supportedContexts2.Contains(PartContextType.InnerDiameter)) {
					this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.InnerDiameter, ref dialogResult,
													  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
				} else {
					this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.InnerDimensionInX, ref dialogResult,
													  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
				}
			} else if (param == StructureParams.HeadwallBaseWidth) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.InletDepth, ref dialogResult, this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.SlabThickness) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.SlabThickness, ref dialogResult, this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.StructureHeight) {
				this.editStructurePartContextType(paramDisplayName, structureId, PartContextType.HeightInX, ref dialogResult,
												  this.layoutStyle_explorerUI.StrElevationDisplayFormat);
			} else if (param == StructureParams.ControlSumpBy) {
				// The sump control editor writes and commits the change itself; this handler only
				// reads the returned result.
				this.EditStructureSumpControl(structureId, paramDisplayName, ref dialogResult);
			}

			// For the dialogResult, only DialogResult.OK will apply the changes. Other options will not take effect
			if (dialogResult == DialogResult.OK) {
				// This transaction is never committed. It opens the edited structure for read
				// only, to rebuild the cached rows for it and its connected pipes.
				using (Transaction trans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.
													   StartTransaction()) {
				using (Structure structure2 = trans.GetObject(structureId, OpenMode.ForRead) as Structure) {
					// nameEditedSuccessful is true only after an accepted rename, so the cache
					// update can also handle the name change.
					NetApi.UpdateStructureAndConnectedPipesInCache(trans, structure2, this.structures_forMainUI, this.pipes_forMainUI,
																   this.network_PartFamilies,
																   this.layoutStyle_explorerUI, nameEditedSuccessful, ObjectId.Null);
				}
				}

				// Marks the pipe run tab as stale, then rebuilds the network view cache while
				// keeping the pipe runs that are selected now.
				this.bl_tabPipeRun_NeedsUpdating = true;
				this.updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));
				this.processStaleDynamicObjectSetActions();
				// Gives focus back to the structures list so that editing can continue from the
				// keyboard.
				this.lvStructures.Select();
			} else {
				// Redraw Structure in Network View
				this.redrawNetworkView(this.networkView_DragCoords, false);
			}
		}

		/// <summary>
		/// Shows the sump control options as a localized enum picker and writes the chosen value on
		/// OK. Without OK the transaction is disposed uncommitted, so the drawing is left
		/// unchanged.
		/// </summary>
		private void EditStructureSumpControl(ObjectId structureId, string paramName, ref DialogResult dialogResult) {
			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (doc.LockDocument()) {
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					// The structure is opened for write before the dialog so that the same
					// transaction can write and commit the choice; if the id is not a Structure,
					// dialogResult keeps the caller's value.
					if (tran.GetObject(structureId, OpenMode.ForWrite) is not Structure structure) {
						return;
					}

					// Get the structure's current value
					int val_cur = (int) structure.ControlSumpBy;

					// Get list of possible values to show in UI
					Dictionary<int, string> possibleValues = new();
					// Each enum value's integer is kept as the key and its text is replaced with
					// the localized label, so the picked key casts straight back to
					// StructureControlSumpType.
					foreach (KeyValuePair<int, string> kvp in NetApi.GetEnumAsDictionary(structure.ControlSumpBy)) {
						possibleValues.Add(kvp.Key, CvxLocalize.StructureControlSumpTypeEnumToText((StructureControlSumpType) kvp.Key));
					}

					// Show Form, edit value if dialogResult is OK
					dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetValue"), paramName, ref val_cur, possibleValues, true);

					// If dialogResult is OK, write changes.
					if (dialogResult == DialogResult.OK) {
						// Set value
						structure.ControlSumpBy = (StructureControlSumpType) val_cur;

						// Commit changes to drawing
						tran.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick a reference surface from the drawing's TIN and grid surfaces. The
		/// change goes through SetStructureReferenceSurfaceById in the open transaction and is
		/// committed only on OK.
		/// </summary>
		private void EditStructureReferenceSurface(ObjectId structureId, string paramName, ref DialogResult dialogResult) {
			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (doc.LockDocument()) {
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					// Get structure
					if (tran.GetObject(structureId, OpenMode.ForWrite) is not Structure structure) {
						return;
					}

					// Get the structure's current reference surface
					ObjectId cur_refSurface = structure.RefSurfaceId;

					// Get list of possible values to show in UI
					Dictionary<ObjectId, string> possibleValues = NetApi.GetTinAndGridSurfaceDictionary(tran, true);

					// Show Form, edit value if dialogResult is OK
					dialogResult = this.showEditObjectIdForm(paramName, Localizer.GetString("EXUI_Set_Reference_Surface"), ref cur_refSurface, possibleValues);

					// If dialogResult is OK, write changes.
					if (dialogResult == DialogResult.OK) {
						// Set val
						NetApi.SetStructureReferenceSurfaceById(tran, structure, cur_refSurface);

						// Commit changes to drawing
						tran.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick a reference alignment from the drawing's alignments and assigns the
		/// chosen id to RefAlignmentId in the same write transaction, committing only on OK.
		/// </summary>
		private void EditStructureReferenceAlignment(ObjectId structureId, string paramName, ref DialogResult dialogResult) {
			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (doc.LockDocument()) {
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					if (tran.GetObject(structureId, OpenMode.ForWrite) is not Structure structure) {
						return;
					}

					// Get the structure's current reference alignment
					ObjectId cur_refAlignment = structure.RefAlignmentId;

					// Get list of possible values to show in UI
					Dictionary<ObjectId, string> possibleValues = NetApi.GetAlignmentDictionary(tran, true);

					// Show Form, edit value if dialogResult is OK
					dialogResult = this.showEditObjectIdForm(paramName, Localizer.GetString("EXUI_Set_Reference_Alignment"), ref cur_refAlignment, possibleValues);

					// If dialogResult is OK, write changes.
					if (dialogResult == DialogResult.OK) {
						// Set val
						structure.RefAlignmentId = cur_refAlignment;

						// Commit changes to drawing
						tran.Commit();
					}
				}
			}
		}

		/// <summary>
		/// The picker works on integers, so each rule set style gets the index of its position in
		/// the list. The chosen index is later turned back into an ObjectId through that same list.
		/// </summary>
		private void EditStructureRuleSetStyle(ObjectId structureId, string paramName, ref DialogResult dialogResult) {
			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (doc.LockDocument()) {
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					if (tran.GetObject(structureId, OpenMode.ForWrite) is not Structure structure) {
						return;
					}

					// Get list of possible values to show in UI
					List<KeyValuePair<ObjectId, string>> possibleValues = NetApi.GetStructureRuleSetStylesList(tran, true);

					// Set up translator dictionary
					int val_cur = 0; // default
					// Example: styles [A, B, C] with the structure on B give keys 0, 1, 2 and
					// val_cur 1; choosing 2 sets the style to C.
					Dictionary<int, string> possibleValuesEnum = new();
					// Starting at -1 and adding before use gives the first style index 0.
					int correctIndex = -1;
					foreach (KeyValuePair<ObjectId, string> kvp in possibleValues) {
						correctIndex += 1;
						possibleValuesEnum.Add(correctIndex, kvp.Value); // display name
						// If no style matches, val_cur stays 0 and the first listed style is
						// preselected; the loop does not stop early, so with duplicate ids the
						// last match wins.
						if (kvp.Key == structure.RuleSetStyleId) { // value
							val_cur = correctIndex;
						}
					}

					// Show Form, edit value if dialogResult is OK
					dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), paramName, ref val_cur, possibleValuesEnum, true);

					// If dialogResult is OK, write changes.
					if (dialogResult == DialogResult.OK) {
						// Set value
						structure.RuleSetStyleId = possibleValues[val_cur].Key; // Set as new ObjectId

						// Commit changes to drawing
						tran.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Shows the automatic rim surface adjustment flag as a No/Yes picker, with false as 0 and
		/// true as 1, and writes back true only when 1 is chosen.
		/// </summary>
		private void EditStructureSurfaceAdjustment(ObjectId structureId, string paramName, ref DialogResult dialogResult) {
			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (doc.LockDocument()) {
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					if (tran.GetObject(structureId, OpenMode.ForWrite) is not Structure structure) {
						return;
					}

					// Get the structure's displayed value
					int val_cur = Convert.ToInt32(structure.AutomaticRimSurfaceAdjustment);

					// Set up possible values
					Dictionary<int, string> possibleVals = new() {
																{0, Localizer.GetString("EUI_No")},
																{1, Localizer.GetString("EUI_Yes")}
															};

					// Show Form, edit value if dialogResult is OK
					dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetValue"), paramName, ref val_cur, possibleVals, true);

					// If dialogResult is OK, write changes.
					if (dialogResult == DialogResult.OK) {
						// Set value
						structure.AutomaticRimSurfaceAdjustment = val_cur == 1;

						// Commit changes to drawing
						tran.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Uses the same index mapping as the rule set editor, but over structure styles and
		/// StyleId. An unmatched current style preselects index 0.
		/// </summary>
		private void EditStructureStyle(ObjectId structureId, string paramName, ref DialogResult dialogResult) {
			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (doc.LockDocument()) {
				using (Transaction tran = doc.Database.TransactionManager.StartTransaction()) {
					if (tran.GetObject(structureId, OpenMode.ForWrite) is not Structure structure) {
						return;
					}

					// Get list of possible values to show in UI
					List<KeyValuePair<ObjectId, string>> possibleValues = NetApi.GetStructureStylesList(tran, true);

					// Set up translator dictionary
					int val_cur = 0; // default
					Dictionary<int, string> possibleValuesEnum = new();
					int correctIndex = -1;
					// The continue skips every style other than the current one, so val_cur ends
					// on the last position whose id equals StyleId.
					foreach (KeyValuePair<ObjectId, string> kvp in possibleValues) {
						correctIndex += 1;
						possibleValuesEnum.Add(correctIndex, kvp.Value); // display name
						if (kvp.Key != structure.StyleId) {
							continue;
						}

						// value
						val_cur = correctIndex;
					}

					// Show Form, edit value if dialogResult is OK
					dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), paramName, ref val_cur, possibleValuesEnum, true);

					// If dialogResult is OK, write changes.
					if (dialogResult == DialogResult.OK) {
						// Set value
						structure.StyleId = possibleValues[val_cur].Key; // Set as new ObjectId

						// Commit changes to drawing
						tran.Commit();
					}
				}
			}
		}
}
