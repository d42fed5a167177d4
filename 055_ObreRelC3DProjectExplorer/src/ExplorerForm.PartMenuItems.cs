/*
 * Context-menu items for pipe and structure rows in the explorer's list views, with the click
 * handlers that edit those parts in the active drawing. Each factory method builds a
 * ToolStripMenuItem whose Tag pairs the ListView with either one ObjectId or a list of them, and
 * each handler casts Tag back to that exact pair type. Most handlers read a starting value from
 * the first part, show an edit dialog, and on OK write the change inside a document lock and a
 * transaction. Some write through NetApi calls that receive pipes_forMainUI, structures_forMainUI,
 * network_PartFamilies and layoutStyle_explorerUI. After a write, every handler flags the pipe-run
 * tab as stale, rebuilds the network view cache with the names of the rows selected in
 * lvNetworkPipeRun, and then calls processStaleDynamicObjectSetActions.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Telerik.WinControls.UI;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm : Form
	{
		/// <summary>
		/// Builds the slope and elevation item for one part. It is enabled only when isEnabled is
		/// true and the part is a pipe, so structure rows get a greyed-out entry.
		/// </summary>
		private ToolStripMenuItem addPartMenuItem_SetPipeSlope(ListView listView, ObjectId myObjectId, bool isEnabled, DomainType domainType)
		{
			// Tag holds a single ObjectId rather than a list, and click_PartMenuItem_SetPipeSlope
			// casts it back to KeyValuePair<ListView, ObjectId>.
			ToolStripMenuItem menuItem = new ToolStripMenuItem
			{
				Enabled = (isEnabled && domainType == DomainType.Pipe),
				Tag = new KeyValuePair<ListView, ObjectId>(listView, myObjectId),
				Text = Localizer.GetString("EXUI_Set_Pipe_Slope_Elevation_Open")
			};
			menuItem.Click += click_PartMenuItem_SetPipeSlope;
			return menuItem;
		}

		/// <summary>
		/// Builds the style item for a pipe or structure selection. The caller supplies the label
		/// for each case. For any other DomainType the item gets no text and no Click handler.
		/// </summary>
		private ToolStripMenuItem addPartMenuItem_SetObjectStyle(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, DomainType domainType, string strPipeText, string strStructureText)
		{
			ToolStripMenuItem menuItem = new ToolStripMenuItem
			{
				Enabled = isEnabled,
				Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
			};
			if (domainType == DomainType.Pipe)
			{
				menuItem.Text = strPipeText;
				menuItem.Click += click_PartMenuItem_SetPipeStyle;
			}
			else if (domainType == DomainType.Structure)
			{
				menuItem.Text = strStructureText;
				menuItem.Click += click_PartMenuItem_SetStructureStyle;
			}
			return menuItem;
		}

		/// <summary>
		/// Applies one structure style to every structure in the Tag list. The dialog opens on the
		/// style of the first structure in that list.
		/// </summary>
		private void click_PartMenuItem_SetStructureStyle(object sender, EventArgs e)
		{
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			List<ObjectId> value = keyValuePair.Value;
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			int selectedIndex = 0;
			Dictionary<int, string> dictionary = new Dictionary<int, string>();
			List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();
			// This transaction is only used for reading and is disposed without Commit. The write
			// happens later in a second transaction, after the dialog closes.
			using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				ObjectId objectId = ObjectId.Null;
				using (Structure structure = transaction.GetObject(value[0], OpenMode.ForRead) as Structure)
				{
					if (structure != null)
					{
						objectId = structure.StyleId;
					}
				}
				// The dialog works in list positions, not ObjectIds, so sorting must happen before
				// the index dictionary is built. For example, if the sorted styles are [A, B, C]
				// and the first structure uses B, the dialog opens on index 1. If the user then
				// picks 2, C is applied.
				list = NetApi.GetStructureStylesList(transaction, doSort: true);
				// Starts at -1 so the first increment gives index 0, matching the list position of
				// each style.
				int num = -1;
				foreach (KeyValuePair<ObjectId, string> item in list)
				{
					num++;
					dictionary.Add(num, item.Value);
					if (item.Key == objectId)
					{
						selectedIndex = num;
					}
				}
			}
			// selectedIndex is passed by ref and holds the user's choice on return. If the first
			// structure's style is not in the list, the dialog opens on index 0.
			if (showEditEnumForm(Localizer.GetString("EXUI_Set_Structure_Style"), Localizer.GetString("EXUI_Structure_Style"), ref selectedIndex, dictionary, isEditable: true) != DialogResult.OK)
			{
				return;
			}
			// The writes run from a form event rather than a command, so the document is locked
			// before the write transaction starts.
			using (mdiActiveDocument.LockDocument())
			{
				using (Transaction transaction2 = mdiActiveDocument.Database.TransactionManager.StartTransaction())
				{
					foreach (ObjectId item2 in value)
					{
						if (!NetApi.IsValidObjectId(item2))
						{
							continue;
						}
						using (Structure structure2 = transaction2.GetObject(item2, OpenMode.ForWrite) as Structure)
						{
							// Structures that are not Structure objects, or that already have the
							// chosen style, are skipped. Skipped structures get no cache update.
							if (structure2 == null || structure2.StyleId == list[selectedIndex].Key)
							{
								continue;
							}
							structure2.StyleId = list[selectedIndex].Key;
							// Refreshes the cached entries for this structure and its connected
							// pipes in the same transaction, before the commit.
							NetApi.UpdateStructureAndConnectedPipesInCache(transaction2, structure2, structures_forMainUI, pipes_forMainUI, network_PartFamilies, layoutStyle_explorerUI, structureNameWasChanged: false, ObjectId.Null);
						}
					}
					transaction2.Commit();
				}
			}
			// Refreshes only after the write transaction has been committed and the lock released,
			// so the rebuilt cache reads the new styles.
			bl_tabPipeRun_NeedsUpdating = true;
			updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
			processStaleDynamicObjectSetActions();
		}

		/// <summary>
		/// Edits the start and end levels of one pipe through a dialog. The lock and transaction
		/// stay open while the dialog is shown, and the pipe is read inside them.
		/// </summary>
		private void click_PartMenuItem_SetPipeSlope(object sender, EventArgs e)
		{
			KeyValuePair<ListView, ObjectId> keyValuePair = (KeyValuePair<ListView, ObjectId>)((ToolStripMenuItem)sender).Tag;
			ObjectId value = keyValuePair.Value;
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			// Stays Cancel if the id is invalid or the object is not a pipe, so the refresh at the
			// end is skipped in those cases.
			DialogResult dialogResult = DialogResult.Cancel;
			using (mdiActiveDocument.LockDocument())
			{
				using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
				{
					if (!NetApi.IsValidObjectId(value))
					{
						return;
					}
					using Pipe pipe = transaction.GetObject(value, OpenMode.ForRead) as Pipe;
					if (pipe != null)
					{
						PipeElevationEditType propertyToEdit = PipeElevationEditType.Invert;
						double slopeRatioDefault = 0.0;
						bool bl_maintainSlope = false;
						// The slope is multiplied by 100 before it goes to the dialog. For
						// example, a stored 0.015 appears as 1.5.
						double num = 100.0 * NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.Slope);
						double pipePropertyDoubleByPipe = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.Length2D);
						double pipePropertyDoubleByPipe2 = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.StartCrownLevel);
						double pipePropertyDoubleByPipe3 = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.EndCrownLevel);
						double pipePropertyDoubleByPipe4 = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.StartCenterlineLevel);
						double pipePropertyDoubleByPipe5 = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.EndCenterlineLevel);
						double pipePropertyDoubleByPipe6 = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.StartInvertLevel);
						double pipePropertyDoubleByPipe7 = NetApi.GetPipePropertyDoubleByPipe(transaction, pipe, PipeParams.EndInvertLevel);
						// Each Point3d packs three levels for one pipe end: X is the invert, Y the
						// centerline and Z the crown. The dialog edits these points in place by
						// ref.
						Point3d point3d = new Point3d(pipePropertyDoubleByPipe6, pipePropertyDoubleByPipe4, pipePropertyDoubleByPipe2);
						Point3d point3d2 = new Point3d(pipePropertyDoubleByPipe7, pipePropertyDoubleByPipe5, pipePropertyDoubleByPipe3);
						string structureNameByObjectId = NetApi.GetStructureNameByObjectId(transaction, pipe.StartStructureId);
						string structureNameByObjectId2 = NetApi.GetStructureNameByObjectId(transaction, pipe.EndStructureId);
						// propertyToEdit comes back set to the level type the user edited. Only
						// that pair of levels is written, and the slope value returned in num is
						// not written.
						dialogResult = showEditPipeSlopeForm(layoutStyle_explorerUI.ElevationDecimalPlaces, layoutStyle_explorerUI.SlopeDecimalPlaces, pipePropertyDoubleByPipe, ref num, ref point3d, ref point3d2, ref propertyToEdit, PipeParams.Slope, showValuesForPipeRun: false, ref slopeRatioDefault, ref bl_maintainSlope, structureNameByObjectId, structureNameByObjectId2, 0, 0);
						if (dialogResult == DialogResult.OK)
						{
							// The pipe was opened for read, so it is upgraded before the level
							// setters run in this transaction.
							pipe.UpgradeOpen();
							if (propertyToEdit == PipeElevationEditType.Crown)
							{
								NetApi.SetPipePropertyDouble(transaction, value, PipeParams.StartCrownLevel, point3d.Z);
								NetApi.SetPipePropertyDouble(transaction, value, PipeParams.EndCrownLevel, point3d2.Z);
							}
							else if (propertyToEdit == PipeElevationEditType.Centerline)
							{
								NetApi.SetPipePropertyDouble(transaction, value, PipeParams.StartCenterlineLevel, point3d.Y);
								NetApi.SetPipePropertyDouble(transaction, value, PipeParams.EndCenterlineLevel, point3d2.Y);
							}
							else
							{
								NetApi.SetPipePropertyDouble(transaction, value, PipeParams.StartInvertLevel, point3d.X);
								NetApi.SetPipePropertyDouble(transaction, value, PipeParams.EndInvertLevel, point3d2.X);
							}
							// The commit happens only on OK. Otherwise the transaction is disposed
							// without Commit and nothing is saved.
							transaction.Commit();
						}
					}
				}
			}
			// The refresh runs outside the lock, after the transaction has ended.
			if (dialogResult == DialogResult.OK)
			{
				bl_tabPipeRun_NeedsUpdating = true;
				updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
				processStaleDynamicObjectSetActions();
			}
		}

		/// <summary>
		/// Pipe version of the style handler. It reads the first pipe's style, offers the sorted
		/// pipe styles by list position, and writes the chosen style to each valid pipe whose style
		/// differs.
		/// </summary>
		private void click_PartMenuItem_SetPipeStyle(object sender, EventArgs e)
		{
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			List<ObjectId> value = keyValuePair.Value;
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			int selectedIndex = 0;
			Dictionary<int, string> dictionary = new Dictionary<int, string>();
			List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();
			using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				ObjectId objectId = ObjectId.Null;
				using (Pipe pipe = transaction.GetObject(value[0], OpenMode.ForRead) as Pipe)
				{
					if (pipe != null)
					{
						objectId = pipe.StyleId;
					}
				}
				list = NetApi.GetPipeStylesList(transaction, doSort: true);
				int num = -1;
				foreach (KeyValuePair<ObjectId, string> item in list)
				{
					num++;
					dictionary.Add(num, item.Value);
					if (item.Key == objectId)
					{
						selectedIndex = num;
					}
				}
			}
			if (showEditEnumForm(Localizer.GetString("EXUI_Set_Pipe_Style"), Localizer.GetString("EXUI_Pipe_Style"), ref selectedIndex, dictionary, isEditable: true) != DialogResult.OK)
			{
				return;
			}
			using (mdiActiveDocument.LockDocument())
			{
				using (Transaction transaction2 = mdiActiveDocument.Database.TransactionManager.StartTransaction())
				{
					foreach (ObjectId item2 in value)
					{
						if (!NetApi.IsValidObjectId(item2))
						{
							continue;
						}
						using (Pipe pipe2 = transaction2.GetObject(item2, OpenMode.ForWrite) as Pipe)
						{
							if (pipe2 == null || pipe2.StyleId == list[selectedIndex].Key)
							{
								continue;
							}
							pipe2.StyleId = list[selectedIndex].Key;
							// Refreshes the cache for the pipe and its connected structures,
							// without re-sorting structures by name and passing an empty id list.
							NetApi.UpdatePipeAndConnectedStructuresInCache(transaction2, pipe2, pipes_forMainUI, structures_forMainUI, network_PartFamilies, layoutStyle_explorerUI, reSortStructuresByName: false, new List<ObjectId>());
						}
					}
					transaction2.Commit();
				}
			}
			bl_tabPipeRun_NeedsUpdating = true;
			updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
			processStaleDynamicObjectSetActions();
		}

		/// <summary>
		/// Builds the reference alignment item. The handler attached depends on DomainType. Other
		/// types get an item with text but no Click handler.
		/// </summary>
		private ToolStripMenuItem addPartMenuItem_SetReferenceAlignment(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, DomainType domainType, string strText)
		{
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem
			{
				Text = strText,
				Enabled = isEnabled,
				Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
			};
			if (domainType == DomainType.Pipe)
			{
				toolStripMenuItem.Click += click_GenericMenuItem_SetPipeReferenceAlignment;
			}
			else if (domainType == DomainType.Structure)
			{
				toolStripMenuItem.Click += click_GenericMenuItem_SetStructureReferenceAlignment;
			}
			return toolStripMenuItem;
		}

		/// <summary>
		/// Builds the constant cover item for a pipe selection. The Tag list is passed unchanged to
		/// setConstantPipeCover.
		/// </summary>
		private ToolStripMenuItem addPartMenuItem_SetConstantPipeCover(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled)
		{
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem
			{
				Text = Localizer.GetString("EXUI_Set_Constant_Depth_Cover_for_Pipes_Open"),
				Enabled = isEnabled,
				Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
			};
			toolStripMenuItem.Click += click_GenericMenuItem_SetConstantPipeCover;
			return toolStripMenuItem;
		}

		private void click_GenericMenuItem_SetConstantPipeCover(object sender, EventArgs e)
		{
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			setConstantPipeCover(keyValuePair.Value);
		}

		/// <summary>
		/// The dialog always starts at 0.0 and shows 3 decimal places, whatever the pipes currently
		/// have. NetApi.SetPipesToConstantCover does the writing and receives the shared caches.
		/// </summary>
		private void setConstantPipeCover(List<ObjectId> myObjectIdList)
		{
			double defaultValue = 0.0;
			if (showEditDoubleForm(Localizer.GetString("EXUI_Set_Constant_Pipe_Depth"), 3, ref defaultValue, isEditable: true) == DialogResult.OK)
			{
				NetApi.SetPipesToConstantCover(myObjectIdList, defaultValue, network_PartFamilies, pipes_forMainUI, structures_forMainUI, layoutStyle_explorerUI);
				bl_tabPipeRun_NeedsUpdating = true;
				updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
				processStaleDynamicObjectSetActions();
			}
		}

		/// <summary>
		/// Sets the reference surface of the selected pipes. The dialog defaults to the first
		/// pipe's surface, or to ObjectId.Null when the list is empty or the first object is not a
		/// pipe.
		/// </summary>
		private void click_GenericMenuItem_SetPipeReferenceSurface(object sender, EventArgs e)
		{
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			List<ObjectId> value = keyValuePair.Value;
			ObjectId defaultValue = ObjectId.Null;
			Dictionary<ObjectId, string> dictionary = new Dictionary<ObjectId, string>();
			using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				if (value.Count > 0)
				{
					using Pipe pipe = transaction.GetObject(value[0], OpenMode.ForRead) as Pipe;
					if (pipe != null)
					{
						defaultValue = pipe.RefSurfaceId;
					}
				}
				// addNullId adds an ObjectId.Null entry to the choices, so the user can pick no
				// surface at all.
				dictionary = NetApi.GetTinAndGridSurfaceDictionary(transaction, addNullId: true);
			}
			if (showEditObjectIdForm(Localizer.GetString("EXUI_Set_Reference_Surface"), Localizer.GetString("EXUI_Reference_Surface"), ref defaultValue, dictionary) == DialogResult.OK)
			{
				// A null id is accepted so the surface can be cleared. Any other choice must still
				// be a valid id before NetApi writes it.
				if (defaultValue.IsNull || NetApi.IsValidObjectId(defaultValue))
				{
					NetApi.SetPipesReferenceSurface(value, defaultValue, network_PartFamilies, pipes_forMainUI, structures_forMainUI, layoutStyle_explorerUI);
					bl_tabPipeRun_NeedsUpdating = true;
					updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
					processStaleDynamicObjectSetActions();
				}
			}
		}

		/// <summary>
		/// Structure version of the reference surface handler. It takes its default from the first
		/// structure's RefSurfaceId and writes through NetApi.SetStructuresReferenceSurface.
		/// </summary>
		private void click_GenericMenuItem_SetStructureReferenceSurface(object sender, EventArgs e)
		{
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			List<ObjectId> value = keyValuePair.Value;
			ObjectId defaultValue = ObjectId.Null;
			Dictionary<ObjectId, string> dictionary = new Dictionary<ObjectId, string>();
			using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				if (value.Count > 0)
				{
					using Structure structure = transaction.GetObject(value[0], OpenMode.ForRead) as Structure;
					if (structure != null)
					{
						defaultValue = structure.RefSurfaceId;
					}
				}
				dictionary = NetApi.GetTinAndGridSurfaceDictionary(transaction, addNullId: true);
			}
			if (showEditObjectIdForm(Localizer.GetString("EXUI_Set_Reference_Surface"), Localizer.GetString("EXUI_Reference_Surface"), ref defaultValue, dictionary) == DialogResult.OK)
			{
				if (defaultValue.IsNull || NetApi.IsValidObjectId(defaultValue))
				{
					NetApi.SetStructuresReferenceSurface(value, defaultValue, network_PartFamilies, pipes_forMainUI, structures_forMainUI, layoutStyle_explorerUI);
					bl_tabPipeRun_NeedsUpdating = true;
					updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
					processStaleDynamicObjectSetActions();
				}
			}
		}

		/// <summary>
		/// Turns automatic rim surface adjustment on or off for the selected structures, using a
		/// two-entry enum dialog.
		/// </summary>
		private void click_GenericMenuItem_SetStructureAutoSurfaceAdjust(object sender, EventArgs e)
		{
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			List<ObjectId> value = keyValuePair.Value;
			int selectedIndex = 0;
			using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				if (value.Count > 0)
				{
					using Structure structure = transaction.GetObject(value[0], OpenMode.ForRead) as Structure;
					if (structure != null)
					{
						// Converts the first structure's boolean setting to 0 or 1, matching the
						// No and Yes keys below. For example, true gives 1, so the dialog opens on
						// Yes.
						selectedIndex = Convert.ToInt32(structure.AutomaticRimSurfaceAdjustment);
					}
				}
			}
			Dictionary<int, string> enumDictionary = new Dictionary<int, string>
			{
				{
					0,
					Localizer.GetString("EUI_No")
				},
				{
					1,
					Localizer.GetString("EUI_Yes")
				}
			};
			if (showEditEnumForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Auto_Surface_Adjust"), ref selectedIndex, enumDictionary, isEditable: true) == DialogResult.OK)
			{
				// The chosen key, 0 or 1, is passed as an int, and NetApi applies it to every id
				// in the list.
				NetApi.SetStructuresAutoSurfaceAdjustment(value, selectedIndex, network_PartFamilies, pipes_forMainUI, structures_forMainUI, layoutStyle_explorerUI);
				bl_tabPipeRun_NeedsUpdating = true;
				updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
				processStaleDynamicObjectSetActions();
			}
		}

		/// <summary>
		/// Sets the surface adjustment value for the selected structures. The dialog starts from
		/// the first structure's current value, or 0.0 if there is none.
		/// </summary>
		private void click_GenericMenuItem_SetStructureSurfaceAdjustmentValue(object sender, EventArgs e)
		{
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			KeyValuePair<ListView, List<ObjectId>> keyValuePair = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
			List<ObjectId> value = keyValuePair.Value;
			double defaultValue = 0.0;
			using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				if (value.Count > 0)
				{
					using Structure structure = transaction.GetObject(value[0], OpenMode.ForRead) as Structure;
					if (structure != null)
					{
						defaultValue = structure.SurfaceAdjustmentValue;
					}
				}
			}
			// The value is shown with the layout style's elevation decimal places, the same
			// precision used for levels in the slope dialog.
			if (showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.ElevationDecimalPlaces, ref defaultValue, isEditable: true) == DialogResult.OK)
			{
				NetApi.SetStructuresSurfaceAdjustmentValue(value, defaultValue, network_PartFamilies, pipes_forMainUI, structures_forMainUI, layoutStyle_explorerUI);
				bl_tabPipeRun_NeedsUpdating = true;
				updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
				processStaleDynamicObjectSetActions();
			}
		}
	}
}
