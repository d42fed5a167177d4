/*
 * Builds and handles the right-click menus for the parcel, site feature line and catchment list
 * views of the explorer form. Each Opening handler clears its menu and rebuilds it from the
 * current selection, wrapping the selected ids in CvxObjectSetItem entries for the object set,
 * report and drawing export items. The style and raise click handlers follow a fixed sequence.
 * They re-read the selected ids from their list view, prompt with a dialog, and write to every
 * object in one locked, committed transaction. They then refresh the same list view with the
 * previous names selected and finally call processStaleDynamicObjectSetActions. Catchment and flow
 * segment edits hand the ids and the chosen parameter to editCatchments or
 * editCatchmentFlowSegments.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.EditableParams;
using static ObreRel.C3D.ProjectExplorer.CvxListViewTools;
using ObreRel.C3D.ProjectExplorer;
using Autodesk.AutoCAD.DatabaseServices;
using System.Data.Common;
using Autodesk.AutoCAD.DatabaseServices.Filters;

namespace ObreRel.C3D.ProjectExplorer
	{
		internal partial class ExplorerForm
		{
            /// <summary>
            /// Sets the area selection label style on every selected parcel. The dialog offers a
            /// none entry at index 0 followed by the area label styles, and it preselects the first
            /// selected parcel's current style. For example, if that parcel uses the second style
            /// returned by NetApi, the style sits at position 1 before the insert and at 2 after
            /// it, so myIndex becomes 2.
            /// </summary>
            private void click_ParcelMenuItem_AreaSelectionLabelStyle(object sender, EventArgs e)
			{
				ListView myListView = lvParcels;
				Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				// Returning here also keeps the later read of myObjectIdList[0] from running
				// against an empty selection.
				if (myListView.SelectedItems.Count == 0)
				{
					return;
				}
				string[] namesList = myListView.GetNamesArrayFromSelectedListViewItems();
				List<ObjectId> myObjectIdList = myListView.GetObjectIdsFromSelectedListViewItems();
                CivilDocument civDoc = CivilApplication.ActiveDocument;            
                int myIndex = 0;
				Dictionary<int, string> myUserInputItemDictionary = new Dictionary<int, string>();
				List<KeyValuePair<ObjectId, string>> styleList = new List<KeyValuePair<ObjectId, string>>();

                // Only reads happen in this transaction, so it takes no document lock and is
                // disposed without Commit.
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    // Stays Null when the first id is not a Parcel, and Null is the key of the
                    // inserted none entry, so the dialog then preselects none.
                    ObjectId currStyleID = ObjectId.Null;
                    using (Parcel pcl = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Parcel)
                    {
                        if (!(pcl is null))
                        {
                            currStyleID = pcl.AreaSelectionLabelStyleId;
                        }
                    }
    
                    styleList = NetApi.GetLabelStylesListByType(tr, civDoc.Styles.LabelStyles.ParcelLabelStyles.AreaLabelStyles, true);
                    // The insert shifts every style one place down, so dictionary keys and
                    // styleList positions stay equal. The write loop relies on that equality when
                    // it indexes styleList with myIndex.
                    styleList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                    // Starts at -1 so the first increment yields key 0, matching the none entry.
                    int itemCount = -1;
                    foreach (KeyValuePair<ObjectId, string> kvp in styleList)
                    {
                        itemCount += 1;
                        myUserInputItemDictionary.Add(itemCount, kvp.Value);
                        if (kvp.Key.Equals(currStyleID))
                        {
                            myIndex = itemCount;
                        }
                    }
                }
                // myIndex comes back holding the chosen key. Any result other than OK leaves all
                // parcels untouched.
                if (showEditEnumForm(Localizer.GetString("EXUI_Set_Area_Selection_Label_Style"), Localizer.GetString("EXUI_Menu_Area_Selection_Label_Style"),
					ref myIndex, myUserInputItemDictionary, true) != DialogResult.OK)
				{
					return;
				}
				
				// The write pass holds the document lock until the transaction has committed.
				using (doc.LockDocument())
				{
					using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
					{
						foreach (ObjectId myObjectID in myObjectIdList)
						{
							if (NetApi.IsValidObjectId(myObjectID))
							{
								using (Parcel pcl = tr.GetObject(myObjectID, OpenMode.ForWrite) as Parcel)
								{
									if (!(pcl is null))
									{
										// Only parcels whose style differs get the property
										// assigned. Choosing none writes ObjectId.Null.
										if (!(pcl.AreaSelectionLabelStyleId.Equals(styleList[myIndex].Key)))
										{
											{ pcl.AreaSelectionLabelStyleId = styleList[myIndex].Key; }
										}
									}
								}
							}
						}
						// A single commit covers every parcel. An exception before this point
						// disposes the transaction uncommitted, so none of the changes are kept.
						tr.Commit();
					}
				}
				// The selected names are re-read after the edit so the refreshed list can restore
				// the selection. The site filter dropdown's Tag must hold an ObjectId, or this
				// cast throws.
				fillParcelsListView(false, lvParcels, tCtrlParcels, ssParcels,
				   myListView.GetNamesArrayFromSelectedListViewItems(), (ObjectId)ddSiteFilterParcels.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);          
                processStaleDynamicObjectSetActions();
			}
     
			/// <summary>
			/// Rebuilds the feature line menu on every opening. The menu's Tag must hold the list
			/// view it belongs to. With nothing selected the handler returns and leaves the menu
			/// empty.
			/// </summary>
			private void lvSiteFeatureLinesMenu_Opening(object sender, CancelEventArgs e)
			{
				ListView lvSiteFeaturelines = (ListView)lvSiteFeatureLinesMenu.Tag;
				lvSiteFeatureLinesMenu.Items.Clear();
				ObjectId firstItemObj = ObjectId.Null;
				// select first selected ListViewItem
				bool orderItemsReversed = false;
				string firstItemName = string.Empty;
				// Besides the ids, this returns the first selected object, its name and an order
				// flag, which the Erase and Properties items receive.
				List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSiteFeaturelines, ref firstItemObj, ref firstItemName, ref orderItemsReversed);
				if (myObjectIdList.Count == 0)
				{
					return;
				}
				//check whether objects are editable
				bool hasReferences = false;
				bool hasNonEditables = false;
				// Read-only pass over the selection to decide whether the elevation editing items
				// are enabled.
				using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
				{
					foreach (ObjectId oId in myObjectIdList)
					{
						using (FeatureLine featurLn = tr.GetObject(oId, OpenMode.ForRead) as FeatureLine)
						{
							if (!(featurLn is null))
							{
								// The loop breaks on the first non-editable feature line, so the
								// flag ends true if any selected feature line is non-editable. Ids
								// that are not feature lines are skipped.
								hasNonEditables = !featurLn.IsEditable;
								if (hasNonEditables)
								{
									break;
								}
							}
						}
					}
				}
                // Every object set item carries the id chosen in the compare-to dropdown. The cast
                // requires that dropdown's Tag to hold an ObjectId.
                ObjectId compareTo = (ObjectId)ddSiteFeatureLineCompareTo.Tag;
                // The active detail tab decides which sub-objects are exported. Any tab other than
                // the property sets tab falls back to Points.
                CvxObjectSetItemSubObjectTypeForSiteFeatureLines exportSubObjectType = CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points;
                if (tCtrlFeatureLines.SelectedTab == tPageFeaturelinePoints)
                {
                    exportSubObjectType = CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points;
                }
                else if (tCtrlFeatureLines.SelectedTab == tPageFeatureLinePropertySets)
                {
                    exportSubObjectType = CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets;
                }
                string propertySetRawFilter = string.Empty;
                // The raw property set filter is only built for the PropertySets case. Otherwise
                // each item gets an empty filter string.
                if (exportSubObjectType == CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets)
                {
                    propertySetRawFilter = propertySetFilters_ForMainUI[CvxBaseObjectType.SiteFeatureLine].ToBaseObjectRawFilterString();
                }
                List<CvxObjectSetItem> myObjectSetItemList = new List<CvxObjectSetItem>();
                foreach (ObjectId oId in myObjectIdList)
                {
                    CvxObjectSetItem myObject = new CvxObjectSetItem(oId, propertySetRawFilter)
                    {
                        ComparedId = compareTo,
                        SubObjectType = ((int)exportSubObjectType)
                    };
                    myObjectSetItemList.Add(myObject);
                }

                lvSiteFeatureLinesMenu.Items.Add(addObjectSetsSubMenu(myObjectSetItemList, true,
                    Localizer.GetString("EXUI_Menu_Add_Feature_Lines_to_ObjectSet")));
                lvSiteFeatureLinesMenu.Items.Add(new ToolStripSeparator());
                lvSiteFeatureLinesMenu.Items.Add(addGenericMenuItem_QuickReport(myObjectSetItemList, true,
                    Localizer.GetString("MUI_QuickReport")));
                lvSiteFeatureLinesMenu.Items.Add(addGenericMenuItem_QuickTable(myObjectSetItemList, true,
                    Localizer.GetString("MUI_QuickTable")));
                lvSiteFeatureLinesMenu.Items.Add(addGenericMenuItem_Quick2dDwg(myObjectSetItemList, true));
                lvSiteFeatureLinesMenu.Items.Add(addGenericMenuItem_Quick3dDwg(myObjectSetItemList, true));
                lvSiteFeatureLinesMenu.Items.Add(new ToolStripSeparator());
                // The style item is always enabled. The raise, constant elevation and constant
                // grade items are disabled when any selected feature line is non-editable.
                lvSiteFeatureLinesMenu.Items.Add(addSiteFeatureLineMenuItem_FeatureLineStyle(myObjectIdList, true));
				lvSiteFeatureLinesMenu.Items.Add(addSiteFeatureLineMenuItem_Raise(myObjectIdList, !hasReferences && !hasNonEditables));
                lvSiteFeatureLinesMenu.Items.Add(addSiteFeatureLineMenuItem_ConstantElevation(myObjectIdList, !hasReferences && !hasNonEditables));
                lvSiteFeatureLinesMenu.Items.Add(addSiteFeatureLineMenuItem_ConstantGradeHoldStart(myObjectIdList, !hasReferences && !hasNonEditables));
                lvSiteFeatureLinesMenu.Items.Add(new ToolStripSeparator());
                lvSiteFeatureLinesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true));
				lvSiteFeatureLinesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true));
				lvSiteFeatureLinesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true));
				lvSiteFeatureLinesMenu.Items.Add(new ToolStripSeparator());
				lvSiteFeatureLinesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvSiteFeaturelines));
				lvSiteFeatureLinesMenu.Items.Add(new ToolStripSeparator());
				lvSiteFeatureLinesMenu.Items.Add(addGenericMenuItem_Erase(lvSiteFeaturelines, firstItemObj, firstItemName, orderItemsReversed));
                lvSiteFeatureLinesMenu.Items.Add(new ToolStripSeparator());
                lvSiteFeatureLinesMenu.Items.Add(addGenericMenuItem_Properties(lvSiteFeaturelines, firstItemObj, firstItemName, orderItemsReversed));
				// Explicitly lets the rebuilt menu show.
				e.Cancel = false;
			}
      
			/// <summary>
			/// The Tag holds the ids captured when the menu opened. The click handler reads the
			/// current selection of lvSiteFeaturelines instead.
			/// </summary>
			private ToolStripMenuItem addSiteFeatureLineMenuItem_Raise(List<ObjectId> myObjectIdList, bool isEnabled)
			{
				var menuItem_Raise = new ToolStripMenuItem()
				{
					Text = Localizer.GetString("EXUI_Menu_Raise_Lower_Feature_Lines_Open"),
					Tag = myObjectIdList,
					Enabled = isEnabled
				};
                menuItem_Raise.Click += click_SiteFeatureLineMenuItem_Raise;
				return menuItem_Raise;
			}
      
			/// <summary>
			/// Prompts once for an elevation difference, starting at 0 and shown with the layout's
			/// world decimal places. The same value goes to ComApi.RaiseFeatureLine for each
			/// selected feature line in one committed transaction.
			/// </summary>
			private void click_SiteFeatureLineMenuItem_Raise(object sender, EventArgs e)
			{
				ListView myListView = lvSiteFeaturelines;
				if (myListView.SelectedItems.Count == 0)
				{
					return;
				}
				string[] namesList = myListView.GetNamesArrayFromSelectedListViewItems();
				List<ObjectId>  myObjectIdList = myListView.GetObjectIdsFromSelectedListViewItems();

				double inputElevDif = 0;
				if (showEditDoubleForm(Localizer.GetString("EXUI_Featureline_Elevation_Adjustment"),
					layoutStyle_explorerUI.WorldDecimalPlaces, ref inputElevDif, true) != DialogResult.OK)
				{
					return;
				}
				Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				using (doc.LockDocument())
				{
					using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
					{
						foreach (ObjectId myObjectID in myObjectIdList)
						{
							if (NetApi.IsValidObjectId(myObjectID))
							{
								using (FeatureLine featurLn = tr.GetObject(myObjectID, OpenMode.ForWrite) as FeatureLine)
								{
									if (!(featurLn is null))
									{
										// Reference feature lines are skipped here, independently
										// of the IsEditable check that decides whether the menu
										// item is enabled.
										if (!featurLn.IsReferenceObject)
										{
											ComApi.RaiseFeatureLine(featurLn, inputElevDif);
										}
									}
								}
							}
						}
						tr.Commit();
					}
				}
                    // Refreshes with the names re-read from the current selection so the edited
                    // lines stay selected. The filter dropdown's Tag must hold an ObjectId.
                    fillSiteFeatureLinesListView(false, lvSiteFeaturelines, tCtrlFeatureLines,
                        ssSiteFeaturelines, myListView.GetNamesArrayFromSelectedListViewItems(), (ObjectId)ddSiteFilterFeatureLines.Tag,
                        layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);              
                processStaleDynamicObjectSetActions();
			}
 
			private ToolStripMenuItem addSiteFeatureLineMenuItem_FeatureLineStyle(List<ObjectId> myObjectIdList, bool isEnabled)
			{
				var menuItem_FeatureLineStyle = new ToolStripMenuItem()
				{
					Text = Localizer.GetString("EXUI_Menu_Set_Feature_Line_Styles_Open"),
					Tag = myObjectIdList,
					Enabled = isEnabled
				};
                menuItem_FeatureLineStyle.Click += click_SiteFeatureLineMenuItem_FeatureLineStyle;
				return menuItem_FeatureLineStyle;
			}
      
			/// <summary>
			/// Sets the object style on every selected feature line, using the same
			/// none-plus-styles dialog and index scheme as the parcel label style handler. The
			/// preselection comes from the first selected feature line's StyleId.
			/// </summary>
			private void click_SiteFeatureLineMenuItem_FeatureLineStyle(object sender, EventArgs e)
			{
				ListView myListView = lvSiteFeaturelines;
				Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				if (myListView.SelectedItems.Count == 0)
				{
					return;
				}
				string[] namesList = myListView.GetNamesArrayFromSelectedListViewItems();
				List<ObjectId> myObjectIdList = myListView.GetObjectIdsFromSelectedListViewItems();
			
                int myIndex = 0;
                Dictionary<int, string> myUserInputItemDictionary = new Dictionary<int, string>();
                List<KeyValuePair<ObjectId, string>> styleList = new List<KeyValuePair<ObjectId, string>>();
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    ObjectId currStyleID = ObjectId.Null;
                    // If the first id is not a FeatureLine, currStyleID stays Null and the none
                    // entry is preselected.
                    using (FeatureLine featurLn = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as FeatureLine)
                    {
                        if (!(featurLn is null))
                        {
                            currStyleID = featurLn.StyleId;
                        }
                    }
                    styleList = NetApi.GetFeatureLineStylesList(tr, true);
                    // Keeps the dictionary keys aligned with styleList positions, because the
                    // write loop indexes styleList with myIndex.
                    styleList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                    int itemCount = -1;
                    foreach (KeyValuePair<ObjectId, string> kvp in styleList)
                    {
                        itemCount += 1;
                        myUserInputItemDictionary.Add(itemCount, kvp.Value);
                        if (kvp.Key.Equals(currStyleID))
                        {
                            myIndex = itemCount;
                        }
                    }
                }
                if (showEditEnumForm(Localizer.GetString("EXUI_Set_Feature_Line_Style"), Localizer.GetString("EXUI_Feature_Line_Style"),
					ref myIndex, myUserInputItemDictionary, true) != DialogResult.OK)
				{
					return;
				}
  
				using (doc.LockDocument())
				{
					using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
					{
						foreach (ObjectId myObjectID in myObjectIdList)
						{
							if (NetApi.IsValidObjectId(myObjectID))
							{
								using (FeatureLine featurLn = tr.GetObject(myObjectID, OpenMode.ForWrite) as FeatureLine)
								{
									if (!(featurLn is null))
									{
										// Feature lines already on the chosen style are left
										// unassigned.
										if (!(featurLn.StyleId.Equals(styleList[myIndex].Key)))
										{
                                            featurLn.StyleId = styleList[myIndex].Key; ;
										}
									}
								}
							}
						}
						// One commit applies the style to all selected feature lines together.
						tr.Commit();
					}
				}
                fillSiteFeatureLinesListView(false, lvSiteFeaturelines, tCtrlFeatureLines,
                        ssSiteFeaturelines, myListView.GetNamesArrayFromSelectedListViewItems(), (ObjectId)ddSiteFilterFeatureLines.Tag,
                        layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);              
                processStaleDynamicObjectSetActions();
			}
            
            /// <summary>
            /// Rebuilds the catchment menu on every opening. Unlike the feature line menu, it runs
            /// no editability check, its edit items are always enabled, and its object set items
            /// get no ComparedId.
            /// </summary>
            private void lvCatchmentsMenu_Opening(object sender, CancelEventArgs e)
			{
				ListView lvCatchments = (ListView)lvCatchmentsMenu.Tag;
				lvCatchmentsMenu.Items.Clear();

                ObjectId firstItemObj = ObjectId.Null;
                // select first selected ListViewItem
                bool orderItemsReversed = false;
                string firstItemName = string.Empty;
                List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvCatchments, ref firstItemObj, ref firstItemName, ref orderItemsReversed);
                if (myObjectIdList.Count == 0)
                {
                    return;
                }

                // The segments tab and any unmatched tab export flow path segments. The boundary
                // and property set tabs pick their own sub-object types.
                CvxObjectSetItemSubObjectTypeForCatchments exportSubObjectType =  CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments;
                if (tCtrlCatchments.SelectedTab == tPageCatchmentSegments)
                {
                    exportSubObjectType = CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments;
                }
                else if (tCtrlCatchments.SelectedTab == tPageCatchmentBoundary)
                {
                    exportSubObjectType =  CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints ;
                }
                else if ( tCtrlCatchments.SelectedTab == tPageCatchmentPropertySets)
                {
                    exportSubObjectType = CvxObjectSetItemSubObjectTypeForCatchments.PropertySets;
                }
                string propertySetRawFilter = string.Empty;
                // Only the PropertySets case builds the raw property set filter for catchments.
                if(exportSubObjectType == CvxObjectSetItemSubObjectTypeForCatchments.PropertySets)
                {
                    propertySetRawFilter = propertySetFilters_ForMainUI[CvxBaseObjectType.Catchment].ToBaseObjectRawFilterString();
                }
                List<CvxObjectSetItem> myObjectSetItemList = new List<CvxObjectSetItem>();
                foreach (ObjectId oId in myObjectIdList)
                {
                    CvxObjectSetItem myObject = new CvxObjectSetItem(oId, propertySetRawFilter)
                    {
                        SubObjectType = ((int)exportSubObjectType)
                    };
                    myObjectSetItemList.Add(myObject);
                }

                // The items are added in one call, so this array order is the menu order. This
                // menu also offers Select All, which the feature line menu lacks.
                lvCatchmentsMenu.Items.AddRange(new ToolStripItem[]
				{
					addObjectSetsSubMenu(myObjectSetItemList, true, Localizer.GetString("EXUI_Menu_Add_Catchments_to_ObjectSet")),
					new ToolStripSeparator(),
					addGenericMenuItem_QuickReport(myObjectSetItemList, true, Localizer.GetString("MUI_QuickReport")),
					addGenericMenuItem_QuickTable(myObjectSetItemList, true, Localizer.GetString("MUI_QuickTable")),
					addGenericMenuItem_Quick2dDwg(myObjectSetItemList, true),
					addGenericMenuItem_Quick3dDwg(myObjectSetItemList, true),
					new ToolStripSeparator(),                  
					// Set Description
					addCatchmentMenuItem_EditValue(CatchmentParams.Description,
					Localizer.GetString("EXUI_Menu_Set_Description_Open")),
          
					// Set Style
					addCatchmentMenuItem_EditValue(CatchmentParams.ObjectStyle,
					Localizer.GetString("EXUI_Menu_Set_Catchment_Styles_Open")),

					// Set Sink
					addCatchmentMenuItem_EditValue(CatchmentParams.ReferenceStructure,
					Localizer.GetString("EXUI_Menu_Set_Reference_Structures_Open")),
					// Set Runoff Coefficient
					addCatchmentMenuItem_EditValue(CatchmentParams.RunoffCoefficient,
					Localizer.GetString("EXUI_Menu_Set_Runoff_Coefficients_Open")),

					// Set Time Of conc.
					addCatchmentMenuItem_EditValue(CatchmentParams.TimeOfConcentration,
					Localizer.GetString("EXUI_Menu_Set_TimeOfConcentrations_Open")),

					// Set Conc. Method
					addCatchmentMenuItem_EditValue(CatchmentParams.ConcentrationMethod,
					Localizer.GetString("EXUI_Menu_Set_TimeOfConcentrationMethods_Open")),

					new ToolStripSeparator(),

					// Select All
					CvxMenuTools.AddGenericMenuItem_Select_All_ListViewItems(lvCatchments,
                          Localizer.GetString("EXUI_Menu_Select_All_ListViewItems"), true),
          
					new ToolStripSeparator(),

					CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true),
					CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true),
					CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true),
					new ToolStripSeparator(),
					
					CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvCatchments),
					new ToolStripSeparator(),
					addGenericMenuItem_Erase(lvCatchments ,firstItemObj, firstItemName, orderItemsReversed),
					new ToolStripSeparator(),
					addGenericMenuItem_Properties(lvCatchments, firstItemObj, firstItemName, orderItemsReversed)
				});
				e.Cancel = false;
			}
     
			/// <summary>
			/// The parameter enum is stored in the Tag, which lets one click handler serve every
			/// catchment edit item.
			/// </summary>
			private ToolStripMenuItem addCatchmentMenuItem_EditValue(CatchmentParams paramValue, string paramText)
			{
				var menuItem_Set = new ToolStripMenuItem
				{
					Text = paramText,
					Tag = paramValue
				};
                menuItem_Set.Click += click_CatchmentMenuItem_EditValue;
				return menuItem_Set;
			}
     
			/// <summary>
			/// Reads the parameter from the clicked item's Tag, so the sender must be a menu item
			/// built by addCatchmentMenuItem_EditValue. The ids come from the current catchment
			/// selection, and editCatchments applies the edit.
			/// </summary>
			private void click_CatchmentMenuItem_EditValue(object sender, EventArgs e)
			{
				ToolStripMenuItem myMenuItem = sender as ToolStripMenuItem;
				if (lvCatchments.SelectedItems.Count == 0)
				{
					return;
				}
				CatchmentParams paramValue = (CatchmentParams)myMenuItem.Tag;
				List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvCatchments);
				editCatchments(myObjectIdList, paramValue);
			}
      
			/// <summary>
			/// Same Tag pattern as the catchment items, except that the caller decides whether the
			/// item is enabled.
			/// </summary>
			private ToolStripMenuItem addCatchmentFlowSegmentMenuItem_EditValue(CatchmentFlowSegmentParams paramValue, string paramText, bool isEnabled)
			{
				var menuItem_Set = new ToolStripMenuItem
				{
					Text = paramText,
					Enabled = isEnabled,
					Tag = paramValue
				};
                menuItem_Set.Click += click_CatchmentFlowSegmentMenuItem_EditValue;
				return menuItem_Set;
			}
      
			/// <summary>
			/// Edits the selected flow path segments of the catchment selected in lvCatchments. The
			/// selection in lvFlowPathSegments identifies the rows, and editCatchmentFlowSegments
			/// receives the catchment id with the segment indices.
			/// </summary>
			private void click_CatchmentFlowSegmentMenuItem_EditValue(object sender, EventArgs e)
			{
				ToolStripMenuItem myMenuItem = sender as ToolStripMenuItem;
				if (lvFlowPathSegments.SelectedIndices.Count == 0)
				{
					return;
				}
				CatchmentFlowSegmentParams paramValue = (CatchmentFlowSegmentParams)myMenuItem.Tag;
				ObjectId objId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvCatchments);
                // List view row positions are translated into stored segment indices. For example,
                // selecting rows 0 and 2 passes the SegmentIndex values of entries 0 and 2 of
                // catchmentFlowSegments_forMainUI.
                List<int> indexList = new List<int>();
                foreach (int index in lvFlowPathSegments.SelectedIndices)
                {
                    // The lookup assumes catchmentFlowSegments_forMainUI holds one entry per row
                    // of lvFlowPathSegments, in row order. Otherwise the wrong segments are edited
                    // or the index goes out of range.
                    indexList.Add(catchmentFlowSegments_forMainUI[index].SegmentIndex);
                }               
				editCatchmentFlowSegments(objId, indexList.ToArray(), paramValue);
			}
		}
    }
