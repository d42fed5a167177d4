/*
 * Lets the user edit corridor baseline, region and offset-baseline values by double-clicking a
 * cell in the corridor regions list view, then refreshes the explorer. The double-click handler
 * reads a parameter id from the clicked column's Tag and the row's indices from the selected
 * item's Name. It then prompts for a name, hands assembly choice to EditCorridorRegionAssembly, or
 * edits a start or end station inside a locked document and a write transaction. Station values
 * are re-prompted until they fall within bounds taken from the baseline, neighbouring regions or
 * the offset baseline. When the handler reaches its end with an OK result, violations are
 * recomputed for every corridor row and the region list is refilled with the same row selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm : Form
	{
		/// <summary>
		/// Single entry point for cell edits in the regions list; every branch ends either by
		/// returning early with no refresh or by falling through to the shared refresh at the
		/// bottom.
		/// </summary>
		private void lvCorridorRegions_DoubleClick(object sender, EventArgs e)
		{
			Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			int columnIndex = CvxListViewTools.GetHitListViewColumnIndex(lvCorridorRegions);
			// A negative index means the click hit no column, so there is nothing to edit.
			if (columnIndex < 0)
			{
				return;
			}
			// The column Tag holds a signed parameter id: its sign is tested in the guard below,
			// and its absolute value selects the parameter.
			int paramId = (int)lvCorridorRegions.Columns[columnIndex].Tag;
			string columnTitle = lvCorridorRegions.Columns[columnIndex].Text;
			ObjectId corridorId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvCorridorRegions);
			// Stops on an invalid corridor id, or when the corridor is referenced from a data
			// shortcut and the column id is positive; columns with negative ids stay editable for
			// such corridors.
			if (!NetApi.IsValidObjectId(corridorId) || (NetApi.IsObjectReferencedFromDataShortcut(corridorId) && paramId > 0))
			{
				return;
			}
			// The item Name has the form "baseline|region|offset". Both region and offset negative
			// marks a baseline row, region >= 0 with offset < 0 marks a region row, and both >= 0
			// marks an offset-baseline row; for example "0|2|-1" is region 2 of baseline 0.
			int baselineIndex = Convert.ToInt32(lvCorridorRegions.SelectedItems[0].Name.Split('|')[0]);
			int regionIndex = Convert.ToInt32(lvCorridorRegions.SelectedItems[0].Name.Split('|')[1]);
			int offsetIndex = Convert.ToInt32(lvCorridorRegions.SelectedItems[0].Name.Split('|')[2]);
			EditableParams.CorridorRegionParams corridorRegionParams = (EditableParams.CorridorRegionParams)Math.Abs(paramId);
			// Ignore is a sentinel that only a dialog overwrites, so the final refresh is skipped
			// when no branch shows a dialog, for example when the corridor cannot be opened.
			DialogResult result = DialogResult.Ignore;
			if (corridorRegionParams == EditableParams.CorridorRegionParams.Name)
			{
				string name = lvCorridorRegions.SelectedItems[0].SubItems[columnIndex].Text;
				// Placeholder labels shown for unnamed items are turned into an empty string, so
				// the dialog opens blank instead of offering the placeholder as a real name.
				if (name == CvxStringConversions.strNoName || name == layoutStyle_explorerUI.GenericLabelNoName)
				{
					name = string.Empty;
				}
				bool nameSet = false;
				// Keeps re-opening the dialog with the last entered text until the setter accepts
				// the name; Cancel leaves without a refresh.
				while (!nameSet)
				{
					bool allowEmpty = true;
					// An empty name is allowed for baseline and region rows but not for
					// offset-baseline rows.
					if (regionIndex >= 0 && offsetIndex >= 0)
					{
						allowEmpty = false;
					}
					result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), columnTitle, ref name, allowEmpty);
					if (result != DialogResult.OK)
					{
						return;
					}
					nameSet = NetApi.SetCorridorBaselineOrRegionName(corridorId, baselineIndex, regionIndex, offsetIndex, name);
				}
			}
			else if (corridorRegionParams == EditableParams.CorridorRegionParams.Assembly && regionIndex >= 0 && offsetIndex < 0)
			{
				// Assembly editing applies only to region rows. The result is passed by ref so the
				// helper's dialog outcome decides whether the refresh below runs.
				EditCorridorRegionAssembly(columnTitle, corridorId, baselineIndex, regionIndex, ref result);
			}
			else
			{
				if (corridorRegionParams == EditableParams.CorridorRegionParams.StartStation)
				{
					// The document is locked for the write transaction; every early return
					// disposes the transaction without Commit, so nothing is written on Cancel.
					using (activeDocument.LockDocument())
					{
						using (Transaction transaction = activeDocument.Database.TransactionManager.StartTransaction())
						{
							using (Corridor corridor = transaction.GetObject(corridorId, OpenMode.ForWrite) as Corridor)
							{
								if (corridor != null)
								{
									// For a baseline row, the start station is shown with the last
									// argument false and the method returns straight away, so
									// nothing is written and no refresh runs.
									if (regionIndex < 0 && offsetIndex < 0)
									{
										using (Baseline baseline = corridor.Baselines[baselineIndex])
										{
											double baselineStart = ((BaseBaseline)baseline).StartStation;
											result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref baselineStart, false);
											return;
										}
									}
									if (regionIndex >= 0 && offsetIndex < 0)
									{
										// Bounds default to the baseline's own range and are
										// narrowed by neighbours: the minimum becomes the previous
										// region's start + 0.01 and the maximum the next region's
										// end - 0.01. With regions 0–100, 100–200 and 200–300,
										// region 1 accepts 0.01 to 299.99.
										int regionCount = corridor.Baselines[baselineIndex].BaselineRegions.Count;
										using (BaselineRegion region = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex])
										{
											double minStation = ((BaseBaseline)corridor.Baselines[baselineIndex]).StartStation;
											double maxStation = ((BaseBaseline)corridor.Baselines[baselineIndex]).EndStation;
											if (regionIndex - 1 >= 0)
											{
												minStation = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex - 1].StartStation + 0.01;
											}
											if (regionIndex + 1 < regionCount)
											{
												maxStation = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex + 1].EndStation - 0.01;
											}
											double newStation = region.StartStation;
											result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
											if (result != DialogResult.OK)
											{
												return;
											}
											// Each out-of-range value shows a warning and re-opens
											// the dialog with the rejected value; only Cancel
											// leaves the loop without a valid value.
											while (newStation < minStation || newStation > maxStation)
											{
												MessageBox.Show(Localizer.GetString("ERR_ValueOutOfRange"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
												result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
												if (result != DialogResult.OK)
												{
													return;
												}
											}
											// If the region rejects the value with an
											// ArgumentException, the error is swallowed and the
											// transaction still commits, so the refreshed list
											// shows whatever station the region kept.
											try
											{
												region.StartStation = newStation;
											}
											catch (ArgumentException)
											{
											}
											// The rebuild runs only for corridors set to rebuild
											// automatically, and it runs before the commit.
											if (corridor.RebuildAutomatic)
											{
												NetApi.RebuildSelectedCorridor(corridorId);
											}
											transaction.Commit();
										}
									}
									else if (regionIndex >= 0 && offsetIndex >= 0)
									{
										using (BaselineRegion region = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex])
										{
											// An offset baseline's start may range from the parent
											// baseline's start up to the offset's current end;
											// with a baseline of 0–500 and an offset of 120–300,
											// any start from 0 to 300 is accepted.
											double minStation = ((BaseBaseline)corridor.Baselines[baselineIndex]).StartStation;
											double maxStation = region.OffsetBaselines[offsetIndex].EndStation;
											double newStation = region.OffsetBaselines[offsetIndex].StartStation;
											result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
											if (result != DialogResult.OK)
											{
												return;
											}
											while (newStation < minStation || newStation > maxStation)
											{
												MessageBox.Show(Localizer.GetString("ERR_ValueOutOfRange"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
												result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
												if (result != DialogResult.OK)
												{
													return;
												}
											}
											try
											{
												region.OffsetBaselines[offsetIndex].StartStation = newStation;
											}
											catch (ArgumentException)
											{
											}
											if (corridor.RebuildAutomatic)
											{
												NetApi.RebuildSelectedCorridor(corridorId);
											}
											transaction.Commit();
										}
									}
								}
							}
						}
					}
				}
				else if (corridorRegionParams == EditableParams.CorridorRegionParams.EndStation)
				{
					using (activeDocument.LockDocument())
					{
						using (Transaction transaction = activeDocument.Database.TransactionManager.StartTransaction())
						{
							using (Corridor corridor = transaction.GetObject(corridorId, OpenMode.ForWrite) as Corridor)
							{
								if (corridor != null)
								{
									// This mirrors the start-station branch: a baseline row only
									// shows the end station and returns without writing or
									// refreshing.
									if (regionIndex < 0 && offsetIndex < 0)
									{
										using (Baseline baseline = corridor.Baselines[baselineIndex])
										{
											double baselineEnd = ((BaseBaseline)baseline).EndStation;
											result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref baselineEnd, false);
											return;
										}
									}
									if (regionIndex >= 0 && offsetIndex < 0)
									{
										// Region end stations use the same neighbour-based bounds
										// as region start stations.
										int regionCount = corridor.Baselines[baselineIndex].BaselineRegions.Count;
										using (BaselineRegion region = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex])
										{
											double minStation = ((BaseBaseline)corridor.Baselines[baselineIndex]).StartStation;
											double maxStation = ((BaseBaseline)corridor.Baselines[baselineIndex]).EndStation;
											if (regionIndex - 1 >= 0)
											{
												minStation = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex - 1].StartStation + 0.01;
											}
											if (regionIndex + 1 < regionCount)
											{
												maxStation = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex + 1].EndStation - 0.01;
											}
											double newStation = region.EndStation;
											result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
											if (result != DialogResult.OK)
											{
												return;
											}
											while (newStation < minStation || newStation > maxStation)
											{
												MessageBox.Show(Localizer.GetString("ERR_ValueOutOfRange"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
												result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
												if (result != DialogResult.OK)
												{
													return;
												}
											}
											try
											{
												region.EndStation = newStation;
											}
											catch (ArgumentException)
											{
											}
											if (corridor.RebuildAutomatic)
											{
												NetApi.RebuildSelectedCorridor(corridorId);
											}
											transaction.Commit();
										}
									}
									else if (regionIndex >= 0 && offsetIndex >= 0)
									{
										using (BaselineRegion region = corridor.Baselines[baselineIndex].BaselineRegions[regionIndex])
										{
											// An offset baseline's end may range from the offset's
											// current start up to the parent baseline's end.
											double minStation = region.OffsetBaselines[offsetIndex].StartStation;
											double maxStation = ((BaseBaseline)corridor.Baselines[baselineIndex]).EndStation;
											double newStation = region.OffsetBaselines[offsetIndex].EndStation;
											result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
											if (result != DialogResult.OK)
											{
												return;
											}
											while (newStation < minStation || newStation > maxStation)
											{
												MessageBox.Show(Localizer.GetString("ERR_ValueOutOfRange"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
												result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.StationDecimalPlaces, ref newStation, true);
												if (result != DialogResult.OK)
												{
													return;
												}
											}
											try
											{
												region.OffsetBaselines[offsetIndex].EndStation = newStation;
											}
											catch (ArgumentException)
											{
											}
											if (corridor.RebuildAutomatic)
											{
												NetApi.RebuildSelectedCorridor(corridorId);
											}
											transaction.Commit();
										}
									}
								}
							}
						}
					}
				}
			}
			// Runs only when the last dialog returned OK and no branch returned early.
			if (result == DialogResult.OK)
			{
				UpdateCorridorViolations();
				// Passing the selected item's name as the only name to keep selected restores the
				// selection after the refill, and rebuildColumns: false leaves the column set
				// unchanged.
				fillCorridorRegionsListView(rebuildColumns: false, lvCorridors, lvCorridorRegions, null, new string[1] { CvxListViewTools.GetSelectedItemNameFromLv(lvCorridorRegions) }, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
				processStaleDynamicObjectSetActions();
			}
		}

		/// <summary>
		/// Recomputes violation markers for every row in the corridors list, because a station or
		/// assembly change can alter them.
		/// </summary>
		private void UpdateCorridorViolations()
		{
			Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				foreach (ListViewItem item in lvCorridors.Items)
				{
					// Rows without a Tag are skipped; any other Tag is cast to an ObjectId and
					// opened read-only.
					if (item.Tag != null)
					{
						using (Corridor corridor = transaction.GetObject((ObjectId)item.Tag, OpenMode.ForRead) as Corridor)
						{
							if (corridor != null)
							{
								// Each corridor gets a new empty list.
								applyCorridorViolationsToListViewItem(transaction, corridor, item, new List<string>());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick a different assembly for one region from all assemblies in the
		/// drawing. The outcome goes back through myResult so the caller decides whether to
		/// refresh.
		/// </summary>
		private void EditCorridorRegionAssembly(string myColumnTitle, ObjectId c3dCorridorId, int myBaselineIndex, int myRegionIndex, ref DialogResult myResult)
		{
			Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			using (activeDocument.LockDocument())
			{
				using (Transaction transaction = activeDocument.Database.TransactionManager.StartTransaction())
				{
					using (Corridor corridor = transaction.GetObject(c3dCorridorId, OpenMode.ForWrite) as Corridor)
					{
						if (corridor != null)
						{
							using (BaselineRegion region = corridor.Baselines[myBaselineIndex].BaselineRegions[myRegionIndex])
							{
								// When the region has no valid assembly id, no dialog appears and
								// myResult keeps the caller's value, so the caller does not
								// refresh.
								if (NetApi.IsValidObjectId(region.AssemblyId))
								{
									using (Assembly assembly = transaction.GetObject(region.AssemblyId, OpenMode.ForWrite) as Assembly)
									{
										if (assembly != null)
										{
											List<KeyValuePair<ObjectId, string>> allAssemblies = NetApi.GetAllAssemblies(transaction);
											// Stays 0, the first assembly, when the region's
											// current assembly is not in the list.
											int selectedIndex = 0;
											int index = -1;
											// Keys are positions in allAssemblies, so the chosen
											// index maps straight back to an ObjectId. With
											// assemblies [A, B, C] and the region using B, the
											// dialog opens on index 1.
											Dictionary<int, string> assemblyNames = new Dictionary<int, string>();
											foreach (KeyValuePair<ObjectId, string> item in allAssemblies)
											{
												index++;
												assemblyNames.Add(index, item.Value);
												if (item.Key == region.AssemblyId)
												{
													selectedIndex = index;
												}
											}
											myResult = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref selectedIndex, assemblyNames, true);
											if (myResult == DialogResult.OK)
											{
												// The region is reassigned only after OK; Cancel
												// disposes the transaction uncommitted.
												region.AssemblyId = allAssemblies[selectedIndex].Key;
												if (corridor.RebuildAutomatic)
												{
													NetApi.RebuildSelectedCorridor(c3dCorridorId);
												}
												transaction.Commit();
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
