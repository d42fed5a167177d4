/*
 * Builds the right-click menus for the sample line group, sample line and assembly lists, and
 * handles the items that change objects from those menus. Each Opening handler clears its menu,
 * reads the selected ObjectIds from the ListView held in the menu's Tag, and rebuilds the items,
 * returning early when nothing is selected. The style and description handlers reread the current
 * selection and preload a dialog from the first selected object. On OK they write the chosen value
 * to every selected object inside a locked document and a committed transaction, then refill the
 * list and call processStaleDynamicObjectSetActions. Object-set items carry their target set index
 * in the item Name, where -1 means a new set is created first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form {
        
        // Style Code Snippet

        private ToolStripMenuItem addNetworkMenuItem_PipePlanLabelStyle( List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled ) {
            // Tag receives the id list, but the click handler below reads the selection from
            // lvPipeNetworks again rather than from this Tag.
            ToolStripMenuItem item = new ToolStripMenuItem {
                Text = Localizer.GetString( "EXUI_Menu_Set_Pipe_Plan_Label_Styles_Open" ),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            item.Click += new EventHandler( click_NetworkMenuItem_PipePlanLabelStyle );
            return item;
        }

        /// <summary>
        /// Lets the user pick one pipe plan label style for every selected pipe network. A read
        /// transaction collects the style list and the first network's current style to preselect
        /// the dialog, and only on OK does a second, locked transaction write the chosen id.
        /// </summary>
        private void click_NetworkMenuItem_PipePlanLabelStyle( object sender, EventArgs e )
        {
            ListView lvItems = lvPipeNetworks;
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Returning here means myObjectIdList[ 0 ] below is never read when there is no
            // selection.
            if ( lvItems.SelectedItems.Count == 0 )
            {
                return;
            }

            string[] names           = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( lvItems );
            var      myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvItems );

            Autodesk.Civil.ApplicationServices.CivilDocument civilDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // selectionIndex stays 0 when no entry matches the current style, and here index 0 is
            // the inserted none entry.
            int                                                                     selectionIndex = 0;
            Dictionary<int, string>                                                 comboValueList = new Dictionary<int, string>();
            List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>> styleCollection = new List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>>();
            
            using ( Autodesk.AutoCAD.DatabaseServices.Transaction tr = acDoc.Database.TransactionManager.StartTransaction() )
            {
                var currentStyleId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                // Only the first selected id is read to preselect the dialog; when it is not a
                // Network, the as-cast yields null and currentStyleId stays ObjectId.Null.
                using ( var network = tr.GetObject( myObjectIdList[ 0 ], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead ) as Autodesk.Civil.DatabaseServices.Network )
                {
                    if ( network != null )
                    {
                        currentStyleId = network.PipePlanLabelStyleId;
                    }
                }

                styleCollection = NetApi.GetLabelStylesListByType( tr, civilDoc.Styles.LabelStyles.PipeLabelStyles.PlanProfileLabelStyles, true );
                // Index 0 becomes a none entry holding ObjectId.Null, so choosing it clears the
                // style, and a network whose style id is Null preselects it. Example: styles A and
                // B become [none, A, B].
                styleCollection.Insert( 0, new KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>( Autodesk.AutoCAD.DatabaseServices.ObjectId.Null, CvxStringConversions.strNone ) );
            
                // i starts at -1 so the first pass gives key 0, which keeps each dictionary key
                // equal to the entry's position in styleCollection; the write below relies on this
                // to map the chosen index back to an id. Example: with current style B in [none,
                // A, B], selectionIndex becomes 2.
                int i = -1;
                foreach ( KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string> style in styleCollection )
                {
                    i += 1;
                    comboValueList.Add( i, style.Value );
                    if ( style.Key == currentStyleId )
                    {
                        selectionIndex = i;
                    }
                }
            }

            // selectionIndex is passed by ref, so on OK it holds the index the user picked.
            if ( showEditEnumForm( Localizer.GetString( "EXUI_Set_Pipe_Plan_Label_Style" ), Localizer.GetString( "EXUI_Pipe_Plan_Label_Style" ), ref selectionIndex, comboValueList, true ) == DialogResult.OK )
            {
                // The write transaction runs under a document lock; the read transaction above
                // took none.
                using ( acDoc.LockDocument() )
                {
                    using ( Autodesk.AutoCAD.DatabaseServices.Transaction tr = acDoc.Database.TransactionManager.StartTransaction() )
                    {
                        foreach ( Autodesk.AutoCAD.DatabaseServices.ObjectId id in myObjectIdList )
                        {
                            // Ids that NetApi.IsValidObjectId rejects are skipped, and objects
                            // that do not cast to Network are ignored, so a mixed selection
                            // changes only the networks in it.
                            if ( NetApi.IsValidObjectId( id ) )
                            {
                                using ( Autodesk.Civil.DatabaseServices.Network cvxObject = tr.GetObject( id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite ) as Autodesk.Civil.DatabaseServices.Network )
                                {
                                    if ( cvxObject != null )
                                    {
                                        // The style is assigned only when it differs from the
                                        // chosen id, so networks that already use it are not
                                        // modified.
                                        if ( cvxObject.PipePlanLabelStyleId != styleCollection[ selectionIndex ].Key )
                                        {
                                            cvxObject.PipePlanLabelStyleId = styleCollection[ selectionIndex ].Key;
                                        }
                                    }
                                }
                            }
                        }
                        // Without Commit the transaction is aborted when it is disposed, and none
                        // of the assignments are kept.
                        tr.Commit();
                    }
                }

                // Refills the network list, passing the names of the rows selected now, then runs
                // processStaleDynamicObjectSetActions, as the other edit handlers here do.
                fillPipeNetworkListView( false, lvPipeNetworks, ssPipeNetworks, CvxListViewTools.GetNamesArrayFromSelectedListViewItems( lvPipeNetworks ), layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI );
                processStaleDynamicObjectSetActions();
            }
        }

        // Item Click Method(s)

        private void lvSampleLineGroupsMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The menu is tied to its ListView only through Tag, which must hold that ListView
            // when the menu opens.
            ListView     lvItems = (ListView) lvSampleLineGroupsMenu.Tag;
            ToolStripItemCollection menuItems = lvSampleLineGroupsMenu.Items;

            // Items are cleared and rebuilt on every opening, so each item carries the ids of the
            // current selection.
            menuItems.Clear();

            Autodesk.AutoCAD.DatabaseServices.ObjectId lastKnownClickedOnObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            bool       lastKnownClickedOnIsStale   = false;
            string     lastKnownClickedOnModeName  = String.Empty;
            // Besides the id list, this fills three ref values that describe the last clicked row;
            // only the Erase and Properties items use them.
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvItems , ref lastKnownClickedOnObjectId, ref lastKnownClickedOnModeName, ref lastKnownClickedOnIsStale);
            // Skip disabling the stale object since all of the items in this list are valid elements
            if ( myObjectIdList.Count == 0 )
            {
                // Returning here leaves the cleared menu empty and Cancel unchanged.
                return;
            }

            // The compare-to dropdown's Tag is unboxed as the ObjectId that is stamped on every
            // item as ComparedId.
            Autodesk.AutoCAD.DatabaseServices.ObjectId comparedIdTag                     = (Autodesk.AutoCAD.DatabaseServices.ObjectId) ddSampleLineCompareTo.Tag;
            CvxObjectSetItemSubObjectTypeForSampleLineGroups subItemTypeForSampleLineGroups = CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines;
            // The selected tab picks the sub-object type, and SampleLines is the default for any
            // other tab.
            if ( tCtrlSampleLineGroups.SelectedTab == tPageSampleLines )
            {
                subItemTypeForSampleLineGroups = CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines;
            }
            else if ( tCtrlSampleLineGroups.SelectedTab == tPageSampleLinePropertySets )
            {
                subItemTypeForSampleLineGroups = CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets;
            }

            string propertySetRawFilter = string.Empty;
            // The filter string comes from the sample line group entry of
            // propertySetFilters_ForMainUI only on the property sets tab; on any other tab it
            // stays empty.
            if ( subItemTypeForSampleLineGroups == CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets )
            {
                propertySetRawFilter = propertySetFilters_ForMainUI[ CvxBaseObjectType.SampleLineGroup ].ToBaseObjectRawFilterString();
            }

            List<CvxObjectSetItem> cvxItems = new List<CvxObjectSetItem>();
            // One CvxObjectSetItem is built per selected id, and all of them share the same
            // compare id, sub-object type and filter.
            foreach ( Autodesk.AutoCAD.DatabaseServices.ObjectId id in myObjectIdList )
            {
                CvxObjectSetItem newCvxItem = new CvxObjectSetItem( id, propertySetRawFilter ) {
                    ComparedId  = comparedIdTag,
                    SubObjectType = (int) subItemTypeForSampleLineGroups,
                };
                cvxItems.Add( newCvxItem );
            }

            // The object-set submenu and the four quick items all receive the same cvxItems list
            // instance.
            menuItems.Add( addObjectSetsSubMenu( cvxItems, true, Localizer.GetString( "EXUI_Menu_Add_Sample_Line_Groups_to_ObjectSet" ) ) );
            menuItems.Add( new ToolStripSeparator() );

            menuItems.Add( addGenericMenuItem_QuickReport ( cvxItems, true, Localizer.GetString( "MUI_QuickReport" ) ) );
            menuItems.Add( addGenericMenuItem_QuickTable  ( cvxItems, true, Localizer.GetString( "MUI_QuickTable" ) ) );
            menuItems.Add( addGenericMenuItem_Quick2dDwg  ( cvxItems, true ) );
            menuItems.Add( addGenericMenuItem_Quick3dDwg  ( cvxItems, true ) );
            menuItems.Add( new ToolStripSeparator() );

            menuItems.Add( addSampleLineGroupsMenuItem_Description( myObjectIdList, true ) );
            menuItems.Add( new ToolStripSeparator() );

            menuItems.Add( CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( new ToolStripSeparator() );
            
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvItems) );
            menuItems.Add( new ToolStripSeparator() );

            // Erase and Properties get the ListView and the last clicked row details instead of
            // the id list.
            menuItems.Add( addGenericMenuItem_Erase( lvItems, lastKnownClickedOnObjectId, lastKnownClickedOnModeName, lastKnownClickedOnIsStale ) );
            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( addGenericMenuItem_Properties( lvItems, lastKnownClickedOnObjectId, lastKnownClickedOnModeName, lastKnownClickedOnIsStale ) );
            // Cancel is cleared explicitly so the rebuilt menu opens.
            e.Cancel = false;
        }

        // Item Click Method(s)
        
        private ToolStripMenuItem addSampleLineGroupsMenuItem_Description( List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled ) {
            // As with the other builders, Tag holds the id list, but the click handler rereads the
            // selection from lvSampleLineGroups.
            ToolStripMenuItem item = new ToolStripMenuItem {
                Text = Localizer.GetString( "EXUI_Menu_Set_Description_Open" ),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            item.Click += new EventHandler( click_SampleLineGroupsMenuItem_Description );
            return item;
        }

        private void click_SampleLineGroupsMenuItem_Description( object sender, EventArgs e )
        {
            ListView lvItems = lvSampleLineGroups;

            if ( lvItems.SelectedItems.Count == 0 )
            {
                return;
            }
            string[] names  = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( lvItems );
            var myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvItems );

            // NetApi.GetObjectDescriptions builds the starting text from all the selected ids, and
            // the dialog edits it through the ref argument; on OK the same text goes to every
            // selected object.
            string selectedDescription = NetApi.GetObjectDescriptions( myObjectIdList );
            if ( showEditDescriptionForm( ref selectedDescription, true, Localizer.GetString( "UICaption_SetDescription" ), Localizer.GetString( "EDUI_Description" ) ) == DialogResult.OK )
            {
                NetApi.SetObjectDescriptions( myObjectIdList, selectedDescription );
                // names was captured before the edit and is passed to the refill together with the
                // list and its status control.
                fillSampleLineGroupListView( false, lvItems, ssSampleLineGroups, names, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI );
                processStaleDynamicObjectSetActions();
            }
        }

        // Object Set Menu Item Methods...
        
        private ToolStripMenuItem addObjectSetsSubMenu( List<CvxObjectSetItem> cvxItems, bool isEnabled, string menuLabel ) {
            // The top item takes isEnabled, and each child item is built with the same flag and
            // the same cvxItems.
            ToolStripMenuItem baseMenu = new ToolStripMenuItem( menuLabel ) { Enabled = isEnabled };

            if ( objectSetsCollection.Count > 0 )
            {
                // objectSetIndex counts from -1 so that each item's index equals the set's
                // position in objectSetsCollection. Example: sets X and Y get indexes 0 and 1, and
                // the new-set item then gets -1.
                int objectSetIndex = -1;
                foreach ( CvxObjectSet objectSet in objectSetsCollection )
                {
                    objectSetIndex++;
                    baseMenu.DropDownItems.Add( addObjectSetMenuItem( objectSet.Name, objectSetIndex, cvxItems, isEnabled ) );
                }
                // The separator is added only when existing sets were listed, so with no sets the
                // submenu holds just the new-set item.
                baseMenu.DropDownItems.Add( new ToolStripSeparator() );
            }

            baseMenu.DropDownItems.Add( addObjectSetMenuItem( Localizer.GetString( "EXUI_New_Object_Set_Open" ), -1, cvxItems, isEnabled ) );
                
            return baseMenu;
        }
        
        /// <summary>
        /// Name stores the index as text, and click_ObjectSetMenuItems parses it back; Tag holds
        /// the cvxItems list that every item in the submenu shares.
        /// </summary>
        private ToolStripMenuItem addObjectSetMenuItem( string  strMenuItemText, int    objectSetIndex, List<CvxObjectSetItem> newCvxItems, bool isEnabled ) {
            ToolStripMenuItem item = new ToolStripMenuItem {
                Text    = strMenuItemText,
                Tag     = newCvxItems,
                Enabled = isEnabled,
                Name    = objectSetIndex.ToString(),
            };
            item.Click += new EventHandler( click_ObjectSetMenuItems );
            return item;
        }

        /// <summary>
        /// Adds the menu's items to the chosen object set, or to a new one when the index is
        /// negative. The order is: mode dialog, optional creation, add, dynamic actions, then
        /// confirmation.
        /// </summary>
        private void click_ObjectSetMenuItems( object sender, EventArgs e )
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            // This doesn't include Description and Unique ObjectSetItemId - we need to fill that in per-select-option
            List<CvxObjectSetItem> cvxItems = (List<CvxObjectSetItem>) menuItem.Tag;
            // cvxItems is passed by ref; only Cancel stops here, and any other result goes on.
            if ( showSetSubObjectModeForm( ref cvxItems, true ) == DialogResult.Cancel )
            {
                return;
            }


            // int.Parse reads back the index that addObjectSetMenuItem wrote into Name.
            int  objectSetIndex = int.Parse( menuItem.Name );
            bool isNewObjectSet = objectSetIndex < 0;
            // If createObjectSet returns false, nothing is added. On success the new set is taken
            // as the last entry of objectSetItemsCollection, so with three entries after creation
            // the items go to index 2.
            if ( isNewObjectSet )
            {
                // If creating a new object set first.                
                if ( !createObjectSet() )
                {
                    return;
                }
                // Once the new ObjectSet is created, select it and add the object to that index!
                objectSetIndex = objectSetItemsCollection.Count - 1;
            }

            // Add items to the object set...
            int  addedItemsCount = addItemsToObjectSet( cvxItems, objectSetIndex, out bool isBehaviorAssignedFromDefaults );
            // Dynamic actions run only for the target set, and only when at least one item was
            // actually added.
            if ( addedItemsCount > 0 )
            {
                // Process any new Dynamic Type Actions
                processDynamicObjectSetActions( objectSetIndex );

                // When addItemsToObjectSet reports that behaviour was assigned from defaults, no
                // confirmation box is shown.
                if ( !isBehaviorAssignedFromDefaults )
                {
                    showObjectSetUpdatedConfirmation( isNewObjectSet, addedItemsCount );
                }
            }
        }

        private void showObjectSetUpdatedConfirmation( bool isNewObjectSet, int    addedItemsCount )
        {
            // Both branches format the added count into a localized message and append the same
            // hint about the object sets tab; after the box closes, the active view is redrawn.
            string prompt = String.Empty;
            if ( isNewObjectSet )
            {
                prompt = String.Format( Localizer.GetString( "UIMB_NewObjectSetCreated" ), addedItemsCount.ToString()) + "\n\n" + Localizer.GetString( "UIMB_NavigateToObjectSetsTab" );
            }
            else
            {
                prompt = String.Format( Localizer.GetString( "UIMB_AddedToExistingObjectSet" ), addedItemsCount.ToString()) + "\n\n" + Localizer.GetString( "UIMB_NavigateToObjectSetsTab" );
            }
                
            showMessageBoxFromExplorerWindow( MessageBoxButtons.OK, MessageBoxIcon.Information, prompt );
            RedrawActiveView();
        }

        /// <summary>
        /// Builds the sample line menu with no object-set, quick or description items: only
        /// selection, view, clipboard, erase and properties items, plus zoom and pan items specific
        /// to sample lines.
        /// </summary>
        private void lvSampleLinesMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            ListView     lvItems = (ListView) lvSampleLinesMenu.Tag;
            ToolStripItemCollection menuItems = lvSampleLinesMenu.Items;

            menuItems.Clear();

            Autodesk.AutoCAD.DatabaseServices.ObjectId lastKnownClickedOnObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            bool       lastKnownClickedOnIsStale   = false;
            string     lastKnownClickedOnModeName  = String.Empty;
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvItems , ref lastKnownClickedOnObjectId, ref lastKnownClickedOnModeName, ref lastKnownClickedOnIsStale);
            // Skip disabling the stale object since all of the items in this list are valid elements
            if ( myObjectIdList.Count == 0 )
            {
                return;
            }

            menuItems.Add( CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( new ToolStripSeparator() );
            // These two sample-line variants follow the generic zoom and pan items and take no
            // isEnabled argument.
            menuItems.Add( CvxMenuTools.AddSampleLineMenuItem_ZoomTo_ByObjectIdList(myObjectIdList) );
            menuItems.Add( CvxMenuTools.AddSampleLineMenuItem_PanTo_ByObjectIdList(myObjectIdList) );
            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvItems) );

            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( addGenericMenuItem_Erase( lvItems, lastKnownClickedOnObjectId, lastKnownClickedOnModeName, lastKnownClickedOnIsStale ) );
            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( addGenericMenuItem_Properties( lvItems, lastKnownClickedOnObjectId, lastKnownClickedOnModeName, lastKnownClickedOnIsStale ) );
            e.Cancel = false;
        }

        /// <summary>
        /// Follows the same flow as the sample line group menu, but three tabs map to sub-object
        /// types, and style, code set and type items are added.
        /// </summary>
        private void lvAssembliesMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ListView lvItems = (ListView)lvAssembliesMenu.Tag;
            ToolStripItemCollection menuItems = lvAssembliesMenu.Items;

            menuItems.Clear();

            Autodesk.AutoCAD.DatabaseServices.ObjectId lastKnownClickedOnObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            bool       lastKnownClickedOnIsStale   = false;
            string     lastKnownClickedOnModeName  = String.Empty;
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvItems , ref lastKnownClickedOnObjectId, ref lastKnownClickedOnModeName, ref lastKnownClickedOnIsStale);
            // Skip disabling the stale object since all of the items in this list are valid elements
            if (myObjectIdList.Count == 0)
            {
                return;
            }
            
            // isPartOfEditableSubassemblyTab is never set to true here, so the style, code set and
            // type items below are always built enabled.
            bool isPartOfEditableSubassemblyTab = false;
            CvxObjectSetItemSubObjectTypeForAssemblies   subItemTypeForAssemblies   = CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies;
            // SubAssemblies is the default for any tab other than the three that are checked.
            if ( tCtrlAssemblies.SelectedTab == tPageSubassemblies )
            {
                subItemTypeForAssemblies = CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies;
            }
            else if ( tCtrlAssemblies.SelectedTab == tPageAssemblyCorridorRefs )
            {
                subItemTypeForAssemblies = CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences;
            }
            else if ( tCtrlAssemblies.SelectedTab == tPageAssemblyPropertySets )
            {
                subItemTypeForAssemblies = CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets;
            }

            string propertySetRawFilter = string.Empty;
            if ( subItemTypeForAssemblies == CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets )
            {
                propertySetRawFilter = propertySetFilters_ForMainUI[ CvxBaseObjectType.Assembly ].ToBaseObjectRawFilterString();
            }
            
            List<CvxObjectSetItem> cvxItems = new List<CvxObjectSetItem>();
            foreach ( Autodesk.AutoCAD.DatabaseServices.ObjectId id in myObjectIdList )
            {
                // Assemblies have no compare-to choice, so ComparedId is ObjectId.Null on every
                // item.
                CvxObjectSetItem newCvxItem = new CvxObjectSetItem( id, propertySetRawFilter ) {
                    ComparedId  = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null,
                    SubObjectType = (int) subItemTypeForAssemblies,
                };
                cvxItems.Add( newCvxItem );
            }


            menuItems.Add( addObjectSetsSubMenu( cvxItems, true, Localizer.GetString( "EXUI_Menu_Add_Assemblies_to_ObjectSet" ) ) );
            menuItems.Add( new ToolStripSeparator() );

            menuItems.Add( addGenericMenuItem_QuickReport ( cvxItems, true, Localizer.GetString( "MUI_QuickReport" ) ) );
            menuItems.Add( addGenericMenuItem_QuickTable  ( cvxItems, true, Localizer.GetString( "MUI_QuickTable" ) ) );
            menuItems.Add( addGenericMenuItem_Quick2dDwg  ( cvxItems, true ) );
            menuItems.Add( addGenericMenuItem_Quick3dDwg  ( cvxItems, true ) );
            menuItems.Add( new ToolStripSeparator() );

            menuItems.Add( addAssemblyMenuItem_Description( myObjectIdList, true ) );
            menuItems.Add( addAssemblyMenuItem_AssemblyStyle( myObjectIdList, !isPartOfEditableSubassemblyTab ) );
            menuItems.Add( addAssemblyMenuItem_CodeSetStyle( myObjectIdList, !isPartOfEditableSubassemblyTab ) );
            menuItems.Add( addAssemblyMenuItem_AssemblyType( myObjectIdList, !isPartOfEditableSubassemblyTab ) );
            menuItems.Add( new ToolStripSeparator() );

            menuItems.Add( CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true) );
            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvItems) );

            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( addGenericMenuItem_Erase( lvItems, lastKnownClickedOnObjectId, lastKnownClickedOnModeName, lastKnownClickedOnIsStale ) );
            menuItems.Add( new ToolStripSeparator() );
            menuItems.Add( addGenericMenuItem_Properties( lvItems, lastKnownClickedOnObjectId, lastKnownClickedOnModeName, lastKnownClickedOnIsStale ) );
            e.Cancel = false;
        }

        /// <summary>
        /// Builds the assembly style item; the handler rereads the selection from lvAssemblies
        /// rather than using this Tag.
        /// </summary>
        private ToolStripMenuItem addAssemblyMenuItem_AssemblyStyle( List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled ) {
            ToolStripMenuItem item = new ToolStripMenuItem {
                Text = Localizer.GetString( "EXUI_Set_Assembly_Styles_Open" ),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            item.Click += new EventHandler( click_AssemblyMenuItem_AssemblyStyle );
            return item;
        }

        /// <summary>
        /// Works like the pipe plan label style handler for assemblies: it preselects from the
        /// first selected assembly and, on OK, writes the chosen style to every selected assembly.
        /// </summary>
        private void click_AssemblyMenuItem_AssemblyStyle( object sender, EventArgs e )
        {
            ListView lvItems = lvAssemblies;
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            if ( lvItems.SelectedItems.Count == 0 )
            {
                return;
            }

            string[] names           = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( lvItems );
            var      myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvItems );
            int                                                                     selectionIndex = 0;
            Dictionary<int, string>                                                 comboValueList = new Dictionary<int, string>();
            List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>> styleCollection = new List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>>();
            
            using ( Autodesk.AutoCAD.DatabaseServices.Transaction tr = acDoc.Database.TransactionManager.StartTransaction() )
            {
                var currentStyleId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                using ( var assembly = tr.GetObject( myObjectIdList[ 0 ], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead ) as Autodesk.Civil.DatabaseServices.Assembly )
                {
                    if ( assembly != null )
                    {
                        // The style id is read through the civil Entity base type, and the same cast
                        // is used when the style is written.
                        currentStyleId = ( (Autodesk.Civil.DatabaseServices.Entity) assembly ).StyleId;
                    }
                }

                // No none entry is inserted here, so when the current style is not in the list,
                // selectionIndex stays 0 and the first listed style is preselected.
                styleCollection = NetApi.GetAssemblyStylesList( tr, true );
                int i = -1;
                foreach ( KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string> style in styleCollection )
                {
                    i += 1;
                    comboValueList.Add( i, style.Value );
                    if ( style.Key == currentStyleId )
                    {
                        selectionIndex = i;
                    }
                }
            }
            
            if ( showEditEnumForm( Localizer.GetString( "EXUI_Set_Assembly_Style" ), Localizer.GetString( "EXUI_Assembly_Style" ), ref selectionIndex, comboValueList, true ) == DialogResult.OK )
            {
                using ( acDoc.LockDocument() )
                {
                    using ( Autodesk.AutoCAD.DatabaseServices.Transaction tr = acDoc.Database.TransactionManager.StartTransaction() )
                    {
                        foreach ( Autodesk.AutoCAD.DatabaseServices.ObjectId id in myObjectIdList )
                        {
                            if ( NetApi.IsValidObjectId( id ) )
                            {
                                using ( Autodesk.Civil.DatabaseServices.Assembly cvxObject = tr.GetObject( id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite ) as Autodesk.Civil.DatabaseServices.Assembly )
                                {
                                    if ( cvxObject != null )
                                    {
                                        // Only assemblies whose style differs from the chosen one
                                        // are written, using the same Entity cast as the read.
                                        if ( ( (Autodesk.Civil.DatabaseServices.Entity) cvxObject ).StyleId != styleCollection[ selectionIndex ].Key )
                                        {
                                            ( (Autodesk.Civil.DatabaseServices.Entity) cvxObject ).StyleId = styleCollection[ selectionIndex ].Key;
                                        }
                                    }
                                }
                            }
                        }
                        tr.Commit();
                    }
                }

                // The assembly refill also takes lvSubAssemblies and the assembly filter style
                // from preferences.
                fillAssembliesListView( false,lvAssemblies,lvSubAssemblies,ssAssemblies, names, preferencesStyle.UiAssemblyFilterStyle, false, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI );
                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Builds the assembly description item, wired to click_AssemblyMenuItem_Description.
        /// </summary>
        private ToolStripMenuItem addAssemblyMenuItem_Description( List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled ) {
            ToolStripMenuItem item = new ToolStripMenuItem {
                Text = Localizer.GetString( "EXUI_Menu_Set_Description_Open" ),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            item.Click += new EventHandler( click_AssemblyMenuItem_Description );
            return item;
        }
    }
}
