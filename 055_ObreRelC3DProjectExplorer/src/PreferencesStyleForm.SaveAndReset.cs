/*
 * Handles the preferences form's save, reset and color-picking actions. Saving goes through
 * savePreferencesStyle: a recorded path whose file exists is written directly, otherwise the save
 * dialog opens and its FileOk handler writes to the chosen path. A successful write records
 * initialStyle, the file path and its folder, then refreshes the title.
 */
using ObreRel.C3D.ProjectExplorer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.Properties;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class PreferencesStyleForm : Form
{
	/// <summary>
	/// On OK, paints the button with the picked color and returns it. On cancel, returns colorIn
	/// and leaves the button unchanged.
	/// </summary>
	private static Color openColorDialog(Color colorIn, Button btn)
	{
		ColorDialog colorDialog = new ColorDialog
		{
			Color = colorIn
		};
		if (colorDialog.ShowDialog() == DialogResult.OK)
		{
			btn.BackColor = colorDialog.Color;
			return colorDialog.Color;
		}
		return colorIn;
	}

	private void tabControlOptions_SelectedIndexChanged(object sender, EventArgs e)
	{
		PreferencesStyle.UiDefaultTabName = tCtrlPreferences.SelectedTab.Name;
	}

	private void btnNewPreferencesFile_Click(object sender, EventArgs e)
	{
		PreferencesStyle.ResetPreferencesStyle();
		setPreferencesStyleToForm();
		// With the path cleared, the next save goes through the Save As dialog.
		preferencesStyleFile = string.Empty;
		setPreferencesFormTitle();
	}

	private void btnReset_Click(object sender, EventArgs e)
	{
		PreferencesStyle.ResetPreferencesStyle();
		setPreferencesStyleToForm();
	}

	private void btnHelp_Click(object sender, EventArgs e)
	{
		CvxListViewTools.OpenHelp(this, "IDH_AECC_PROJECT_EXPLORER_PREFERENCES_DLG");
	}

	private void savePreferencesStyleAs()
	{
		if (!string.IsNullOrEmpty(preferencesStyleFile))
		{
			saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(preferencesStyleFile) + ".xmpp";
		}
		else
		{
			saveFileDialog1.FileName = Localizer.GetString("UIStyle_DefaultFileName_PreferencesStyle") + ".xmpp";
		}
		// The result is ignored because writing happens in saveFileDialog1_FileOk.
		saveFileDialog1.ShowDialog();
	}

	private void savePreferencesStyle()
	{
		// A recorded path whose file no longer exists falls back to the Save As dialog.
		if (File.Exists(preferencesStyleFile) && !string.IsNullOrEmpty(preferencesStyleFile))
		{
			savePreferencesStyle(preferencesStyleFile);
		}
		else
		{
			savePreferencesStyleAs();
		}
	}

	private void savePreferencesStyle(string strFilePath)
	{
		// Nothing is written when reading the form values fails.
		if (getPreferencesStyleFromForm())
		{
			if (PreferencesStyle.WritePreferencesToFile(strFilePath))
			{
				initialStyle = PreferencesStyle.Clone();
				preferencesStyleFile = strFilePath;
				// The folder is kept with a trailing backslash.
				savedPreferencesStylePath = Path.GetDirectoryName(strFilePath) + "\\";
				setPreferencesFormTitle();
			}
			else
			{
				MessageBox.Show(Localizer.GetString("ERR_FileSaveError"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}

	private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
	{
		string text = saveFileDialog1.FileName;
		// e.Cancel is never set, so the dialog closes even when the write fails.
		savePreferencesStyle(text);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
