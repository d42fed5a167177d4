namespace Express
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class SCSPrecip : System.Windows.Forms.Form
	{
		
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		public System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.GroupBox _SSFrame1;
		
		public virtual System.Windows.Forms.GroupBox SSFrame1 {
			get { return _SSFrame1; }
			set { _SSFrame1 = value; }
		}
		private System.Windows.Forms.Button _CANCELBUT;
		
		public virtual System.Windows.Forms.Button CANCELBUT {
			get { return _CANCELBUT; }
			set {
				if (this._CANCELBUT != null) {
					this._CANCELBUT.Click -= CANCELBUT_Click;
				}
				this._CANCELBUT = value;
				if (this._CANCELBUT != null) {
					this._CANCELBUT.Click += CANCELBUT_Click;
				}
			}
		}
		private System.Windows.Forms.Button _OKBUT;
		
		public virtual System.Windows.Forms.Button OKBUT {
			get { return _OKBUT; }
			set {
				if (this._OKBUT != null) {
					this._OKBUT.Click -= OKBUT_Click;
				}
				this._OKBUT = value;
				if (this._OKBUT != null) {
					this._OKBUT.Click += OKBUT_Click;
				}
			}
		}
		private System.Windows.Forms.Button _SAVEBUT;
		
		public virtual System.Windows.Forms.Button SAVEBUT {
			get { return _SAVEBUT; }
			set {
				if (this._SAVEBUT != null) {
					this._SAVEBUT.Click -= SAVEBUT_ClickEvent;
				}
				this._SAVEBUT = value;
				if (this._SAVEBUT != null) {
					this._SAVEBUT.Click += SAVEBUT_ClickEvent;
				}
			}
		}
		private System.Windows.Forms.Button _CLEARBUT;
		
		public virtual System.Windows.Forms.Button CLEARBUT {
			get { return _CLEARBUT; }
			set {
				if (this._CLEARBUT != null) {
					this._CLEARBUT.Click -= ClearBut_ClickEvent;
				}
				this._CLEARBUT = value;
				if (this._CLEARBUT != null) {
					this._CLEARBUT.Click += ClearBut_ClickEvent;
				}
			}
		}
		private System.Windows.Forms.Button _OPENBUT;
		
		public virtual System.Windows.Forms.Button OPENBUT {
			get { return _OPENBUT; }
			set {
				if (this._OPENBUT != null) {
					this._OPENBUT.Click -= OPENBUT_ClickEvent;
				}
				this._OPENBUT = value;
				if (this._OPENBUT != null) {
					this._OPENBUT.Click += OPENBUT_ClickEvent;
				}
			}
		}
		private System.Windows.Forms.PictureBox _Image1;
		
		public virtual System.Windows.Forms.PictureBox Image1 {
			get { return _Image1; }
			set { _Image1 = value; }
		}
		private System.Windows.Forms.Panel __SSPanel1_8;
		
		public virtual System.Windows.Forms.Panel _SSPanel1_8 {
			get { return __SSPanel1_8; }
			set { __SSPanel1_8 = value; }
		}
		public System.Windows.Forms.OpenFileDialog CMDialog1Open;
		public System.Windows.Forms.SaveFileDialog CMDialog1Save;
		//Required by the Windows Form Designer
		
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SCSPrecip));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SSFrame1 = new System.Windows.Forms.GroupBox();
			this.__SSPanel1_8 = new System.Windows.Forms.Panel();
			this.CANCELBUT = new System.Windows.Forms.Button();
			this.OKBUT = new System.Windows.Forms.Button();
			this.Grid = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.SAVEBUT = new System.Windows.Forms.Button();
			this.CLEARBUT = new System.Windows.Forms.Button();
			this.OPENBUT = new System.Windows.Forms.Button();
			this.Image1 = new System.Windows.Forms.PictureBox();
			this.CMDialog1Open = new System.Windows.Forms.OpenFileDialog();
			this.CMDialog1Save = new System.Windows.Forms.SaveFileDialog();
			this.SSFrame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
			this.__SSPanel1_8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Image1).BeginInit();
			this.SuspendLayout();
			//
			//SSFrame1
			//
			this.SSFrame1.Controls.Add(this.Grid);
			resources.ApplyResources(this.SSFrame1, "SSFrame1");
			this.SSFrame1.Name = "SSFrame1";
			this.SSFrame1.TabStop = false;
			//
			//_SSPanel1_8
			//
			this.__SSPanel1_8.Controls.Add(this.SAVEBUT);
			this.__SSPanel1_8.Controls.Add(this.CLEARBUT);
			this.__SSPanel1_8.Controls.Add(this.OPENBUT);
			this.__SSPanel1_8.Controls.Add(this.Image1);
			resources.ApplyResources(this.__SSPanel1_8, "_SSPanel1_8");
			this.__SSPanel1_8.Name = "_SSPanel1_8";
			//
			//CANCELBUT
			//
			this.CANCELBUT.BackColor = System.Drawing.SystemColors.Control;
			this.CANCELBUT.Cursor = System.Windows.Forms.Cursors.Default;
			this.CANCELBUT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.CANCELBUT, "CANCELBUT");
			this.CANCELBUT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CANCELBUT.Name = "CANCELBUT";
			this.CANCELBUT.UseVisualStyleBackColor = false;
			//
			//OKBUT
			//
			this.OKBUT.BackColor = System.Drawing.SystemColors.Control;
			this.OKBUT.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.OKBUT, "OKBUT");
			this.OKBUT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.OKBUT.Name = "OKBUT";
			this.OKBUT.UseVisualStyleBackColor = false;
			//
			//Grid
			//
			this.Grid.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.None;
			this.Grid.AutoSearchDelay = 2d;
			resources.ApplyResources(this.Grid, "Grid");
			this.Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.Yes;
			this.Grid.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.None;
			this.Grid.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.Grid.Name = "Grid";
			this.Grid.NodeClosedPicture = null;
			this.Grid.NodeOpenPicture = null;
			this.Grid.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.None;
			this.Grid.OutlineCol = 0;
			this.Grid.SheetBorder = System.Drawing.SystemColors.WindowFrame;
			this.Grid.StyleInfo = resources.GetString("Grid.StyleInfo");
			this.Grid.Tree.Column = 0;
			this.Grid.Tree.LineColor = System.Drawing.SystemColors.ControlDark;
			this.Grid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
			this.Grid.TreeColor = System.Drawing.SystemColors.ControlDark;
			//
			//SAVEBUT
			//
			this.SAVEBUT.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.SAVEBUT.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.SAVEBUT, "SAVEBUT");
			this.SAVEBUT.Name = "SAVEBUT";
			//
			//CLEARBUT
			//
			this.CLEARBUT.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.CLEARBUT.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.CLEARBUT, "CLEARBUT");
			this.CLEARBUT.Name = "CLEARBUT";
			//
			//OPENBUT
			//
			this.OPENBUT.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.OPENBUT.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.OPENBUT, "OPENBUT");
			this.OPENBUT.Name = "OPENBUT";
			//
			//Image1
			//
			this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.Image1, "Image1");
			this.Image1.Name = "Image1";
			this.Image1.TabStop = false;
			//
			//CMDialog1Open
			//
			resources.ApplyResources(this.CMDialog1Open, "CMDialog1Open");
			//
			//CMDialog1Save
			//
			resources.ApplyResources(this.CMDialog1Save, "CMDialog1Save");
			//
			//SCSPrecip
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.CANCELBUT;
			this.Controls.Add(this.SSFrame1);
			this.Controls.Add(this.CANCELBUT);
			this.Controls.Add(this.OKBUT);
			this.Controls.Add(this.__SSPanel1_8);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SCSPrecip";
			this.ShowInTaskbar = false;
			this.SSFrame1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
			this.__SSPanel1_8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Image1).EndInit();
			this.ResumeLayout(false);
		}
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic _Grid;
		public virtual C1.Win.C1FlexGrid.Classic.C1FlexGridClassic Grid {
			get { return _Grid; }
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				if (this._Grid != null) {
					this._Grid.AfterEdit -= Grid_AfterEdit;
				}
				this._Grid = value;
				if (this._Grid != null) {
					this._Grid.AfterEdit += Grid_AfterEdit;
				}
			}
		}
	}
}
