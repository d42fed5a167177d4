/*
 * Handles mouse and button events for the layout style dialog. Right-clicks on the column lists
 * open a context menu for that list, a helper checks or clears every item in a list, and OK reads
 * the form into layoutStyle and compares it with initialStyle to decide whether to offer a save.
 * The save prompt runs only when promptToSaveStyle is set.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class LayoutStyleForm : Form
	{
		/// <summary>
		/// The menu opens only when the right-click lands inside the focused item's bounds, so a
		/// click on empty list space shows nothing; each handler below follows this pattern with
		/// its own list and menu.
		/// </summary>
		private void lvNetworkColumnOrder_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvNetworkColumnOrder.FocusedItem.Bounds.Contains(e.Location))
				{
					myPipeNetworksMenu.Show(Cursor.Position);
				}
			}
		}

		private void lvPressureColumnOrder_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvPressureColumnOrder.FocusedItem.Bounds.Contains(e.Location))
				{
					myPressureNetworksMenu.Show(Cursor.Position);
				}
			}
		}

		private void lvSampleLineGroupColumnOrder_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvSampleLineGroupColumnOrder.FocusedItem.Bounds.Contains(e.Location))
				{
					mySampleLineGroupMenu.Show(Cursor.Position);
				}
			}
		}

		private void lvPropSetDefsColumnOrder_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvPropSetDefColumnOrder.FocusedItem.Bounds.Contains(e.Location))
				{
					myPropSetDefMenu.Show(Cursor.Position);
				}
			}
		}

		private void lvAssemblyColumnOrder_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvAssemblyColumnOrder.FocusedItem.Bounds.Contains(e.Location))
				{
					myAssembliesMenu.Show(Cursor.Position);
				}
			}
		}

		private void lvBaseSubassemblyColumnOrder_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvBaseSubassemblyColumnOrder.FocusedItem.Bounds.Contains(e.Location))
				{
					baseSubassembliesMenu.Show(Cursor.Position);
				}
			}
		}

		private void lvBlockTableColumnChooser_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (lvBlockTableColumnChooser.FocusedItem.Bounds.Contains(e.Location))
				{
					myBlockTableMenu.Show(Cursor.Position);
				}
			}
		}

		/// <summary>
		/// Sets every item to the same checked state, then returns focus to the list.
		/// </summary>
		private static void checkOrUncheckAllListViewItems(ListView lv, bool myCheckedValue)
		{
			foreach (ListViewItem c in lv.Items)
			{
				c.Checked = myCheckedValue;
			}
			lv.Focus();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			getLayoutStyleFromForm();

			//
			// See if it's time to prompt the user to save their layout style
			//
			bool layoutStyleChanged = !layoutStyle.Equals(initialStyle);

			// A save is offered when the style changed, its file is missing, or no file name is
			// set; for example, an unchanged style whose named file no longer exists still
			// prompts.
			if (promptToSaveStyle)
			{
				if (layoutStyleChanged || !File.Exists(layoutStyleFile) || string.IsNullOrEmpty(layoutStyleFile))
				{
					//
					// If a layout style wasn't opened (purely defaults), then prompt to save a new layout
					//
					if (!string.IsNullOrEmpty(layoutStyleFile))
					{
						DialogResult saveChanges = MessageBox.Show(Localizer.GetString("WARN_QuerySaveLayoutStyle"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

						if (saveChanges == DialogResult.Cancel)
						{
							// Setting DialogResult to None keeps the form open after OK, so the
							// user stays in the dialog; answering No closes without saving.
							DialogResult = DialogResult.None;
							return;
						}
						else if (saveChanges == DialogResult.Yes)
						{
							saveLayoutStyle();
						}
					}
					else
					{
						// With no file name there is nothing to overwrite, so the save-as path
						// runs directly without the Yes/No/Cancel question.
						saveLayoutStyleAs();
					}
				}
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			CvxListViewTools.OpenHelp(this, "IDH_AECC_PROJECT_EXPLORER_LAYOUT_OPTIONS_DLG");
		}
	}
}
