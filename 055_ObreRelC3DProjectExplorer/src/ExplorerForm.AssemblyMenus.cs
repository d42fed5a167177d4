/*
 * Context-menu handlers for the assemblies list, plus the menu builder for the subassemblies list.
 * Each assembly edit handler follows the same path. It re-reads the selection from lvAssemblies
 * and seeds a dialog with the first selected assembly's current value. On OK it writes the choice
 * to every selected assembly. It then refills the assemblies list with the names that were
 * selected before the edit and calls processStaleDynamicObjectSetActions. The description edit
 * goes through NetApi for both reading and writing. The code set style and assembly type edits
 * open their own transactions.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace ObreRel.C3D.ProjectExplorer
{
	partial class ExplorerForm
	{
		/// <summary>
		/// Reads one combined description for all selected assemblies through
		/// NetApi.GetObjectDescriptions, lets the user edit it, and on OK writes that same text
		/// back to every selected assembly.
		/// </summary>
		private void click_AssemblyMenuItem_Description( object sender, EventArgs e )
		{
			ListView thisLV = lvAssemblies;
			// With nothing selected, the handler returns before any dialog is shown or any object
			// is touched.
			if( thisLV.SelectedItems.Count == 0 ) return;

			// The names are captured now, before the edit, because the refill at the end is given
			// this array rather than the list's state after the change.
			string[] thisArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( thisLV );
			List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( thisLV );
			string myDescription = NetApi.GetObjectDescriptions( myObjectIdList );

			DialogResult result = showEditDescriptionForm( ref myDescription, true,
				Localizer.GetString( "UICaption_SetDescription" ),
				Localizer.GetString( "EDUI_Description" )
				);

			// Cancelling leaves the drawing unchanged and also skips the list refill and the stale
			// object-set processing.
			if( result != DialogResult.OK ) return;

			NetApi.SetObjectDescriptions( myObjectIdList, myDescription );
			fillAssembliesListView( false,
				thisLV, lvSubAssemblies, ssAssemblies,
				thisArray,
				preferencesStyle.UiAssemblyFilterStyle,
				false,
				layoutStyle_explorerUI,
				preferencesStyle.ShowEditableParametersInMainUI
				);
			// Runs only after the write and the refill, so dynamic object sets are processed
			// against the new values.
			processStaleDynamicObjectSetActions();
		}

		/// <summary>
		/// The id list goes into Tag, but the click handler rebuilds its own id list from the
		/// current lvAssemblies selection.
		/// </summary>
		private ToolStripMenuItem addAssemblyMenuItem_CodeSetStyle( List<ObjectId> myObjectIdList, bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_Set_Code_Set_Styles_Open" ),
				Tag = myObjectIdList,
				Enabled = isEnabled,
			};

			ret.Click += new EventHandler( click_AssemblyMenuItem_CodeSetStyle );

			return ret;
		}

		private void click_AssemblyMenuItem_CodeSetStyle( object sender, EventArgs e )
		{
			ListView thisLV = lvAssemblies;
			Document thisActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			// The active document is read before the empty-selection check; it is used for both
			// the read transaction and the locked write transaction.
			if( thisLV.SelectedItems.Count == 0 ) return;

			string[] thisArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( thisLV );
			List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( thisLV );

			// Stays 0 when the first assembly cannot be read or its style id is not in the list,
			// so the dialog then preselects the first style.
			int newIndex = 0;
			Dictionary<int, string> myCodeSetStyleDictionary = new Dictionary<int, string>();
			List<KeyValuePair<ObjectId, string>> myCodeSetStyles = new List<KeyValuePair<ObjectId, string>>();

			using( Transaction myTransaction = thisActiveDocument.Database.TransactionManager.StartTransaction() )
			{
				ObjectId currentCodeSetStyleId = ObjectId.Null;
				// Only the first selected assembly decides which style is preselected; the others
				// may have different styles.
				using( Assembly myAssembly = myTransaction.GetObject( myObjectIdList[ 0 ], OpenMode.ForRead ) as Assembly )
				{
					if( myAssembly != null )
					{
						currentCodeSetStyleId = myAssembly.CodeSetStyleId;
					}
				}

				myCodeSetStyles = NetApi.GetCodeSetStylesList( myTransaction, true );

				// Starting at -1 makes the dictionary keys match positions in myCodeSetStyles:
				// with three styles where the current one is second, the keys are 0, 1 and 2 and
				// newIndex becomes 1. The write loop depends on this, because it uses newIndex to
				// index back into myCodeSetStyles.
				int j = -1;
				foreach( var item in myCodeSetStyles )
				{
					j++;
					myCodeSetStyleDictionary.Add( j, item.Value );

					if( item.Key == currentCodeSetStyleId ) newIndex = j;
				}
			}

			DialogResult result = showEditEnumForm(
				Localizer.GetString( "EXUI_Set_Code_Set_Style" ),
				Localizer.GetString( "EXUI_Code_Set_Style" ),
				ref newIndex,
				myCodeSetStyleDictionary,
				true );

			if( result != DialogResult.OK ) return;

			// The lock wraps only the write transaction; the read transaction above runs without
			// one.
			using( DocumentLock myDocumentLock = thisActiveDocument.LockDocument() )
			{
				using( Transaction myTransaction = thisActiveDocument.Database.TransactionManager.StartTransaction() )
				{
					foreach( ObjectId myObjectId in myObjectIdList )
					{
						// Invalid ids are skipped silently, and so are ids that do not open as an
						// Assembly.
						if( NetApi.IsValidObjectId( myObjectId ) )
						{
							using( Assembly myAssembly = myTransaction.GetObject( myObjectId, OpenMode.ForWrite ) as Assembly )
							{
								if( myAssembly != null )
								{
									// Only assemblies whose style actually differs are assigned.
									if( myAssembly.CodeSetStyleId != myCodeSetStyles[ newIndex ].Key )
									{
										myAssembly.CodeSetStyleId = myCodeSetStyles[ newIndex ].Key;
									}
								}
							}
						}
					}

					// A single commit covers all selected assemblies.
					myTransaction.Commit();
				}
			}

			fillAssembliesListView( false,
				lvAssemblies, lvSubAssemblies, ssAssemblies,
				thisArray,
				preferencesStyle.UiAssemblyFilterStyle,
				false,
				layoutStyle_explorerUI,
				preferencesStyle.ShowEditableParametersInMainUI
				);
			processStaleDynamicObjectSetActions();
		}


		private ToolStripMenuItem addAssemblyMenuItem_AssemblyType( List<ObjectId> myObjectIdList, bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_Set_Assembly_Types_Open" ),
				Tag = myObjectIdList,
				Enabled = isEnabled,
			};

			ret.Click += new EventHandler( click_AssemblyMenuItem_AssemblyType );

			return ret;
		}

		/// <summary>
		/// The dialog keys here are the integer values of AssemblyType, and newIndex is the first
		/// assembly's Type cast to int, so the preselection matches a key directly.
		/// </summary>
		private void click_AssemblyMenuItem_AssemblyType( object sender, EventArgs e )
		{
			ListView thisLV = lvAssemblies;
			Document thisActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if( thisLV.SelectedItems.Count == 0 ) return;

			string[] thisArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems( thisLV );
			List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( thisLV );

			int newIndex = 0;
			Dictionary<int, string> myAssemblyTypeDictionary = new Dictionary<int, string>();

			using( Transaction myTransaction = thisActiveDocument.Database.TransactionManager.StartTransaction() )
			{
				if( NetApi.IsValidObjectId( myObjectIdList[ 0 ] ) )
				{
					using( Assembly myAssembly = myTransaction.GetObject( myObjectIdList[ 0 ], OpenMode.ForRead ) as Assembly )
					{
						if( myAssembly != null )
						{
							newIndex = ( int )myAssembly.Type;
						}
					}
				}

				// Each entry pairs an enum integer value from NetApi.GetEnumAsDictionary with
				// display text from CvxLocalize; the chosen key is cast back to AssemblyType on
				// write.
				foreach( KeyValuePair<int, string> item in NetApi.GetEnumAsDictionary( AssemblyType.OtherAssembly ) )
				{
					myAssemblyTypeDictionary.Add( item.Key, CvxLocalize.GetAssemblyTypeEnumToText( ( AssemblyType )item.Key ) );
				}
			}

			DialogResult result = showEditEnumForm(
				Localizer.GetString( "EXUI_Set_Assembly_Type" ),
				Localizer.GetString( "EXUI_Assembly_Type" ),
				ref newIndex,
				myAssemblyTypeDictionary,
				true );

			if( result != DialogResult.OK ) return;

			using( DocumentLock myDocumentLock = thisActiveDocument.LockDocument() )
			{
				using( Transaction myTransaction = thisActiveDocument.Database.TransactionManager.StartTransaction() )
				{
					foreach( ObjectId myObjectId in myObjectIdList )
					{
						if( NetApi.IsValidObjectId( myObjectId ) )
						{
							using( Assembly myAssembly = myTransaction.GetObject( myObjectId, OpenMode.ForWrite ) as Assembly )
							{
								// Reference objects are left untouched here, unlike in the code
								// set style handler.
								if( myAssembly != null && !myAssembly.IsReferenceObject )
								{
									if( ( int )myAssembly.Type != newIndex )
									{
										myAssembly.Type = ( AssemblyType )newIndex;
									}
								}
							}
						}
					}

					myTransaction.Commit();
				}
			}

			fillAssembliesListView( false,
				lvAssemblies, lvSubAssemblies, ssAssemblies,
				thisArray,
				preferencesStyle.UiAssemblyFilterStyle,
				false,
				layoutStyle_explorerUI,
				preferencesStyle.ShowEditableParametersInMainUI
				);
			processStaleDynamicObjectSetActions();
		}

		/// <summary>
		/// Rebuilds the subassemblies list menu each time it opens. The target list comes from the
		/// menu's Tag. The helper fills oId, the item name and idIsForSA by ref. idIsForSA enables
		/// or disables Find Subassembly, and all three values feed the Erase and Properties items.
		/// </summary>
		private void lvSubAssembliesMenu_Opening( object sender, CancelEventArgs e )
		{
			ListView myListView = ( ListView )lvSubAssembliesMenu.Tag;

			lvSubAssembliesMenu.Items.Clear();

			ObjectId oId = ObjectId.Null;
			bool idIsForSA = false;

			string itemName_unused = string.Empty;

			List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems( myListView, ref oId, ref itemName_unused, ref idIsForSA );

			// With no selected ids, the menu stays empty because the items were already cleared
			// above.
			if( myObjectIdList.Count == 0 ) return;

			lvSubAssembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList( myObjectIdList, true ) );

			lvSubAssembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList( myObjectIdList, true ) );
			lvSubAssembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList( myObjectIdList, true ) );

			lvSubAssembliesMenu.Items.Add( new ToolStripSeparator() );
			// Receives the single id filled in by the helper, not the whole id list.
			lvSubAssembliesMenu.Items.Add( addSubassemblyMenuItem_FindSubassembly( oId, idIsForSA ) );

			lvSubAssembliesMenu.Items.Add( new ToolStripSeparator() );
			lvSubAssembliesMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_CopyToClipboard( myListView ) );

			lvSubAssembliesMenu.Items.Add( new ToolStripSeparator() );
			lvSubAssembliesMenu.Items.Add( addGenericMenuItem_Erase( myListView, oId, itemName_unused, idIsForSA ) );

			lvSubAssembliesMenu.Items.Add( new ToolStripSeparator() );
			lvSubAssembliesMenu.Items.Add( addGenericMenuItem_Properties( myListView, oId, itemName_unused, idIsForSA ) );

			// Lets the rebuilt menu open.
			e.Cancel = false;
		}
	}
}
