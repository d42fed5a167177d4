/*
 * Edits one MaterialMask in a dialog. The constructor copies the mask's match type, pattern,
 * comment, material id and U/V repeat values into the controls. OK checks the pattern and then
 * closes. The FormClosing handler builds a new MaterialMask from the controls only when
 * GotCanceled is false. After the form closes, Mask holds either the mask passed in or the rebuilt
 * one.
 */
using Autodesk.CVE.Data.Civil;
using System;
using System.Windows.Forms;

namespace Autodesk.Civil.CivilView
{
    public partial class MaterialRuleEditorForm : Form
    {
        [System.ComponentModel.DefaultValue(null)]
        public MaterialMask Mask { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool GotCanceled { get; set; }

        public MaterialRuleEditorForm(MaterialMask mask)
        {
            InitializeComponent();
            InitializeLocalization();

            Mask = mask;
            // Only the OK button clears this, so any other way of closing keeps the mask as passed in.
            GotCanceled = true;
            _cbTypes.Items.Add("MATERIAL");
            _cbTypes.Items.Add("SURFACE");
            _cbTypes.Items.Add("LAYER");
            _cbTypes.Items.Add("STYLE");
            _cbTypes.Items.Add("LINK");
            _cbTypes.Items.Add("SUBASSEMBLY");
            // Upper-casing lines the stored type up with the item spellings added above, so a
            // stored "surface" selects SURFACE.
            _cbTypes.Text = mask.MatchType.ToUpperInvariant();
            _tbMask.Text = mask.Mask;
            _tbComment.Text = mask.Comment;
            // NumericUpDown throws if Value falls outside its Minimum..Maximum, so a material id
            // above 65535 or below 0 fails here.
            _nudMaterialId.Value = mask.Properties.MaterialId;
            _nudUTile.Value = (decimal)mask.Properties.UMapRepeat;
            _nudVTile.Value = (decimal)mask.Properties.VMapRepeat;
        }

        private void InitializeLocalization()
        {
            Text = Localizer.Get("UIMaterialRuleEditCaption");

            _btnOK.Text = Localizer.Get("UIMaterialRuleEditButtonOK");
            _btnCancel.Text = Localizer.Get("UIButtonCancel");

            _gbComment.Text = Localizer.Get("UIMaterialRuleEditGroupComment");
            _gbRule.Text = Localizer.Get("UIMaterialRuleEditGroupRule");
            _gbSettings.Text = Localizer.Get("UIMaterialRuleEditGroupSettings");

            _labelMask.Text = Localizer.Get("UIMaterialRuleEditLabelMask");
            _labelMaterialId.Text = Localizer.Get("UIMaterialRuleEditLabelMaterialID");
            _labelRuleType.Text = Localizer.Get("UIMaterialRuleEditLabelRuleType");
            _labelUTile.Text = Localizer.Get("UIMaterialRuleEditLabelUTile");
            _labelVTile.Text = Localizer.Get("UIMaterialRuleEditLabelVTile");
        }

        /// <summary>
        /// Runs for every close path; the rule type is upper-cased again and the decimal spinner
        /// values are converted back to int and double.
        /// </summary>
        private void MaterialRuleEditorFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!GotCanceled)
            {
                Mask = new MaterialMask(_tbMask.Text, _cbTypes.Text.ToUpperInvariant(), 
                    (int)_nudMaterialId.Value, (double)_nudUTile.Value, (double)_nudVTile.Value, _tbComment.Text);
            }
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            GotCanceled = true;
            Close();
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // Returning here leaves the form open with GotCanceled still true, so the user can
            // correct the pattern.
            if (string.IsNullOrEmpty(_tbMask.Text))
            {
                MessageBox.Show(Localizer.Get("MsgRuleMissingMask"), Localizer.Get("UIMaterialRuleEditCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_tbMask.Text.Contains(';'))
            {
                MessageBox.Show(Localizer.Get("MsgRuleContainsInvalidCharacters"), Localizer.Get("UIMaterialRuleEditCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Must be cleared before Close, because Close raises FormClosing, which reads this
            // flag.
            GotCanceled = false;
            Close();
        }
    }
}
