/*
 * Builds the context menu for the base subassemblies list and holds its click handlers. The
 * opening handler wraps each selected id in a CvxObjectSetItem whose sub-object type follows the
 * currently shown detail tab. Those items feed the object-set, quick report, table and drawing
 * entries. Refresh clears a native cache, marks both the assemblies and base subassemblies tabs as
 * stale, and regathers from the drawing. flagSubassembliesInObjectSetsForUpdating marks each
 * dynamic object set that holds at least one assembly or subassembly item.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	partial class ExplorerForm
	{
		/// <summary>
		/// Clears and refills the menu on every opening; the target list comes from
		/// lvBaseSubassembliesMenu.Tag, and oId and idIsForSA come back by ref from the selection
		/// helper.
		/// </summary>
		private void lvBaseSubassembliesMenu_Opening( object sender, CancelEventArgs e )
		{
			ListView myListView = ( ListView )lvBaseSubassembliesMenu.Tag;

			lvBaseSubassembliesMenu.Items.Clear();

			ObjectId oId = ObjectId.Null;
			bool idIsForSA = false;

			string itemName_unused = string.Empty;

			List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( myListView, ref oId, ref itemName_unused, ref idIsForSA );

			if( myObjectIdList.Count == 0 ) return;

			// Defaults to parameters, so any tab other than the three checked below yields the
			// parameter sub-object type.
			CvxObjectSetItemSubObjectTypeForBaseSubassemblies mySubObjType
				= CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams;

			if( tCtrlBaseSubassemblies.SelectedTab == tPageBaseSubassemblyParams )
			{
				mySubObjType = CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams;
			}
			else if( tCtrlBaseSubassemblies.SelectedTab == tPageBaseSubassemblyRefs )
			{
				mySubObjType = CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences;
			}
			else if( tCtrlBaseSubassemblies.SelectedTab == tPageBaseSubassemblyPsets )
			{
				mySubObjType = CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets;
			}

			// Only the property sets tab gets a filter, taken from the main UI filter for the
			// Subassembly base type; every other tab passes an empty string.
			string subObjectFilter = string.Empty;
			if( mySubObjType == CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets )
			{
				subObjectFilter = propertySetFilters_ForMainUI[ CvxBaseObjectType.Subassembly ].ToBaseObjectRawFilterString();
			}

			List<CvxObjectSetItem> myObjectSetItems = new List<CvxObjectSetItem>();
			foreach( ObjectId item in myObjectIdList )
			{
				CvxObjectSetItem thisItem = new CvxObjectSetItem( item, subObjectFilter );
				// Each item is created with no compared object.
				thisItem.ComparedId = ObjectId.Null;
				// Stored as an int, so readers of SubObjectType must cast it back to the
				// base-subassembly enum.
				thisItem.SubObjectType = ( int )mySubObjType;

				myObjectSetItems.Add( thisItem );
			}

			lvBaseSubassembliesMenu.Items.Add( addObjectSetsSubMenu( myObjectSetItems, true, Localizer.GetString( "EXUI_Menu_Add_Subassemblies_to_ObjectSet" ) ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			lvBaseSubassembliesMenu.Items.Add( addGenericMenuItem_QuickReport( myObjectSetItems, true, Localizer.GetString( "MUI_QuickReport" ) ) );
			lvBaseSubassembliesMenu.Items.Add( addGenericMenuItem_QuickTable( myObjectSetItems, true, Localizer.GetString( "MUI_QuickTable" ) ) );
			lvBaseSubassembliesMenu.Items.Add( addGenericMenuItem_Quick2dDwg( myObjectSetItems, true ) );
			lvBaseSubassembliesMenu.Items.Add( addGenericMenuItem_Quick3dDwg( myObjectSetItems, true ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			lvBaseSubassembliesMenu.Items.Add( addSubassemblyMenuItem_Edit(
				EditableParams.BaseSubassemblyParams.Description,
				Localizer.GetString( "EXUI_Menu_Set_Description_Open" ),
				true ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			// Enablement is checked over all loaded base subassemblies, not just the selected
			// ones.
			lvBaseSubassembliesMenu.Items.Add( addSubassemblyMenuItem_Update( NetApi.CheckForOutOfDateSubassemblies( baseSubassemblies_forMainUI ) ) );
			// Refresh is available whenever any base subassemblies are loaded, even if none is out
			// of date.
			lvBaseSubassembliesMenu.Items.Add( addSubassemblyMenuItem_Refresh( baseSubassemblies_forMainUI.Count > 0 ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			lvBaseSubassembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList( myObjectIdList, true ) );
			lvBaseSubassembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList( myObjectIdList, true ) );
			lvBaseSubassembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList( myObjectIdList, true ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			// Enabled only when the selection helper reported that oId belongs to a subassembly.
			lvBaseSubassembliesMenu.Items.Add( addSubassemblyMenuItem_FindAssembly( oId, idIsForSA ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			lvBaseSubassembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_CopyToClipboard( myListView ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			lvBaseSubassembliesMenu.Items.Add( addGenericMenuItem_Erase( myListView, oId, itemName_unused, idIsForSA ) );

			lvBaseSubassembliesMenu.Items.Add( new ToolStripSeparator() );
			lvBaseSubassembliesMenu.Items.Add( addGenericMenuItem_Properties( myListView, oId, itemName_unused, idIsForSA ) );

			e.Cancel = false;
		}

		/// <summary>
		/// The parameter kind rides in Tag and is cast back in click_SubassemblyMenuItem_Edit.
		/// </summary>
		private ToolStripMenuItem addSubassemblyMenuItem_Edit( EditableParams.BaseSubassemblyParams paramType, string menuText, bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = menuText,
				Tag = paramType,
				Enabled = isEnabled,
			};

			ret.Click += new EventHandler( click_SubassemblyMenuItem_Edit );

			return ret;
		}

		/// <summary>
		/// The ids and names are re-read from lvBaseSubassemblies at click time rather than taken
		/// from the menu, and the names are passed along with the ids to editBaseSubassemblies.
		/// </summary>
		private void click_SubassemblyMenuItem_Edit( object sender, EventArgs e )
		{
			ToolStripMenuItem thisItem = sender as ToolStripMenuItem;
			if( lvBaseSubassemblies.SelectedItems.Count == 0 ) return;

			EditableParams.BaseSubassemblyParams paramType = ( EditableParams.BaseSubassemblyParams )thisItem.Tag;

			List<ObjectId> selectedIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( lvBaseSubassemblies );
			string[] thisArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( lvBaseSubassemblies );

			editBaseSubassemblies(
				selectedIds,
				paramType,
				thisArray );
		}

		private ToolStripMenuItem addSubassemblyMenuItem_FindAssembly( ObjectId oId, bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_FindAssembly" ),
				Tag = oId,
				Enabled = isEnabled,
			};

			// A disabled item is returned with no Click handler attached.
			if( !isEnabled ) return ret;
			ret.Click += new EventHandler( click_SubassemblyMenuItem_FindAssembly );

			return ret;
		}

		/// <summary>
		/// Goes from a subassembly to its assembly by looking the Tag id up in the cached
		/// baseSubassemblies_forMainUI. It returns quietly if the id is not cached. Otherwise it
		/// switches to the assemblies tab and selects the row named by the assembly's handle
		/// string.
		/// </summary>
		private void click_SubassemblyMenuItem_FindAssembly( object sender, EventArgs e )
		{
			ToolStripMenuItem thisItem = sender as ToolStripMenuItem;
			ObjectId subassemblyId = ( ObjectId )thisItem.Tag;

			CvxSubassembly thisObject = baseSubassemblies_forMainUI.FirstOrDefault( x => x.Id == subassemblyId );
			if( thisObject == null ) return;

			ObjectId oId = thisObject.AssemblyId;

			// The row is selected only if the assembly id is valid and openTabControlPage reports
			// success.
			if( NetApi.IsValidObjectId( oId ) && openTabControlPage( tCtrlExplorerForm, tPageAssemblies, true ) )
			{
				CvxListViewTools.SelectListViewItemByName( lvAssemblies, oId.Handle.ToString() );
			}
		}

		private ToolStripMenuItem addSubassemblyMenuItem_Update( bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_UpdateSubassembly" ),
				Enabled = isEnabled,
			};

			ret.Click += new EventHandler( click_SubassemblyMenuItem_Update );

			return ret;
		}

		private void click_SubassemblyMenuItem_Update( object sender, EventArgs e )
		{
			updateSubassemblies();
		}

		private ToolStripMenuItem addSubassemblyMenuItem_Refresh( bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_Refresh" ),
				Enabled = isEnabled,
			};

			ret.Click += new EventHandler( click_SubassemblyMenuItem_Refresh );

			return ret;
		}

		/// <summary>
		/// Forces a full reload of the base subassemblies list and keeps the first previously
		/// selected name, or an empty string when nothing was selected, for the regather.
		/// </summary>
		private void click_SubassemblyMenuItem_Refresh( object sender, EventArgs e )
		{
			string[] thisArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( lvBaseSubassemblies );
			// The native subassembly info cache is cleared before gathering, so the regather does
			// not reuse cached subassembly data.
			NativeMethods.aecc_SAInfoCache_clearCacheToSyncManualChanges();

			// Both tabs are marked for updating because assembly rows depend on subassembly data
			// as well.
			bl_tabAssemblies_NeedsUpdating = true;
			bl_tabBaseSubassemblies_NeedsUpdating = true;

			if( thisArray.Length != 0 ) { gatherObjectsFromDWGtoForm( lvBaseSubassemblies, thisArray[ 0 ], layoutStyle_explorerUI ); }
			else { gatherObjectsFromDWGtoForm( lvBaseSubassemblies, "", layoutStyle_explorerUI ); }
			processStaleDynamicObjectSetActions();
		}

		/// <summary>
		/// Index i pairs objectSetsCollection with objectSetItemsCollection, so the two lists must
		/// stay the same length and order. Non-dynamic sets are skipped. The inner loop stops at
		/// the first assembly or subassembly item, since one match is enough to flag the set.
		/// </summary>
		private void flagSubassembliesInObjectSetsForUpdating()
		{
			for( int i = 0; i < objectSetsCollection.Count; i++ )
			{
				CvxObjectSet thisObjectSet = objectSetsCollection[ i ];
				if( thisObjectSet.ActionType != ObjectSetActionType.Dynamic ) continue;

				List<CvxObjectSetItem> theseObjectSetItems = objectSetItemsCollection[ i ];

				foreach( CvxObjectSetItem item in theseObjectSetItems )
				{
					if( item.BaseObjectType != CvxBaseObjectType.Assembly && item.BaseObjectType != CvxBaseObjectType.Subassembly ) continue;

					thisObjectSet.NeedsUpdating = true;
					break;
				}
			}
		}
	}
}
