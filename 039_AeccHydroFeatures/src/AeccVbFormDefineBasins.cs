/*
 * Builds a basin's stage-storage table from drawing data, taking either a surface's contours or
 * polylines the user selects, as chosen by two radio buttons. The radio handlers set
 * IsUsingContours and switch the polyline options on or off. The Define button hides the form,
 * gathers a list of CoreStuff.PlineData through C3DFuncs, AeccC3DCOM or CoreStuff, and passes it
 * to ProcessPlines. ProcessPlines removes duplicates, sorts the rows and writes elevation, area,
 * depth and volume rows into the owner's LVSSTable. The owner must be an AeccStagedStorage for any
 * rows to be written, and the precision fields ProcessPlines fills are then read by the two format
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AeccHydroFeaturesLib;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AeccHydroFeatures
{
    /// <summary>
    /// Designer-style WinForms form: each control sits behind a property whose setter wires that
    /// control's event handlers, so handlers are attached when InitializeComponent assigns the
    /// controls.
    /// </summary>
    [DesignerGenerated]
    public class AeccVbFormDefineBasins : Form
    {
        private IContainer components;

        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("RBUsePolylines")]
        private RadioButton _RBUsePolylines;

        [AccessedThroughProperty("RBUseSurfContours")]
        private RadioButton _RBUseSurfContours;

        [AccessedThroughProperty("TextBoxBasin")]
        private TextBox _TextBoxBasin;

        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("CheckBox2")]
        private CheckBox _CheckBox2;

        [AccessedThroughProperty("btnExtractFromSurface")]
        private Button _btnExtractFromSurface;

        [AccessedThroughProperty("CheckBox1")]
        private CheckBox _CheckBox1;

        [AccessedThroughProperty("TextBoxBlay")]
        private TextBox _TextBoxBlay;

        [AccessedThroughProperty("BtnHelp")]
        private Button _BtnHelp;

        [AccessedThroughProperty("BtnDone")]
        private Button _BtnDone;

        [AccessedThroughProperty("CommandButtonDef")]
        private Button _CommandButtonDef;

        /// <summary>
        /// True selects the surface-contour path in CommandButtonDefine_Click and stops
        /// ProcessPlines from deleting the temporary layer; only the radio handlers and the Load
        /// handler set it.
        /// </summary>
        public bool IsUsingContours;

        /// <summary>
        /// Decimal places for elevation, area and volume, filled by GetSurfacePrecisions in
        /// ProcessPlines. Until then they are zero, which makes the format helpers return
        /// integer-only formats.
        /// </summary>
        private int elevPrec;

        private int areaPrec;

        private int volPrec;

        /// <summary>
        /// Form-level KeyDown and Load are hooked here. The controls' own events are hooked by the
        /// property setters that InitializeComponent calls.
        /// </summary>
        public AeccVbFormDefineBasins()
        {
            base.KeyDown += new KeyEventHandler(this.AeccVbFormDefineBasins_KeyDown);
            base.Load += new EventHandler(this.AeccVbFormDefineBasins_Load);
            this.InitializeComponent();
        }

        /// <summary>
        /// Overrides Dispose to clean up the component list.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Lays out the two group boxes and three buttons. KeyPreview is set so F1 reaches the
        /// form's KeyDown handler whichever control has focus.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.GroupBox1 = new GroupBox();
            this.RBUsePolylines = new RadioButton();
            this.RBUseSurfContours = new RadioButton();
            this.TextBoxBasin = new TextBox();
            this.Label1 = new Label();
            this.GroupBox2 = new GroupBox();
            this.CheckBox1 = new CheckBox();
            this.TextBoxBlay = new TextBox();
            this.Label2 = new Label();
            this.CheckBox2 = new CheckBox();
            this.btnExtractFromSurface = new Button();
            this.BtnHelp = new Button();
            this.BtnDone = new Button();
            this.CommandButtonDef = new Button();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            this.GroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GroupBox1.Controls.Add(this.RBUsePolylines);
            this.GroupBox1.Controls.Add(this.RBUseSurfContours);
            this.GroupBox1.Controls.Add(this.TextBoxBasin);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Location = new Point(13, 13);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(359, 132);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Basin Creation Parameters";
            this.RBUsePolylines.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.RBUsePolylines.Location = new Point(7, 97);
            this.RBUsePolylines.Name = "RBUsePolylines";
            this.RBUsePolylines.Size = new Size(340, 24);
            this.RBUsePolylines.TabIndex = 3;
            this.RBUsePolylines.TabStop = true;
            this.RBUsePolylines.Text = "Define Basin from Polylines";
            this.RBUsePolylines.UseVisualStyleBackColor = true;
            this.RBUseSurfContours.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.RBUseSurfContours.Location = new Point(7, 67);
            this.RBUseSurfContours.Name = "RBUseSurfContours";
            this.RBUseSurfContours.Size = new Size(340, 24);
            this.RBUseSurfContours.TabIndex = 2;
            this.RBUseSurfContours.TabStop = true;
            this.RBUseSurfContours.Text = "Define Basin from Surface Contours";
            this.RBUseSurfContours.UseVisualStyleBackColor = true;
            this.TextBoxBasin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxBasin.Location = new Point(7, 40);
            this.TextBoxBasin.Name = "TextBoxBasin";
            this.TextBoxBasin.Size = new Size(340, 20);
            this.TextBoxBasin.TabIndex = 1;
            this.Label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Label1.Location = new Point(7, 20);
            this.Label1.Margin = new Padding(0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(300, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Basin Name";
            this.GroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GroupBox2.Controls.Add(this.CheckBox1);
            this.GroupBox2.Controls.Add(this.TextBoxBlay);
            this.GroupBox2.Controls.Add(this.Label2);
            this.GroupBox2.Controls.Add(this.CheckBox2);
            this.GroupBox2.Controls.Add(this.btnExtractFromSurface);
            this.GroupBox2.Location = new Point(13, 152);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(359, 150);
            this.GroupBox2.TabIndex = 1;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Polyline Method Options";
            this.CheckBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CheckBox1.Location = new Point(7, 124);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new Size(330, 24);
            this.CheckBox1.TabIndex = 4;
            this.CheckBox1.Text = "Delete Unselected Entities on Selected  Layers";
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.TextBoxBlay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxBlay.Location = new Point(7, 97);
            this.TextBoxBlay.Name = "TextBoxBlay";
            this.TextBoxBlay.Size = new Size(340, 20);
            this.TextBoxBlay.TabIndex = 3;
            this.Label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Label2.Location = new Point(7, 77);
            this.Label2.Margin = new Padding(0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(333, 16);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Basin Polyline Layers";
            this.CheckBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CheckBox2.Location = new Point(7, 50);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new Size(340, 24);
            this.CheckBox2.TabIndex = 1;
            this.CheckBox2.Text = "Change Selected Entities to the following Layer";
            this.CheckBox2.UseVisualStyleBackColor = true;
            this.btnExtractFromSurface.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnExtractFromSurface.Location = new Point(7, 20);
            this.btnExtractFromSurface.Name = "btnExtractFromSurface";
            this.btnExtractFromSurface.Size = new Size(340, 23);
            this.btnExtractFromSurface.TabIndex = 0;
            this.btnExtractFromSurface.Text = "Extract Objects from Surface";
            this.btnExtractFromSurface.UseVisualStyleBackColor = true;
            this.BtnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnHelp.Location = new Point(297, 320);
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.Size = new Size(75, 23);
            this.BtnHelp.TabIndex = 2;
            this.BtnHelp.Text = "Help";
            this.BtnHelp.UseVisualStyleBackColor = true;
            this.BtnDone.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnDone.Location = new Point(216, 319);
            this.BtnDone.Name = "BtnDone";
            this.BtnDone.Size = new Size(75, 23);
            this.BtnDone.TabIndex = 3;
            this.BtnDone.Text = "OK";
            this.BtnDone.UseVisualStyleBackColor = true;
            this.CommandButtonDef.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CommandButtonDef.Location = new Point(135, 319);
            this.CommandButtonDef.Name = "CommandButtonDef";
            this.CommandButtonDef.Size = new Size(75, 23);
            this.CommandButtonDef.TabIndex = 4;
            this.CommandButtonDef.Text = "Define";
            this.CommandButtonDef.UseVisualStyleBackColor = true;
            this.ShowIcon = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(384, 350);
            base.Controls.Add(this.CommandButtonDef);
            base.Controls.Add(this.BtnDone);
            base.Controls.Add(this.BtnHelp);
            base.Controls.Add(this.GroupBox2);
            base.Controls.Add(this.GroupBox1);
            base.KeyPreview = true;
            this.MinimumSize = new Size(392, 384);
            base.Name = "AeccVbFormDefineBasins";
            this.Text = "Define Basin from Entities";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Plain wrapper with no event wiring. The Synchronized setter locks on the form instance.
        /// </summary>
        internal virtual GroupBox GroupBox1
        {
            get
            {
                return this._GroupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox1 = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        /// <summary>
        /// The setter detaches CheckedChanged from the old button before attaching it to the new
        /// one. Reassigning the property therefore moves the handler rather than duplicating it,
        /// and assigning null only detaches it.
        /// </summary>
        internal virtual RadioButton RBUsePolylines
        {
            get
            {
                return this._RBUsePolylines;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.RBUsePolylines_CheckedChanged);
                RadioButton rBUsePolylines = this._RBUsePolylines;
                if (rBUsePolylines != null)
                {
                    rBUsePolylines.CheckedChanged -= value2;
                }
                this._RBUsePolylines = value;
                rBUsePolylines = this._RBUsePolylines;
                if (rBUsePolylines != null)
                {
                    rBUsePolylines.CheckedChanged += value2;
                }
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern as RBUsePolylines, routed to
        /// RBUseSurfContours_CheckedChanged.
        /// </summary>
        internal virtual RadioButton RBUseSurfContours
        {
            get
            {
                return this._RBUseSurfContours;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.RBUseSurfContours_CheckedChanged);
                RadioButton rBUseSurfContours = this._RBUseSurfContours;
                if (rBUseSurfContours != null)
                {
                    rBUseSurfContours.CheckedChanged -= value2;
                }
                this._RBUseSurfContours = value;
                rBUseSurfContours = this._RBUseSurfContours;
                if (rBUseSurfContours != null)
                {
                    rBUseSurfContours.CheckedChanged += value2;
                }
            }
        }

        /// <summary>
        /// Wires two handlers: TextChanged, which refocuses the box, and Leave, which rebuilds the
        /// layer name in TextBoxBlay.
        /// </summary>
        internal virtual TextBox TextBoxBasin
        {
            get
            {
                return this._TextBoxBasin;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.TextBoxBasin_TextChanged);
                EventHandler value3 = new EventHandler(this.TextBoxBasin_Leave);
                TextBox textBoxBasin = this._TextBoxBasin;
                if (textBoxBasin != null)
                {
                    textBoxBasin.TextChanged -= value2;
                    textBoxBasin.Leave -= value3;
                }
                this._TextBoxBasin = value;
                textBoxBasin = this._TextBoxBasin;
                if (textBoxBasin != null)
                {
                    textBoxBasin.TextChanged += value2;
                    textBoxBasin.Leave += value3;
                }
            }
        }

        internal virtual GroupBox GroupBox2
        {
            get
            {
                return this._GroupBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox2 = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label2 = value;
            }
        }

        internal virtual CheckBox CheckBox2
        {
            get
            {
                return this._CheckBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CheckBox2 = value;
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern, routing Click to btnExtractFromSurface_Click.
        /// </summary>
        internal virtual Button btnExtractFromSurface
        {
            get
            {
                return this._btnExtractFromSurface;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.btnExtractFromSurface_Click);
                Button btnExtractFromSurface = this._btnExtractFromSurface;
                if (btnExtractFromSurface != null)
                {
                    btnExtractFromSurface.Click -= value2;
                }
                this._btnExtractFromSurface = value;
                btnExtractFromSurface = this._btnExtractFromSurface;
                if (btnExtractFromSurface != null)
                {
                    btnExtractFromSurface.Click += value2;
                }
            }
        }

        internal virtual CheckBox CheckBox1
        {
            get
            {
                return this._CheckBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CheckBox1 = value;
            }
        }

        internal virtual TextBox TextBoxBlay
        {
            get
            {
                return this._TextBoxBlay;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBoxBlay = value;
            }
        }

        internal virtual Button BtnHelp
        {
            get
            {
                return this._BtnHelp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.BtnHelp_Click);
                Button btnHelp = this._BtnHelp;
                if (btnHelp != null)
                {
                    btnHelp.Click -= value2;
                }
                this._BtnHelp = value;
                btnHelp = this._BtnHelp;
                if (btnHelp != null)
                {
                    btnHelp.Click += value2;
                }
            }
        }

        /// <summary>
        /// Same pattern for BtnDone, BtnHelp and CommandButtonDef, each routing Click to its own
        /// handler.
        /// </summary>
        internal virtual Button BtnDone
        {
            get
            {
                return this._BtnDone;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.BtnDone_Click);
                Button btnDone = this._BtnDone;
                if (btnDone != null)
                {
                    btnDone.Click -= value2;
                }
                this._BtnDone = value;
                btnDone = this._BtnDone;
                if (btnDone != null)
                {
                    btnDone.Click += value2;
                }
            }
        }

        internal virtual Button CommandButtonDef
        {
            get
            {
                return this._CommandButtonDef;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.CommandButtonDefine_Click);
                Button commandButtonDef = this._CommandButtonDef;
                if (commandButtonDef != null)
                {
                    commandButtonDef.Click -= value2;
                }
                this._CommandButtonDef = value;
                commandButtonDef = this._CommandButtonDef;
                if (commandButtonDef != null)
                {
                    commandButtonDef.Click += value2;
                }
            }
        }

        /// <summary>
        /// Hides rather than closes, so the same instance can be shown again. The owner is shown
        /// again only when it is an AeccStagedStorage.
        /// </summary>
        private void BtnDone_Click(object sender, EventArgs e)
        {
            base.Hide();
            AeccStagedStorage aeccStagedStorage = base.Owner as AeccStagedStorage;
            if (aeccStagedStorage != null)
            {
                aeccStagedStorage.Show();
            }
        }

        /// <summary>
        /// The form is hidden while the user picks a surface in the drawing and is shown again at
        /// the end on every path.
        /// </summary>
        private void btnExtractFromSurface_Click(object sender, EventArgs e)
        {
            base.Hide();
            string sSrfcName = "";
            string sMessage = "";
            if (C3DFuncs.SelectSurface(AeccHydroFeatures.My.Resources.Resources.AeccHF_SelectSingleSurface, ref sSrfcName, ref sMessage))
            {
                List<CoreStuff.PlineData> list = new List<CoreStuff.PlineData>();
                if (list != null)
                {
                    AeccC3DCOM aeccC3DCOM = new AeccC3DCOM();
                    if (aeccC3DCOM != null)
                    {
                        // The checkbox decides whether extracted contours are moved to the
                        // temporary layer. EnsureLayer runs first so that layer exists before
                        // GetSurfaceContours writes to it.
                        bool changeLayer = this.CheckBox2.Checked;
                        CoreStuff.EnsureLayer(AeccHydroFeatures.My.Resources.Resources.AeccHF_TempPlines);
                        aeccC3DCOM.GetSurfaceContours(sSrfcName, true, true, changeLayer, AeccHydroFeatures.My.Resources.Resources.AeccHF_TempPlines, ref list);
                    }
                }
            }
            else if (sMessage.Length > 0)
            {
                Interaction.MsgBox(sMessage, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
            }
            base.Show();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // The same help topic is opened from the Help button and from F1 in the KeyDown
            // handler.
            AeccC3DCOM.OpenHelp("IDH_AECC_SST_DEFINE_BASIN_FROM_ENTITIES");
        }

        private void AeccVbFormDefineBasins_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.F1)
            {
                AeccC3DCOM.OpenHelp("IDH_AECC_SST_DEFINE_BASIN_FROM_ENTITIES");
            }
        }

        /// <summary>
        /// flag carries success from the selection step into processing. The form is shown again
        /// when selection fails or returns nothing, and the owner is shown after processing.
        /// </summary>
        private void CommandButtonDefine_Click(object sender, EventArgs e)
        {
            bool flag = false;
            base.Hide();
            List<CoreStuff.PlineData> list = new List<CoreStuff.PlineData>();
            if (list != null)
            {
                string sMessage = "";
                // Contour path: the user picks a surface, and its contours are returned as
                // PlineData with the flag arguments true, false. The extract button passes true,
                // true.
                if (IsUsingContours)
                {
                    string sPrompt = AeccHydroFeatures.My.Resources.Resources.AeccHF_SelectSurfaceContainingContours;
                    string text = "";
                    flag = C3DFuncs.SelectSurface(sPrompt, ref text, ref sMessage);
                    if (flag)
                    {
                        AeccC3DCOM aeccC3DCOM = new AeccC3DCOM();
                        if (aeccC3DCOM != null)
                        {
                            bool changeLayer = this.CheckBox2.Checked;
                            CoreStuff.EnsureLayer(AeccHydroFeatures.My.Resources.Resources.AeccHF_TempPlines);
                            flag = aeccC3DCOM.GetSurfaceContours(text, true, false, changeLayer, AeccHydroFeatures.My.Resources.Resources.AeccHF_TempPlines, ref list);
                        }
                    }
                    else if (sMessage.Length > 0)
                    {
                        Interaction.MsgBox(sMessage, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
                    }
                }
                else
                {
                    string sPrompt2 = AeccHydroFeatures.My.Resources.Resources.AeccHF_SelectPolylinesRepresentingContours;
                    // The layer text is passed to EnsureLayer before the fallback below. So the
                    // named layer is created even when selection then uses layer "0".
                    string text2 = this.TextBoxBlay.Text;
                    CoreStuff.EnsureLayer(text2);
                    // The non-short-circuit | evaluates both sides. For example, text "BASIN" with
                    // CheckBox2 unchecked, or any empty text, makes SelectPolylines receive "0".
                    if (!this.CheckBox2.Checked | text2.Length == 0)
                    {
                        text2 = "0";
                    }
                    flag = CoreStuff.SelectPolylines(sPrompt2, true, text2, ref list, ref sMessage);
                    if (!flag && sMessage.Length > 0)
                    {
                        Interaction.MsgBox(sMessage, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
                    }
                }
                if (flag)
                {
                    // An empty list counts as a failure even when selection succeeded. The message
                    // names missing polylines or a missing surface, depending on the mode.
                    if (list.Count > 0)
                    {
                        flag = ProcessPlines(list);
                    }
                    else
                    {
                        string text3 = AeccHydroFeatures.My.Resources.Resources.AeccHF_NoPolylinesSelected;
                        if (IsUsingContours)
                        {
                            text3 = AeccHydroFeatures.My.Resources.Resources.AeccHF_TinSurfaceNotSelected;
                        }
                        Interaction.MsgBox(text3, MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
                        base.Show();
                        return;
                    }
                    // After ProcessPlines the owner is shown whatever that call returned. If the
                    // owner is not an AeccStagedStorage, this form stays hidden.
                    AeccStagedStorage aeccStagedStorage = base.Owner as AeccStagedStorage;
                    if (aeccStagedStorage != null)
                    {
                        aeccStagedStorage.Show();
                        return;
                    }
                }
                else
                {
                    base.Show();
                }
            }
        }

        /// <summary>
        /// Fires on any change of this button, checked or unchecked, and does not read Checked.
        /// IsUsingContours therefore ends up set by whichever of the two radio handlers fires last.
        /// </summary>
        private void RBUsePolylines_CheckedChanged(object sender, EventArgs e)
        {
            IsUsingContours = false;
            GroupBox2.Enabled = true;
            btnExtractFromSurface.Enabled = true;
            CheckBox1.Enabled = true;
            CheckBox2.Enabled = true;
            Label2.Enabled = true;
            TextBoxBlay.Enabled = true;
        }

        /// <summary>
        /// Mirror of RBUsePolylines_CheckedChanged: it disables every polyline-only control and
        /// selects the contour path.
        /// </summary>
        private void RBUseSurfContours_CheckedChanged(object sender, EventArgs e)
        {
            IsUsingContours = true;
            GroupBox2.Enabled = false;
            btnExtractFromSurface.Enabled = false;
            CheckBox1.Enabled = false;
            CheckBox2.Enabled = false;
            Label2.Enabled = false;
            TextBoxBlay.Enabled = false;
        }

        private void TextBoxBasin_TextChanged(object sender, EventArgs e)
        {
            TextBoxBasin.Focus();
        }

        /// <summary>
        /// Returns true only when at least one table row is written, which requires an
        /// AeccStagedStorage owner and a non-empty list.
        /// </summary>
        private bool ProcessPlines(List<CoreStuff.PlineData> Polylines)
        {
            bool result = false;
            AeccC3DCOM aeccC3DCOM = new AeccC3DCOM();
            if (aeccC3DCOM != null)
            {
                // Precisions are read before any formatting because FieldPrecStr and VolPrecStr
                // use these fields.
                aeccC3DCOM.GetSurfacePrecisions(ref this.areaPrec, ref this.elevPrec, ref this.volPrec);
            }
            // One column per polyline. Row 0 holds elevation, row 1 holds area and row 2 holds the
            // first value of the first coordinate list. Only the first i columns are filled.
            double[,] array = new double[3, Polylines.Count];
            double num = 0.0;
            double num2 = 0.0;
            List<double> list = null;
            int i = 0;
            int num3 = Polylines.Count - 1;
            int j = 0;
            while (j <= num3)
            {
                CoreStuff.PlineData plineData = Polylines[j];
                num = plineData.Elevation;
                num2 = plineData.Area;
                list = plineData.Coordinates[0];
                bool flag = false;
                // The first polyline is always stored. Each later one is compared against the
                // stored columns and skipped when elevation, area and that coordinate value all
                // match exactly.
                if (i > 0)
                {
                    int num4 = i;
                    for (int k = 0; k <= num4; k = checked(k + 1))
                    {
                        if (num == array[0, k] && num2 == array[1, k] && list[0] == array[2, k])
                        {
                            flag = true;
                        }
                    }
                }
                if (!flag)
                {
                    array[0, i] = num;
                    array[1, i] = num2;
                    array[2, i] = list[0];
                    // Example: inputs (100, 500, x), (100, 500, x), (102, 800, y) store two
                    // columns, so i ends at 2.
                    i = checked(i + 1);
                }
                j = checked(j + 1);
            }
            // Sorts only the i filled columns, with row 0 (elevation) given as the key row. Depths
            // below are differences between neighbouring columns.
            SortFunctions.SortByValuesInRow(ref array, 0, 3, i);
            AeccStagedStorage aeccStagedStorage = base.Owner as AeccStagedStorage;
            double num5;
            double num6;
            double num7;
            double value = default(double);
            double value2 = default(double);
            if (aeccStagedStorage != null)
            {
                // Clearing the table first means each run replaces the previous rows instead of
                // appending to them.
                aeccStagedStorage.LVSSTable.Items.Clear();
                base.Hide();
                int num8 = checked(i - 1);
                for (int l = 0; l <= num8; l = checked(l + 1))
                {
                    num2 = array[1, l];
                    num = array[0, l];
                    // Area uses areaPrec and elevation uses elevPrec. The row's first cell is
                    // elevation, followed by area.
                    string text = Strings.Format(num2, this.FieldPrecStr(true));
                    string text2 = Strings.Format(num, this.FieldPrecStr(false));
                    ListViewItem listViewItem = aeccStagedStorage.LVSSTable.Items.Add(text2);
                    listViewItem.SubItems.Add(text);
                    // The first row has no lower stage, so depth and incremental volumes show as
                    // not applicable. Cumulative volume shows 0 for each method the owner's
                    // sOption enables. Both running totals restart at zero here.
                    if (l == 0)
                    {
                        listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                        // sOption is compared case-sensitively with ksBoth, ksAvgArea and
                        // ksConicVol. The average-end-area pair of columns comes before the conic
                        // pair.
                        if (Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksBoth, false) == 0 | Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksAvgArea, false) == 0)
                        {
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                            listViewItem.SubItems.Add(Strings.Format(0, this.VolPrecStr()));
                        }
                        else
                        {
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                        }
                        if (Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksBoth, false) == 0 | Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksConicVol, false) == 0)
                        {
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                            listViewItem.SubItems.Add(Strings.Format(0, this.VolPrecStr()));
                        }
                        else
                        {
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                        }
                        value2 = 0.0;
                        value = 0.0;
                        result = true;
                    }
                    else
                    {
                        // Depth is this stage's elevation minus the previous one. Example:
                        // elevations 100 and 102 give a depth of 2.
                        num5 = array[0, l] - array[0, checked(l - 1)];
                        text2 = Strings.Format(num5, this.FieldPrecStr(false));
                        listViewItem.SubItems.Add(text2);
                        num7 = array[1, checked(l - 1)];
                        num6 = array[1, l];
                        // Average-end-area volume: (A1 + A2) / 2 × depth. With A1 = 100, A2 = 200
                        // and depth 2, this gives 300.
                        double num9 = (num7 + num6) / 2.0 * num5;
                        // Conic volume: (A1 + A2 + √(A1·A2)) × depth / 3. With the same numbers,
                        // (300 + 141.42) × 2 / 3 ≈ 294.28.
                        double num10 = (num7 + num6 + Math.Sqrt(num7 * num6)) * (num5 / 3.0);
                        // Both totals are updated before formatting, so each row's cumulative
                        // cells include that row's own increment.
                        value2 += num9;
                        value += num10;
                        text = Strings.Format(num9, this.VolPrecStr());
                        string text3 = Strings.Format(num10, this.VolPrecStr());
                        string text4 = Strings.Format(value2, this.VolPrecStr());
                        string text5 = Strings.Format(value, this.VolPrecStr());
                        if (Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksBoth, false) == 0 | Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksAvgArea, false) == 0)
                        {
                            listViewItem.SubItems.Add(text);
                            listViewItem.SubItems.Add(text4);
                        }
                        else
                        {
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                        }
                        if (Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksBoth, false) == 0 | Operators.CompareString(aeccStagedStorage.sOption, aeccStagedStorage.ksConicVol, false) == 0)
                        {
                            listViewItem.SubItems.Add(text3);
                            listViewItem.SubItems.Add(text5);
                        }
                        else
                        {
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                            listViewItem.SubItems.Add(AeccHydroFeatures.My.Resources.Resources.AeccHF_NotApplicable);
                        }
                        result = true;
                    }
                }
                // The temporary layer named by the AeccHF_TempPlines resource is deleted only in
                // polyline mode with CheckBox1 checked.
                if (!IsUsingContours && CheckBox1.Checked)
                {
                    CoreStuff.DeleteLayer(AeccHydroFeatures.My.Resources.Resources.AeccHF_TempPlines);
                }
            }
            return result;
        }

        /// <summary>
        /// Appends one "0" per decimal place after a dot. For example, precision 2 gives
        /// "###,###,##0.00", which renders 1234.5 as "1,234.50". Zero or negative precision leaves
        /// the integer format.
        /// </summary>
        private string FieldPrecStr(bool isArea)
        {
            string text = "###,###,##0";
            int num;
            if (isArea)
            {
                num = this.areaPrec;
            }
            else
            {
                num = this.elevPrec;
            }
            if (num > 0)
            {
                text += ".";
                int num2 = num;
                for (int i = 1; i <= num2; i = checked(i + 1))
                {
                    text += "0";
                }
            }
            return text;
        }

        /// <summary>
        /// Same construction without group separators. For example, volPrec 3 gives
        /// "########0.000", which renders 294.28 as "294.280".
        /// </summary>
        private string VolPrecStr()
        {
            string text = "########0";
            if (this.volPrec > 0)
            {
                text += ".";
                int num = this.volPrec;
                for (int i = 1; i <= num; i = checked(i + 1))
                {
                    text += "0";
                }
            }
            return text;
        }

        /// <summary>
        /// The radio state is applied to the controls first, and then the contour option is
        /// checked. Checking it raises CheckedChanged only if it was not already checked.
        /// </summary>
        private void AeccVbFormDefineBasins_Load(object sender, EventArgs e)
        {
            this.IsUsingContours = this.RBUseSurfContours.Checked;
            if (this.IsUsingContours)
            {
                this.RBUseSurfContours_CheckedChanged(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else
            {
                this.RBUsePolylines_CheckedChanged(RuntimeHelpers.GetObjectValue(sender), e);
            }
            this.RBUseSurfContours.Checked = true;
        }

        private void TextBoxBasin_Leave(object sender, EventArgs e)
        {
            // Each time the basin box loses focus, the layer box is rewritten as the AeccHF_HHDash
            // resource text followed by the basin name. This replaces any layer name typed there
            // earlier.
            this.TextBoxBlay.Text = AeccHydroFeatures.My.Resources.Resources.AeccHF_HHDash + this.TextBoxBasin.Text;
        }
    }
}
