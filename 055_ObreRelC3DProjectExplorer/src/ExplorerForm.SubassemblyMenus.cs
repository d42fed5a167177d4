/*
 * Provides the Find Subassembly menu item and the context menu for the subassembly parameter list.
 * That menu is rebuilt only when exactly one subassembly and one parameter with a Tag are
 * selected. Editing is enabled when the parameter is editable and the cached subassembly's status
 * is not Invalid. String parameters also get three code pickers bound to the subassembly's code
 * set style.
 */
using Autodesk.Civil.DatabaseServices;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using System.Text;
using static ObreRel.C3D.ProjectExplorer.NativeMethods;

namespace ObreRel.C3D.ProjectExplorer
{
	partial class ExplorerForm
	{
		private ToolStripMenuItem addSubassemblyMenuItem_FindSubassembly( ObjectId oId, bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_FindSubassembly" ),
				Tag = oId,
				Enabled = isEnabled,
			};

			// Disabled items are returned without a Click handler.
			if( !isEnabled ) return ret;
			ret.Click += new EventHandler( click_SubassemblyMenuItem_FindSubassembly );

			return ret;
		}

		/// <summary>
		/// Jumps to the base subassemblies tab and selects the row whose name is the handle string
		/// of the id stored in Tag; nothing happens if the id is invalid or the tab does not open.
		/// </summary>
		private void click_SubassemblyMenuItem_FindSubassembly( object sender, EventArgs e )
		{
			ObjectId oId = ( ObjectId )( sender as ToolStripMenuItem ).Tag;

			if( NetApi.IsValidObjectId( oId ) && openTabControlPage( tCtrlExplorerForm, tPageBaseSubassemblies, true ) )
			{
				CvxListViewTools.SelectListViewItemByName( lvBaseSubassemblies, oId.Handle.ToString() );
			}
		}

		/// <summary>
		/// Each guard in this handler returns before the menu items are cleared and rebuilt.
		/// </summary>
		private void lvSubAssemblyParamsMenu_Opening( object sender, CancelEventArgs e )
		{
			ListView myListView = ( ListView )lvSubAssemblyParamsMenu.Tag;
			if( myListView != lvSubAssemblyParams ) return;

			if( lvSubAssemblies.SelectedItems.Count != 1 || lvSubAssemblyParams.SelectedItems.Count != 1 ) return;

			ListViewItem item = lvSubAssemblyParams.SelectedItems[ 0 ];
			if( item.Tag == null ) return;

			CvxSubassemblyParameter thisObjectParameter = ( CvxSubassemblyParameter )item.Tag;
			bool paramIsEditable = thisObjectParameter.IsEditable;

			ObjectId subassemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem( lvSubAssemblies );
			if( !NetApi.IsValidObjectId( subassemblyId ) ) return;
			// The subassembly must appear exactly once in the cached list; the First call below
			// depends on this.
			if( baseSubassemblies_forMainUI.Where( x => x.Id == subassemblyId ).ToList().Count != 1 ) return;

			// Example: an editable parameter on a subassembly with status Invalid ends up
			// disabled, along with the code pickers.
			paramIsEditable &= ( baseSubassemblies_forMainUI.First( x => x.Id == subassemblyId ).Status != SubassemblyStatus.Invalid );

			lvSubAssemblyParamsMenu.Items.Clear();
			lvSubAssemblyParamsMenu.Items.Add( addSubAssemblyParametersMenuItem_Edit( paramIsEditable ) );

			lvSubAssemblyParamsMenu.Items.Add( new ToolStripSeparator() );
			// Only string parameters (they hold the codes) get the code pickers, which draw on the code set style of
			// the owning subassembly.
			if( thisObjectParameter.ParameterType == CvxSubAssemblyParameterType.String )
			{
				ObjectId codeSetStyleId = NetApi.GetCodeSetStyleIdBySubAssemblyId( subassemblyId );

				lvSubAssemblyParamsMenu.Items.Add( addGenericMenuItem_CodeSetStyle( codeSetStyleId, paramIsEditable, Localizer.GetString( "EXUI_Menu_Select_Link_Codes_from_Code_Set_Style" ), CodeSetStyleFormMode.ForLinks ) );
				lvSubAssemblyParamsMenu.Items.Add( addGenericMenuItem_CodeSetStyle( codeSetStyleId, paramIsEditable, Localizer.GetString( "EXUI_Menu_Select_Point_Codes_from_Code_Set_Style" ), CodeSetStyleFormMode.ForPoints ) );
				lvSubAssemblyParamsMenu.Items.Add( addGenericMenuItem_CodeSetStyle( codeSetStyleId, paramIsEditable, Localizer.GetString( "EXUI_Menu_Select_Shape_Codes_from_Code_Set_Style" ), CodeSetStyleFormMode.ForShapes ) );

				lvSubAssemblyParamsMenu.Items.Add( new ToolStripSeparator() );
			}

			lvSubAssemblyParamsMenu.Items.Add( CvxMenuTools.AddGenericMenuItem_CopyToClipboard( myListView ) );

			e.Cancel = false;
		}

		private ToolStripMenuItem addSubAssemblyParametersMenuItem_Edit( bool isEnabled )
		{
			ToolStripMenuItem ret = new ToolStripMenuItem()
			{
				Text = Localizer.GetString( "EXUI_Menu_Edit_Open" ),
				Enabled = isEnabled,
			};

			if( !isEnabled ) return ret;
			ret.Click += new EventHandler( click_SubAssemblyParameterMenuItem_Edit );

			return ret;
		}

		/// <summary>
		/// Edits the selected parameter's value, then processes stale dynamic object sets.
		/// </summary>
		private void click_SubAssemblyParameterMenuItem_Edit( object sender, EventArgs e )
		{
			editSubassemblyParameterValue( CvxBaseObjectType.Assembly );
			processStaleDynamicObjectSetActions();
		}
	}
}
