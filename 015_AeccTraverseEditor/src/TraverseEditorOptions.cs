/*
 * Provides a fixed-size options dialog that edits the editor's persisted user settings: label
 * auto-size, the default angle format, a point-conflict choice and four erase-on flags. On Load,
 * the values in Settings.Default are copied into the controls. OK writes the controls back, saves,
 * closes the dialog and then refreshes the traverse grid passed to the constructor. Cancel closes
 * without writing anything, and Help opens a help topic.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace AeccTraverseEditor
{
    public class TraverseEditorOptions : Form
    {
        private DataGridPage _dataGrid;
        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonOK;
        private GroupBox Labels;
        private GroupBox groupBox1;
        private RadioButton rbDecimal;
        private RadioButton rbDecimalDMS;
        private GroupBox groupBox2;
        private ComboBox comboBox_pointConflict;
        private Label label9;
        private GroupBox groupBox3;
        private CheckBox cbEraseOnClosing;
        private CheckBox cbEraseOnLoading;
        private CheckBox cbEraseOnOpening;
        private CheckBox cbEraseOnCreating;
        private CheckBox checkBox_LabelAutoSize;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// dataGrid may be null; in that case OK only saves the settings.
        /// </summary>
        public TraverseEditorOptions(DataGridPage dataGrid)
        {
            InitializeComponent();
            // The settings are applied at Load, after InitializeComponent, so they override the
            // designer default that checks rbDecimalDMS.
            this.Load += TraverseEditorOptions_Load;
            _dataGrid = dataGrid;
        }

        private void TraverseEditorOptions_Load(object sender, EventArgs e)
        {
            AeccTraverseEditor.Properties.Settings settings = AeccTraverseEditor.Properties.Settings.Default;
            if (settings != null)
            {
                SetUiBySettings(settings);
            }
        }

        private void SetUiBySettings(AeccTraverseEditor.Properties.Settings settings)
        {
            checkBox_LabelAutoSize.Checked = settings.Option_LabelAutoSize;
            // Both radio buttons are set explicitly, so exactly one ends up checked whichever
            // value is stored.
            rbDecimalDMS.Checked = settings.Option_Default_DecimalDMS;
            rbDecimal.Checked = !settings.Option_Default_DecimalDMS;
            // The stored integer is used directly as an index into the two combo items. For
            // example, 0 selects the first item and -1 clears the selection.
            comboBox_pointConflict.SelectedIndex = settings.Option_Point_Conflict;
            cbEraseOnCreating.Checked = settings.Option_EraseOnCreating;
            cbEraseOnOpening.Checked = settings.Option_EraseOnOpening;
            cbEraseOnLoading.Checked = settings.Option_EraseOnLoading;
            cbEraseOnClosing.Checked = settings.Option_EraseOnClosing;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveUiToSetting();

            // The grid is refreshed after Save, so it reads the new values.
            this.Close();

            if (_dataGrid != null)
            {
                _dataGrid.RefreshTraverse();
            }
        }

        private void SaveUiToSetting()
        {
            AeccTraverseEditor.Properties.Settings settings = AeccTraverseEditor.Properties.Settings.Default;
            if (settings == null)
                return;

            settings.Option_LabelAutoSize = checkBox_LabelAutoSize.Checked;
            // Only the DMS button is stored; a false value means rbDecimal was the one selected.
            settings.Option_Default_DecimalDMS = rbDecimalDMS.Checked;
            settings.Option_Point_Conflict = comboBox_pointConflict.SelectedIndex;
            settings.Option_EraseOnCreating = cbEraseOnCreating.Checked;
            settings.Option_EraseOnOpening = cbEraseOnOpening.Checked;
            settings.Option_EraseOnLoading = cbEraseOnLoading.Checked;
            settings.Option_EraseOnClosing = cbEraseOnClosing.Checked;
            // Without Save, the changes would last only for this session.
            settings.Save();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "IDH_AECC_COGO_TRAVERSE_EDITOR_OPTIONS_DLG");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, then applies the localized text, sizes and positions from the
        /// form's resources. The point-conflict combo gets its two items from resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraverseEditorOptions));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.Labels = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbDecimal = new System.Windows.Forms.RadioButton();
            this.rbDecimalDMS = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_pointConflict = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbEraseOnClosing = new System.Windows.Forms.CheckBox();
            this.cbEraseOnLoading = new System.Windows.Forms.CheckBox();
            this.cbEraseOnOpening = new System.Windows.Forms.CheckBox();
            this.cbEraseOnCreating = new System.Windows.Forms.CheckBox();
            this.checkBox_LabelAutoSize = new System.Windows.Forms.CheckBox();
            this.Labels.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // Labels
            // 
            this.Labels.Controls.Add(this.checkBox_LabelAutoSize);
            resources.ApplyResources(this.Labels, "Labels");
            this.Labels.Name = "Labels";
            this.Labels.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbDecimal);
            this.groupBox1.Controls.Add(this.rbDecimalDMS);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbDecimal
            // 
            resources.ApplyResources(this.rbDecimal, "rbDecimal");
            this.rbDecimal.Name = "rbDecimal";
            this.rbDecimal.UseVisualStyleBackColor = true;
            // 
            // rbDecimalDMS
            // 
            resources.ApplyResources(this.rbDecimalDMS, "rbDecimalDMS");
            this.rbDecimalDMS.Checked = true;
            this.rbDecimalDMS.Name = "rbDecimalDMS";
            this.rbDecimalDMS.TabStop = true;
            this.rbDecimalDMS.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_pointConflict);
            this.groupBox2.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBox_pointConflict
            // 
            this.comboBox_pointConflict.FormattingEnabled = true;
            this.comboBox_pointConflict.Items.AddRange(new object[] {
            resources.GetString("comboBox_pointConflict.Items"),
            resources.GetString("comboBox_pointConflict.Items1")});
            resources.ApplyResources(this.comboBox_pointConflict, "comboBox_pointConflict");
            this.comboBox_pointConflict.Name = "comboBox_pointConflict";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbEraseOnClosing);
            this.groupBox3.Controls.Add(this.cbEraseOnLoading);
            this.groupBox3.Controls.Add(this.cbEraseOnOpening);
            this.groupBox3.Controls.Add(this.cbEraseOnCreating);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbEraseOnClosing
            // 
            resources.ApplyResources(this.cbEraseOnClosing, "cbEraseOnClosing");
            this.cbEraseOnClosing.Name = "cbEraseOnClosing";
            this.cbEraseOnClosing.UseVisualStyleBackColor = true;
            // 
            // cbEraseOnLoading
            // 
            resources.ApplyResources(this.cbEraseOnLoading, "cbEraseOnLoading");
            this.cbEraseOnLoading.Name = "cbEraseOnLoading";
            this.cbEraseOnLoading.UseVisualStyleBackColor = true;
            // 
            // cbEraseOnOpening
            // 
            resources.ApplyResources(this.cbEraseOnOpening, "cbEraseOnOpening");
            this.cbEraseOnOpening.Name = "cbEraseOnOpening";
            this.cbEraseOnOpening.UseVisualStyleBackColor = true;
            // 
            // cbEraseOnCreating
            // 
            resources.ApplyResources(this.cbEraseOnCreating, "cbEraseOnCreating");
            this.cbEraseOnCreating.Name = "cbEraseOnCreating";
            this.cbEraseOnCreating.UseVisualStyleBackColor = true;
            // 
            // checkBox_LabelAutoSize
            // 
            resources.ApplyResources(this.checkBox_LabelAutoSize, "checkBox_LabelAutoSize");
            this.checkBox_LabelAutoSize.Name = "checkBox_LabelAutoSize";
            this.checkBox_LabelAutoSize.UseVisualStyleBackColor = true;
            // 
            // TraverseEditorOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Labels);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TraverseEditorOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Labels.ResumeLayout(false);
            this.Labels.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
