/*
 * Runs a dialog where the user picks a surface, a site, a reach alignment on that site, a
 * sample-line group and optional left and right river banks, and then writes them to a .geo file
 * through C3DFuncs.ExportHECRASInfo. InitializeComponent builds the controls by assigning them to
 * properties whose setters attach the event handlers. Selection changes cascade: the site fills
 * the alignments, the alignment fills the sample-line groups, and that enables Export and clears
 * the banks. The bank state lives in the shared C3DFuncs.IsUsingBanks flag and in CoreStuff
 * selection sets 0 (left) and 1 (right). The pick buttons, bank boxes and Export hide the dialog
 * while the user works in the drawing or in the file dialog, then show it again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AeccHydroFeaturesLib;
using Microsoft.VisualBasic;

namespace AeccHydroFeatures
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class AlignToHECRAS : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // component container throws; the container is only disposed on the explicit path
            // (disposing true).
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AlignToHECRAS));
            this.GroupBox1 = new GroupBox();
            this.BNPickReach = new Button();
            this.ReachAlignCB = new ComboBox();
            this.Label3 = new Label();
            this.BNPickSurface = new Button();
            this.SiteCB = new ComboBox();
            this.Label2 = new Label();
            this.SurfaceCB = new ComboBox();
            this.Label1 = new Label();
            this.GroupBox2 = new GroupBox();
            this.GroupBox3 = new GroupBox();
            this.TB_RightBank = new CheckBox();
            this.TB_LeftBank = new CheckBox();
            this.CHKBanks = new CheckBox();
            this.EBRiverName = new TextBox();
            this.Label5 = new Label();
            this.SectGrpCB = new ComboBox();
            this.Label4 = new Label();
            this.BNHelp = new Button();
            this.Button_OK = new Button();
            this.Export = new Button();
            this.TableLayoutPanel1 = new TableLayoutPanel();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.GroupBox1.Controls.Add(this.BNPickReach);
            this.GroupBox1.Controls.Add(this.ReachAlignCB);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.BNPickSurface);
            this.GroupBox1.Controls.Add(this.SiteCB);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.SurfaceCB);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Location = new Point(3, 3);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(220, 194);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Select Surface and Alignment";
            // 
            // BNPickReach
            // 
            this.BNPickReach.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BNPickReach.Image = (Image)resources.GetObject("BNPickReach.Image");
            this.BNPickReach.Location = new Point(192, 123);
            this.BNPickReach.Name = "BNPickReach";
            this.BNPickReach.Size = new Size(24, 24);
            this.BNPickReach.TabIndex = 7;
            this.BNPickReach.UseVisualStyleBackColor = true;
            // 
            // ReachAlignCB
            // 
            this.ReachAlignCB.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.ReachAlignCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReachAlignCB.FormattingEnabled = true;
            this.ReachAlignCB.Location = new Point(7, 125);
            this.ReachAlignCB.Name = "ReachAlignCB";
            this.ReachAlignCB.Size = new Size(180, 21);
            this.ReachAlignCB.TabIndex = 6;
            // 
            // Label3
            // 
            this.Label3.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.Label3.Location = new Point(7, 109);
            this.Label3.Margin = new Padding(0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(174, 13);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Reach alignment:";
            // 
            // BNPickSurface
            // 
            this.BNPickSurface.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BNPickSurface.Image = (Image)resources.GetObject("BNPickSurface.Image");
            this.BNPickSurface.Location = new Point(192, 35);
            this.BNPickSurface.Name = "BNPickSurface";
            this.BNPickSurface.Size = new Size(24, 24);
            this.BNPickSurface.TabIndex = 4;
            this.BNPickSurface.UseVisualStyleBackColor = true;
            // 
            // SiteCB
            // 
            this.SiteCB.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.SiteCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SiteCB.FormattingEnabled = true;
            this.SiteCB.Location = new Point(7, 81);
            this.SiteCB.Name = "SiteCB";
            this.SiteCB.Size = new Size(180, 21);
            this.SiteCB.TabIndex = 3;
            // 
            // Label2
            // 
            this.Label2.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.Label2.Location = new Point(7, 65);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(174, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Site:";
            // 
            // SurfaceCB
            // 
            this.SurfaceCB.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.SurfaceCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SurfaceCB.FormattingEnabled = true;
            this.SurfaceCB.Location = new Point(7, 37);
            this.SurfaceCB.Name = "SurfaceCB";
            this.SurfaceCB.Size = new Size(180, 21);
            this.SurfaceCB.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.Label1.Location = new Point(7, 20);
            this.Label1.Margin = new Padding(0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(174, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Surface:";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.GroupBox2.Controls.Add(this.GroupBox3);
            this.GroupBox2.Controls.Add(this.EBRiverName);
            this.GroupBox2.Controls.Add(this.Label5);
            this.GroupBox2.Controls.Add(this.SectGrpCB);
            this.GroupBox2.Controls.Add(this.Label4);
            this.GroupBox2.Location = new Point(229, 3);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(221, 194);
            this.GroupBox2.TabIndex = 1;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Select Sections to Export";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.GroupBox3.Controls.Add(this.TB_RightBank);
            this.GroupBox3.Controls.Add(this.TB_LeftBank);
            this.GroupBox3.Controls.Add(this.CHKBanks);
            this.GroupBox3.Location = new Point(7, 108);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new Size(209, 76);
            this.GroupBox3.TabIndex = 4;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "River Banks";
            // 
            // TB_RightBank
            // 
            this.TB_RightBank.AutoSize = true;
            this.TB_RightBank.Location = new Point(103, 48);
            this.TB_RightBank.Name = "TB_RightBank";
            this.TB_RightBank.Size = new Size(51, 17);
            this.TB_RightBank.TabIndex = 4;
            this.TB_RightBank.Text = "Right";
            this.TB_RightBank.UseVisualStyleBackColor = true;
            // 
            // TB_LeftBank
            // 
            this.TB_LeftBank.AutoSize = true;
            this.TB_LeftBank.Location = new Point(7, 48);
            this.TB_LeftBank.Name = "TB_LeftBank";
            this.TB_LeftBank.Size = new Size(44, 17);
            this.TB_LeftBank.TabIndex = 3;
            this.TB_LeftBank.Text = "Left";
            this.TB_LeftBank.UseVisualStyleBackColor = true;
            // 
            // CHKBanks
            // 
            this.CHKBanks.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.CHKBanks.Location = new Point(7, 23);
            this.CHKBanks.Name = "CHKBanks";
            this.CHKBanks.Size = new Size(185, 18);
            this.CHKBanks.TabIndex = 0;
            this.CHKBanks.Text = "Check this to use river banks";
            this.CHKBanks.UseVisualStyleBackColor = true;
            // 
            // EBRiverName
            // 
            this.EBRiverName.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.EBRiverName.Location = new Point(7, 81);
            this.EBRiverName.Name = "EBRiverName";
            this.EBRiverName.Size = new Size(209, 20);
            this.EBRiverName.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.Label5.Location = new Point(7, 65);
            this.Label5.Margin = new Padding(0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(175, 13);
            this.Label5.TabIndex = 2;
            this.Label5.Text = "River name:";
            // 
            // SectGrpCB
            // 
            this.SectGrpCB.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.SectGrpCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SectGrpCB.FormattingEnabled = true;
            this.SectGrpCB.Location = new Point(7, 37);
            this.SectGrpCB.Name = "SectGrpCB";
            this.SectGrpCB.Size = new Size(209, 21);
            this.SectGrpCB.TabIndex = 1;
            // 
            // Label4
            // 
            this.Label4.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.Label4.Location = new Point(7, 20);
            this.Label4.Margin = new Padding(0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(175, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Sample line groups:";
            // 
            // BNHelp
            // 
            this.BNHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BNHelp.Location = new Point(387, 212);
            this.BNHelp.Name = "BNHelp";
            this.BNHelp.Size = new Size(75, 22);
            this.BNHelp.TabIndex = 2;
            this.BNHelp.Text = "Help";
            this.BNHelp.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_OK.DialogResult = DialogResult.Cancel;
            this.Button_OK.Location = new Point(306, 212);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new Size(75, 22);
            this.Button_OK.TabIndex = 3;
            this.Button_OK.Text = "OK";
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Export
            // 
            this.Export.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Export.Location = new Point(225, 212);
            this.Export.Name = "Export";
            this.Export.Size = new Size(75, 22);
            this.Export.TabIndex = 4;
            this.Export.Text = "Export";
            this.Export.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.Controls.Add(this.GroupBox2, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.GroupBox1, 0, 0);
            this.TableLayoutPanel1.Location = new Point(12, 6);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 200f));
            this.TableLayoutPanel1.Size = new Size(453, 200);
            this.TableLayoutPanel1.TabIndex = 5;
            // 
            // AlignToHECRAS
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Button_OK;
            this.ClientSize = new Size(474, 239);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.Export);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.BNHelp);
            this.KeyPreview = true;
            this.MinimumSize = new Size(482, 273);
            this.Name = "AlignToHECRAS";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export to HEC RAS";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal virtual GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }

        internal virtual Label Label1
        {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        /// <summary>
        /// Each handler is removed from the old control before the new one is stored and hooked.
        /// Reassigning the property therefore never leaves a handler on a replaced control and
        /// never attaches one twice. Synchronized makes the setter lock on the form instance.
        /// </summary>
        internal virtual ComboBox SurfaceCB
        {
            get { return _SurfaceCB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = SurfaceCB_SelectedIndexChanged;
                EventHandler value2 = SurfaceCB_DropDown;
                var comboBox = _SurfaceCB;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= value1;
                    comboBox.DropDown -= value2;
                }

                _SurfaceCB = value;
                comboBox = _SurfaceCB;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged += value1;
                    comboBox.DropDown += value2;
                }
            }
        }

        /// <summary>
        /// Wires DropDown and SelectedIndexChanged with the same remove-then-add pattern as
        /// SurfaceCB.
        /// </summary>
        internal virtual ComboBox SiteCB
        {
            get { return _SiteCB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = SiteCB_DropDown;
                EventHandler value2 = SiteCB_SelectedIndexChanged;
                var comboBox = _SiteCB;
                if (comboBox != null)
                {
                    comboBox.DropDown -= value1;
                    comboBox.SelectedIndexChanged -= value2;
                }

                _SiteCB = value;
                comboBox = _SiteCB;
                if (comboBox != null)
                {
                    comboBox.DropDown += value1;
                    comboBox.SelectedIndexChanged += value2;
                }
            }
        }

        internal virtual Label Label2
        {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        /// <summary>
        /// Its SelectedIndexChanged handler reloads the sample-line groups, so any change of the
        /// selected index here refreshes the right-hand group box.
        /// </summary>
        internal virtual ComboBox ReachAlignCB
        {
            get { return _ReachAlignCB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = ReachAlignCB_SelectedIndexChanged;
                var comboBox = _ReachAlignCB;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= value1;
                }

                _ReachAlignCB = value;
                comboBox = _ReachAlignCB;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged += value1;
                }
            }
        }

        internal virtual Label Label3
        {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        /// <summary>
        /// Its Click handler lets the user pick a surface in the drawing instead of from the list.
        /// </summary>
        internal virtual Button BNPickSurface
        {
            get { return _BNPickSurface; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = BNPickSurface_Click;
                var button = _BNPickSurface;
                if (button != null)
                {
                    button.Click -= value1;
                }

                _BNPickSurface = value;
                button = _BNPickSurface;
                if (button != null)
                {
                    button.Click += value1;
                }
            }
        }

        /// <summary>
        /// Its Click handler lets the user pick an alignment in the drawing, which also selects
        /// that alignment's site.
        /// </summary>
        internal virtual Button BNPickReach
        {
            get { return _BNPickReach; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = BNPickReach_Click;
                var button = _BNPickReach;
                if (button != null)
                {
                    button.Click -= value1;
                }

                _BNPickReach = value;
                button = _BNPickReach;
                if (button != null)
                {
                    button.Click += value1;
                }
            }
        }

        internal virtual GroupBox GroupBox2
        {
            get { return _GroupBox2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox2 = value; }
        }

        /// <summary>
        /// The attached handler has an empty body, so changing the group alone does not enable
        /// Export or clear banks.
        /// </summary>
        internal virtual ComboBox SectGrpCB
        {
            get { return _SectGrpCB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = SectGrpCB_SelectedIndexChanged;
                var comboBox = _SectGrpCB;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= value1;
                }

                _SectGrpCB = value;
                comboBox = _SectGrpCB;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged += value1;
                }
            }
        }

        internal virtual Label Label4
        {
            get { return _Label4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }

        internal virtual GroupBox GroupBox3
        {
            get { return _GroupBox3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox3 = value; }
        }

        internal virtual TextBox EBRiverName
        {
            get { return _EBRiverName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _EBRiverName = value; }
        }

        internal virtual Label Label5
        {
            get { return _Label5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }

        /// <summary>
        /// Its handler copies the checked state into C3DFuncs.IsUsingBanks and enables or disables
        /// the two bank boxes.
        /// </summary>
        internal virtual CheckBox CHKBanks
        {
            get { return _CHKBanks; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = CHKBanks_CheckedChanged;
                var checkBox = _CHKBanks;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged -= value1;
                }

                _CHKBanks = value;
                checkBox = _CHKBanks;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged += value1;
                }
            }
        }

        /// <summary>
        /// Opens the same help topic that F1 opens from the form's KeyDown handler.
        /// </summary>
        internal virtual Button BNHelp
        {
            get { return _BNHelp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = BNHelp_Click;
                var button = _BNHelp;
                if (button != null)
                {
                    button.Click -= value1;
                }

                _BNHelp = value;
                button = _BNHelp;
                if (button != null)
                {
                    button.Click += value1;
                }
            }
        }

        /// <summary>
        /// InitializeComponent gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Esc also triggers it; its Click handler closes the form.
        /// </summary>
        internal virtual Button Button_OK
        {
            get { return _Button_OK; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = Button_OK_Click;
                var button = _Button_OK;
                if (button != null)
                {
                    button.Click -= value1;
                }

                _Button_OK = value;
                button = _Button_OK;
                if (button != null)
                {
                    button.Click += value1;
                }
            }
        }

        /// <summary>
        /// Export starts disabled in the handlers until a sample-line group list has loaded; its
        /// Click handler performs the file export.
        /// </summary>
        internal virtual Button Export
        {
            get { return _Export; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = Export_Click;
                var button = _Export;
                if (button != null)
                {
                    button.Click -= value1;
                }

                _Export = value;
                button = _Export;
                if (button != null)
                {
                    button.Click += value1;
                }
            }
        }

        /// <summary>
        /// Checking this box starts an interactive bank pick for selection set 0; unchecking it
        /// clears that set.
        /// </summary>
        internal virtual CheckBox TB_LeftBank
        {
            get { return _TB_LeftBank; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = TB_LeftBank_CheckedChanged;
                var checkBox = _TB_LeftBank;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged -= value1;
                }

                _TB_LeftBank = value;
                checkBox = _TB_LeftBank;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged += value1;
                }
            }
        }

        /// <summary>
        /// Same as the left bank box, but works on selection set 1.
        /// </summary>
        internal virtual CheckBox TB_RightBank
        {
            get { return _TB_RightBank; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = TB_RightBank_CheckedChanged;
                var checkBox = _TB_RightBank;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged -= value1;
                }

                _TB_RightBank = value;
                checkBox = _TB_RightBank;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged += value1;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get { return _TableLayoutPanel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel1 = value; }
        }

        #region Control Variable Definitions

        #region Control Variable Declarations

        /// <summary>
        /// These backing fields are reached through the properties above, so the event hookups
        /// happen whenever a control is assigned.
        /// </summary>
        private GroupBox _GroupBox1;
        private Label _Label1;
        private ComboBox _SurfaceCB;
        private ComboBox _SiteCB;
        private Label _Label2;
        private ComboBox _ReachAlignCB;
        private Label _Label3;
        private Button _BNPickSurface;
        private Button _BNPickReach;
        private GroupBox _GroupBox2;
        private ComboBox _SectGrpCB;
        private Label _Label4;
        private GroupBox _GroupBox3;
        private TextBox _EBRiverName;
        private Label _Label5;
        private CheckBox _CHKBanks;
        private Button _BNHelp;
        private Button _Button_OK;
        private Button _Export;
        private CheckBox _TB_LeftBank;
        private CheckBox _TB_RightBank;
        private TableLayoutPanel _TableLayoutPanel1;

        #endregion

        #endregion Control Variable Definitions

        #region Constants
        //Constant definitions for ShellExecute API
        private const int SW_SHOW = 5;

        private const int SW_SHOWDEFAULT = 10;

        private const int SW_SHOWMAXIMIZED = 3;

        private const int SW_SHOWMINIMIZED = 2;

        private const int SW_SHOWMINNOACTIVE = 7;

        private const int SW_SHOWNA = 8;

        private const int SW_SHOWNOACTIVATE = 4;

        private const int SW_SHOWNORMAL = 1;
        #endregion

        /// <summary>
        /// j receives the index found by the last list search in the pick handlers. It is reset to
        /// 0 before each search, so a name that is not in the list selects the first item.
        /// </summary>
        private int j;
        private int k;

        #region API
        //ShellExecute API constants and declarations
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern long ShellExecute(long hwnd, [MarshalAs(UnmanagedType.VBByRefStr)]
        ref string lpOperation, [MarshalAs(UnmanagedType.VBByRefStr)]
        ref string lpFile, [MarshalAs(UnmanagedType.VBByRefStr)]
        ref string lpParameters, [MarshalAs(UnmanagedType.VBByRefStr)]
        ref string lpDirectory, long ShowCmd);

        #endregion

        /// <summary>
        /// Load and KeyDown are hooked before InitializeComponent. Because InitializeComponent sets
        /// KeyPreview, the form sees F1 even when a child control has focus.
        /// </summary>
        public AlignToHECRAS()
        {
            base.Load += AlignToHECRAS_Load;
            base.KeyDown += AlignToHECRAS_KeyDown;
            j = 0;
            k = 0;
            InitializeComponent();
        }

        private void AlignToHECRAS_Load(object sender, EventArgs e)
        {
            // Selecting index 0 raises SurfaceCB_SelectedIndexChanged. No group is loaded yet, so
            // that handler only disables Export.
            var surfaceArray = C3DFuncs.LoadC3DObjectList(C3DFuncs.eC3DObjectType.C3DTypeSurface);
            if (surfaceArray.Length > 0)
            {
                SurfaceCB.Items.AddRange(surfaceArray);
                SurfaceCB.SelectedIndex = 0;
            }

            // Setting SelectedIndex 0 raises SiteCB_SelectedIndexChanged, which fills the
            // alignments for that site. That in turn loads the sample-line groups and clears the
            // banks.
            SiteCB.Items.Clear();
            var siteArray = C3DFuncs.LoadC3DObjectList(C3DFuncs.eC3DObjectType.C3DTypeSite);
            if (siteArray.Length > 0)
            {
                SiteCB.Items.AddRange(siteArray);
                SiteCB.SelectedIndex = 0;
            }

            // Make sure that the None site is loaded
            string sNoneSite = C3DFuncs.GetNoneName();
            // The None entry is appended only if it is missing, so it sits at the end of the list
            // unless the loader already returned it. If no sites loaded, it is added but left
            // unselected.
            if (!SiteCB.Items.Contains(sNoneSite))
            {
                SiteCB.Items.Add(sNoneSite);
            }

            // If the site chosen is none then we need to load the project alignments
            if (string.Compare(SiteCB.Text, sNoneSite, true) == 0)
            {
                ReachAlignCB.Items.Clear();
                var alignArray = C3DFuncs.LoadC3DObjectList(C3DFuncs.eC3DObjectType.C3DTypeAlignment);
                if (alignArray.Length > 0)
                {
                    ReachAlignCB.Items.AddRange(alignArray);
                    ReachAlignCB.SelectedIndex = 0;
                }
            }

            // Every time the dialog loads, banks start switched off and both bank boxes are
            // disabled, whatever the shared flag held before.
            C3DFuncs.IsUsingBanks = false;
            TB_LeftBank.Enabled = C3DFuncs.IsUsingBanks;
            TB_RightBank.Enabled = C3DFuncs.IsUsingBanks;
        }

        /// <summary>
        /// Only closes the dialog; no values are saved, because Export writes the file on its own.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BNHelp_Click(object sender, EventArgs e)
        {
            AeccC3DCOM.OpenHelp("IDH_AECC_EXTENSION_HEC_RAS_EXPORT_ALIGNMENT");
        }

        /// <summary>
        /// Only F1 is handled; all other keys pass through unchanged.
        /// </summary>
        private void AlignToHECRAS_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    {
                        AeccC3DCOM.OpenHelp("IDH_AECC_EXTENSION_HEC_RAS_EXPORT_ALIGNMENT");
                        break;
                    }
            }
        }

        private void UserForm_QueryClose(int Cancel, int CloseMode)
        {
            AeccC3DCOM.OpenHelp("IDH_AECC_EXTENSION_HEC_RAS_EXPORT_ALIGNMENT");
        }

        /// <summary>
        /// The dialog is hidden while the save dialog is open and shown again at the end, whether
        /// or not a file was chosen.
        /// </summary>
        private void Export_Click(object sender, EventArgs e)
        {
            // Open a Save dialog box
            Hide();
            // Init the HEC-RAS data name
            string csHECRASMDL = "";
            // Build the HEC RAS directory
            string HECRASDir = CoreStuff.GetDwgPath();
            // A path of three characters or fewer, such as an empty string or a bare drive root
            // like "C:\", gets no HECRAS subfolder. Otherwise the subfolder is created next to the
            // drawing; CreateDirectory does nothing if it already exists.
            if (HECRASDir.Length > 3)
            {
                HECRASDir += @"\HECRAS\";
                System.IO.Directory.CreateDirectory(HECRASDir);
            }

            string csHECRASFilters = My.Resources.Resources.AeccHF_GeoFileFilters;
            string csSaveTitle = My.Resources.Resources.AeccHF_ExportDataToGeoFile;
            string sTemp = AeccShowCommonDialogs.ShowFileDlg(this, false, csHECRASFilters, HECRASDir, csSaveTitle);
            // A returned name of three characters or fewer, including the empty string returned on
            // cancel, skips the export entirely.
            if (sTemp.Length > 3)
            {
                // The name goes through Utility.FRS with ".geo" and an empty string, and then
                // ".geo" is appended to the result.
                sTemp = Utility.FRS(sTemp, ".geo", "");
                csHECRASMDL = sTemp + ".geo";
                // Finally, do the HECRAS export
                if (csHECRASMDL.Length > 3)
                {
                    // Export HEC RAS information
                    string csAlignName = ReachAlignCB.Text;
                    // All export inputs are read as the displayed texts of the controls at click
                    // time, so an empty combo passes an empty name. The bank choice reaches the
                    // export only through the shared IsUsingBanks flag and selection sets.
                    string csReachName = EBRiverName.Text;
                    string csSite = SiteCB.Text;
                    string csSampleLinesGroup = SectGrpCB.Text;
                    string csSurface = SurfaceCB.Text;
                    C3DFuncs.ExportHECRASInfo(csHECRASMDL, csReachName, csSurface, csAlignName, csSite, csSampleLinesGroup);
                }
            }

            Show();
        }

        /// <summary>
        /// Unchecking only disables the bank boxes. Their checked state and their selection sets
        /// stay as they are.
        /// </summary>
        private void CHKBanks_CheckedChanged(object sender, EventArgs e)
        {
            C3DFuncs.IsUsingBanks = CHKBanks.Checked;
            TB_LeftBank.Enabled = C3DFuncs.IsUsingBanks;
            TB_RightBank.Enabled = C3DFuncs.IsUsingBanks;
        }

        private void TB_LeftBank_CheckedChanged(object sender, EventArgs e)
        {
            // Index 0 is the left bank's selection set.
            BankSelector(0, TB_LeftBank);
        }

        private void TB_RightBank_CheckedChanged(object sender, EventArgs e)
        {
            // Index 1 is the right bank's selection set.
            BankSelector(1, TB_RightBank);
        }

        /// <summary>
        /// When checked, this hides the dialog and asks for a single polyline or alignment stored
        /// under Index. On success the box stays checked, and assigning true raises no event
        /// because the value is unchanged. On failure, unchecking raises CheckedChanged again,
        /// which re-enters this method with the box clear and clears the selection set for that
        /// index. Any text returned in bankName is then shown as a warning.
        /// </summary>
        public void BankSelector(int Index, CheckBox TgBtn)
        {
            if (TgBtn.Checked)
            {
                {
                    Hide();
                    string bankName = "";
                    string sNoPlineSelected = My.Resources.Resources.AeccHF_SelectSinglePlineOrAlignment;
                    if (CoreStuff.SelectSinglePolylineOrAlignment(sNoPlineSelected, Index, ref bankName))
                    {
                        TgBtn.Checked = true;
                    }
                    else
                    {
                        TgBtn.Checked = false;
                        if (bankName.Length > 0)
                            Interaction.MsgBox(bankName, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
                    }

                    Show();
                    return;
                }
            }

            // Need to clear the selection set that was created for River Bank index
            CoreStuff.ClearSelectionSet(Index);
        }

        /// <summary>
        /// Unchecking a box that was checked raises its CheckedChanged handler. That clears the
        /// same selection set a second time, which is harmless.
        /// </summary>
        private void ClearBanks()
        {
            // Clear any existing selection set
            CoreStuff.ClearSelectionSet(0);
            CoreStuff.ClearSelectionSet(1);
            TB_LeftBank.Checked = false;
            TB_RightBank.Checked = false;
        }

        private void SectGrpCB_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a successful drawing pick, the list is searched from the end with a
        /// case-insensitive compare. For example, with items "A", "B", "C" and a picked "b", j
        /// becomes 1. If the name is not found, j stays 0 and the first surface is selected.
        /// </summary>
        private void BNPickSurface_Click(object sender, EventArgs e)
        {
            Hide();
            string sSurfaceName = "";
            string sTemp = My.Resources.Resources.AeccHF_SelectSingleSurface;
            string sMsg = "";
            if (C3DFuncs.SelectSurface(sTemp, ref sSurfaceName, ref sMsg))
            {
                int i = SurfaceCB.Items.Count;
                j = 0;
                for (int iIndex = i - 1; iIndex >= 0; iIndex--)
                {
                    if (string.Compare(SurfaceCB.GetItemText(SurfaceCB.Items[iIndex]), sSurfaceName, true) == 0)
                    {
                        j = iIndex;
                        break;
                    }
                }

                SurfaceCB.SelectedIndex = j;
                // The handler is called directly because setting SelectedIndex raises no event
                // when the index is already j. Without this call the dependent lists would not
                // refresh in that case.
                SurfaceCB_SelectedIndexChanged(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else if (sMsg.Length > 0)
            {
                Interaction.MsgBox(sMsg, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
            }

            Show();
        }

        /// <summary>
        /// Export is enabled only when a sample-line group is shown. In that case the reach handler
        /// reloads the groups, which re-checks the surface and clears the banks.
        /// </summary>
        private void SurfaceCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool blEnable = SectGrpCB.Text.Length > 0;
            Export.Enabled = blEnable;
            if (blEnable)
            {
                ReachAlignCB_SelectedIndexChanged(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// The surface list is reloaded every time it opens, and the selection resets to the first
        /// surface. With no surfaces, a message is shown and the whole dialog closes.
        /// </summary>
        private void SurfaceCB_DropDown(object sender, EventArgs e)
        {
            SurfaceCB.Items.Clear();
            var surfaceArray = C3DFuncs.LoadC3DObjectList(C3DFuncs.eC3DObjectType.C3DTypeSurface);
            if (surfaceArray.Length == 0)
            {
                Interaction.MsgBox(My.Resources.Resources.AeccHF_NoSurfaces_Exiting, MsgBoxStyle.Exclamation, Application.ProductName);
                Close();
                return;
            }

            SurfaceCB.Items.AddRange(surfaceArray);
            SurfaceCB.SelectedIndex = 0;
        }

        private void SiteCB_DropDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Alignments are filtered by the selected site's name. Selecting index 0 raises the reach
        /// handler. If the site has no alignments, the list is left empty and the group list is not
        /// touched here.
        /// </summary>
        private void SiteCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReachAlignCB.Items.Clear();
            var alignArray = C3DFuncs.LoadC3DObjectList(C3DFuncs.eC3DObjectType.C3DTypeAlignment, SiteCB.Text);
            if (alignArray.Length > 0)
            {
                ReachAlignCB.Items.AddRange(alignArray);
                ReachAlignCB.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The groups are cleared and Export is disabled first, so a failed load leaves no stale
        /// groups and no enabled Export. Export is re-enabled only when groups load and the surface
        /// text is non-empty, and only then are the bank selections cleared.
        /// </summary>
        private void ReachAlignCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReachAlignCB.Text != null)
            {
                SectGrpCB.Items.Clear();
                Export.Enabled = false;
                // Loading sample lines from alignment
                var sampleLinesArray = C3DFuncs.LoadC3DObjectList(C3DFuncs.eC3DObjectType.C3DTypeGroupSampleLines, SiteCB.Text, ReachAlignCB.Text);
                if (sampleLinesArray.Length > 0)
                {
                    SectGrpCB.Items.AddRange(sampleLinesArray);
                    SectGrpCB.SelectedIndex = 0;
                    Export.Enabled = SurfaceCB.Text.Length > 0;
                    // Clear any existing selection sets for the banks
                    ClearBanks();
                }
            }
        }

        /// <summary>
        /// The pick returns both the alignment name and its site. The site list size is read before
        /// the pick.
        /// </summary>
        private void BNPickReach_Click(object sender, EventArgs e)
        {
            Hide();
            string sArcAlign = "";
            string sSite = "";
            string sTemp = My.Resources.Resources.AeccHF_SelectSingleAlignment;
            string sMsg = "";
            int i = SiteCB.Items.Count;
            // Make sure that there are some entries in the list before we set up a selection
            if (C3DFuncs.SelectAlignment(sTemp, ref sArcAlign, ref sSite, ref sMsg))
            {
                // Align the site combo box
                j = 0;
                // This works like the surface search: a case-insensitive match from the end, with
                // the first item as the fallback when nothing matches.
                for (int iIndex1 = i - 1; iIndex1 >= 0; iIndex1--)
                {
                    if (string.Compare(SiteCB.GetItemText(SiteCB.Items[iIndex1]), sSite, true) == 0)
                    {
                        j = iIndex1;
                        break;
                    }
                }

                SiteCB.SelectedIndex = j;
                // The site handler is called directly so the alignment list matches the picked
                // site even when its index did not change. The alignment is then searched in that
                // refilled list.
                SiteCB_SelectedIndexChanged(RuntimeHelpers.GetObjectValue(sender), e);
                // Align the alignment combo too
                i = ReachAlignCB.Items.Count;
                j = 0;
                int iIndex;
                for (iIndex = i - 1; iIndex >= 0; iIndex--)
                {
                    if (string.Compare(ReachAlignCB.GetItemText(ReachAlignCB.Items[iIndex]), sArcAlign, true) == 0)
                    {
                        j = iIndex;
                        break;
                    }
                }

                ReachAlignCB.SelectedIndex = j;
            }
            else if (sMsg.Length > 0)
            {
                Interaction.MsgBox(sMsg, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
            }

            // This runs whether or not the pick succeeded, so the group list, Export state and
            // bank boxes are always refreshed before the dialog reappears.
            ReachAlignCB_SelectedIndexChanged(RuntimeHelpers.GetObjectValue(sender), e);
            Show();
        }
    }
}
