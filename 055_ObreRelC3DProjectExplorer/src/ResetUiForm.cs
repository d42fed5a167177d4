/*
 * Shows a dialog with two checkboxes, one for resetting the layout and one for resetting
 * preferences, and keeps OK disabled until at least one is ticked. On load it localizes all
 * captions, clears both boxes and recomputes the OK state. Each checkbox change recomputes that
 * state again.
 */
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ResetUiForm : Form
{
  internal ResetUiForm() { InitializeComponent(); }

  /// <summary>
  ///   Localizes UI components in the form.
  /// </summary>
  private void LocalizeUI()
  {
    Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_ResetUI"));

    gbLayout.Text = Localizer.GetString("REUI_User_Interface_Layout");
    cbLayoutStyle.Text = Localizer.GetString("REUI_Reset_Layout");
    lbDescriptionLayout.Text = Localizer.GetString("REUI_Reset_message_A");

    gbPreferences.Text = Localizer.GetString("REUI_User_Interface_Preferences");
    cbPreferencesStyle.Text = Localizer.GetString("REUI_Reset_Preferences");
    lbDescriptionPreferences.Text = Localizer.GetString("REUI_Reset_message_B");

    btnOk.Text = Localizer.GetString("OUI_OK");
    btnCancel.Text = Localizer.GetString("OUI_Cancel");
  }

  /// <summary>
  /// Left empty because the OK button's DialogResult already closes the dialog.
  /// </summary>
  private void btnOk_Click(object sender, System.EventArgs e) { }

  private void ResetUiForm_Load(object sender, System.EventArgs e)
  {
    LocalizeUI();
    // Clearing an unchecked box raises no CheckedChanged, so the explicit UpdateUiSelections call
    // below is what guarantees OK starts disabled.
    cbLayoutStyle.Checked = false;
    cbPreferencesStyle.Checked = false;
    UpdateUiSelections();
  }

  private void cbPreferencesStyle_CheckedChanged(object sender, System.EventArgs e) { UpdateUiSelections(); }

  private void cbLayoutStyle_CheckedChanged(object sender, System.EventArgs e) { UpdateUiSelections(); }

  private void UpdateUiSelections()
  {
    // Ticking either box, for example preferences alone, enables OK.
    if (!cbLayoutStyle.Checked && !cbPreferencesStyle.Checked)
    {
      btnOk.Enabled = false;
      return;
    }

    btnOk.Enabled = true;
  }
}
