namespace Express
{
	public partial class MainMenu : System.Windows.Forms.UserControl
	{
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ImageList ImageList5;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SPINSCALEDOWN = new System.Windows.Forms.Button();
			this.ImgList16 = new System.Windows.Forms.ImageList(this.components);
			this.REDRAW = new System.Windows.Forms.Button();
			this.SPINSCALEUP = new System.Windows.Forms.Button();
			this.SPINXRIGHT = new System.Windows.Forms.Button();
			this.ImgList32 = new System.Windows.Forms.ImageList(this.components);
			this.ZOOMOUTBUT = new System.Windows.Forms.Button();
			this.SPINXLEFT = new System.Windows.Forms.Button();
			this.ZOOMBUT = new System.Windows.Forms.Button();
			this.ProfBut = new System.Windows.Forms.RadioButton();
			this.REDO = new System.Windows.Forms.Button();
			this.EGLBUT = new System.Windows.Forms.CheckBox();
			this.ImageList23 = new System.Windows.Forms.ImageList(this.components);
			this.PCBut = new System.Windows.Forms.RadioButton();
			this.OutlineBut = new System.Windows.Forms.CheckBox();
			this.DiagBut = new System.Windows.Forms.CheckBox();
			this.VolBut = new System.Windows.Forms.CheckBox();
			this.ThreeDBut = new System.Windows.Forms.CheckBox();
			this.ImageList22 = new System.Windows.Forms.ImageList(this.components);
			this.SCROLLY = new System.Windows.Forms.VScrollBar();
			this.SCROLLX = new System.Windows.Forms.HScrollBar();
			this.RunBut = new System.Windows.Forms.Button();
			this.ClearBut = new System.Windows.Forms.Button();
			this.CMDialog1Open = new System.Windows.Forms.OpenFileDialog();
			this.CMDialog1Save = new System.Windows.Forms.SaveFileDialog();
			this.TopPanel = new System.Windows.Forms.Panel();
			this.ButtonUnits = new System.Windows.Forms.Button();
			this.Button5 = new System.Windows.Forms.Button();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button4 = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.Panel = new System.Windows.Forms.Panel();
			this.ScenarioName = new System.Windows.Forms.TextBox();
			this.Tips = new System.Windows.Forms.Label();
			this._Pic2_27 = new System.Windows.Forms.PictureBox();
			this._Pic2_26 = new System.Windows.Forms.PictureBox();
			this._Pic2_25 = new System.Windows.Forms.PictureBox();
			this._Pic2_24 = new System.Windows.Forms.PictureBox();
			this._Pic2_23 = new System.Windows.Forms.PictureBox();
			this._Pic2_22 = new System.Windows.Forms.PictureBox();
			this._Pic2_21 = new System.Windows.Forms.PictureBox();
			this._Pic2_20 = new System.Windows.Forms.PictureBox();
			this._Pic2_19 = new System.Windows.Forms.PictureBox();
			this._Pic2_18 = new System.Windows.Forms.PictureBox();
			this._Pic2_17 = new System.Windows.Forms.PictureBox();
			this._Pic2_16 = new System.Windows.Forms.PictureBox();
			this._Pic2_12 = new System.Windows.Forms.PictureBox();
			this._Pic2_14 = new System.Windows.Forms.PictureBox();
			this._Pic2_15 = new System.Windows.Forms.PictureBox();
			this._Pic2_13 = new System.Windows.Forms.PictureBox();
			this._Pic2_11 = new System.Windows.Forms.PictureBox();
			this._Pic2_10 = new System.Windows.Forms.PictureBox();
			this._Pic2_9 = new System.Windows.Forms.PictureBox();
			this._Pic2_4 = new System.Windows.Forms.PictureBox();
			this._Pic2_6 = new System.Windows.Forms.PictureBox();
			this._Pic2_8 = new System.Windows.Forms.PictureBox();
			this._Pic2_7 = new System.Windows.Forms.PictureBox();
			this._Pic2_5 = new System.Windows.Forms.PictureBox();
			this._Pic2_3 = new System.Windows.Forms.PictureBox();
			this._Pic2_2 = new System.Windows.Forms.PictureBox();
			this._Pic2_1 = new System.Windows.Forms.PictureBox();
			this._Pic2_0 = new System.Windows.Forms.PictureBox();
			this.MainMenu1 = new System.Windows.Forms.MenuStrip();
			this.MNUFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUNew = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUOpen = new System.Windows.Forms.ToolStripMenuItem();
			this._Bar1_0 = new System.Windows.Forms.ToolStripSeparator();
			this.MNUSave = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.Bar2 = new System.Windows.Forms.ToolStripSeparator();
			this.MNUPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUPrintReport = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUPrintTable = new System.Windows.Forms.ToolStripMenuItem();
			this.Bar3 = new System.Windows.Forms.ToolStripSeparator();
			this.MNUExport = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUExportBMP = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUExportResults = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUExportCom = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUExportTab = new System.Windows.Forms.ToolStripMenuItem();
			this.Bar = new System.Windows.Forms.ToolStripSeparator();
			this.MNUExit = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUIDF = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUIDFView = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUIDFNew = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUIDFEastern = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUIDFWestern = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUSCSPrecip = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUHELP = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUHELPContents = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUhydroWEB = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUGoOnline = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUWebHomePage = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUWebTechSupport = new System.Windows.Forms.ToolStripMenuItem();
			this.MNUWebUpdateCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ResultsGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.ScrollPanel = new System.Windows.Forms.Panel();
			this.ChPanelGrid = new System.Windows.Forms.Panel();
			this.RadioButton5 = new System.Windows.Forms.RadioButton();
			this.RadioButton4 = new System.Windows.Forms.RadioButton();
			this.ImageList4 = new System.Windows.Forms.ImageList(this.components);
			this.RadioButton3 = new System.Windows.Forms.RadioButton();
			this.ImageList3 = new System.Windows.Forms.ImageList(this.components);
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.RadioButton0 = new System.Windows.Forms.RadioButton();
			this.ImageList0 = new System.Windows.Forms.ImageList(this.components);
			this.InlPanelGrid = new System.Windows.Forms.Panel();
			this.RadioButton11 = new System.Windows.Forms.RadioButton();
			this.RadioButton6 = new System.Windows.Forms.RadioButton();
			this.RadioButton10 = new System.Windows.Forms.RadioButton();
			this.RadioButton7 = new System.Windows.Forms.RadioButton();
			this.RadioButton9 = new System.Windows.Forms.RadioButton();
			this.RadioButton8 = new System.Windows.Forms.RadioButton();
			this.HydPanelGrid = new System.Windows.Forms.Panel();
			this.RadioButton20 = new System.Windows.Forms.RadioButton();
			this.RadioButton13 = new System.Windows.Forms.RadioButton();
			this.RadioButton12 = new System.Windows.Forms.RadioButton();
			this.WeirPanelGrid = new System.Windows.Forms.Panel();
			this.RadioButton19 = new System.Windows.Forms.RadioButton();
			this.RadioButton18 = new System.Windows.Forms.RadioButton();
			this.RadioButton17 = new System.Windows.Forms.RadioButton();
			this.RadioButton16 = new System.Windows.Forms.RadioButton();
			this.RadioButton15 = new System.Windows.Forms.RadioButton();
			this.RadioButton14 = new System.Windows.Forms.RadioButton();
			this.ImageListTaskBut = new System.Windows.Forms.ImageList(this.components);
			this.TaskBut0 = new System.Windows.Forms.RadioButton();
			this.TaskBut1 = new System.Windows.Forms.RadioButton();
			this.TaskBut2 = new System.Windows.Forms.RadioButton();
			this.TaskBut3 = new System.Windows.Forms.RadioButton();
			this.TaskBut4 = new System.Windows.Forms.RadioButton();
			this.TaskBut5 = new System.Windows.Forms.TableLayoutPanel();
			this.Pic1 = new HydroPictureBox();
			this.Grid = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.GridCR = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.ContextMenuUnits = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.USCustomaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.FileSystemWatcher1 = new System.IO.FileSystemWatcher();
			ImageList5 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList1 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList6 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList7 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList8 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList9 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList10 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList11 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList12 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList13 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList14 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList15 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList16 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList17 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList18 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList19 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList20 = new System.Windows.Forms.ImageList(this.components);
			System.Windows.Forms.ImageList ImageList21 = new System.Windows.Forms.ImageList(this.components);
			this.TopPanel.SuspendLayout();
			this.Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._Pic2_27).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_26).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_25).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_24).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_23).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_22).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_21).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_20).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_19).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_18).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_17).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_16).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_12).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_14).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_15).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_13).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_11).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_10).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_9).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_8).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_0).BeginInit();
			this.MainMenu1.SuspendLayout();
			this.ContextMenuPrint.SuspendLayout();
			this.ChPanelGrid.SuspendLayout();
			this.InlPanelGrid.SuspendLayout();
			this.HydPanelGrid.SuspendLayout();
			this.WeirPanelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Pic1).BeginInit();
			this.Pic1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GridCR).BeginInit();
			this.ContextMenuUnits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.FileSystemWatcher1).BeginInit();
			this.SuspendLayout();
			ImageList5.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList5.ImageStream");
			ImageList5.TransparentColor = System.Drawing.Color.Transparent;
			ImageList5.Images.SetKeyName(0, "UserDefined.ico");
			ImageList5.Images.SetKeyName(1, "UserDefinedH.ico");
			ImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			ImageList1.Images.SetKeyName(0, "Triangular.ico");
			ImageList1.Images.SetKeyName(1, "TriangularH.ico");
			ImageList6.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList6.ImageStream");
			ImageList6.TransparentColor = System.Drawing.Color.Transparent;
			ImageList6.Images.SetKeyName(0, "CURBXP.ico");
			ImageList6.Images.SetKeyName(1, "CURBXPH.ico");
			ImageList7.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList7.ImageStream");
			ImageList7.TransparentColor = System.Drawing.Color.Transparent;
			ImageList7.Images.SetKeyName(0, "GRATExp.ico");
			ImageList7.Images.SetKeyName(1, "GRATExph.ico");
			ImageList8.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList8.ImageStream");
			ImageList8.TransparentColor = System.Drawing.Color.Transparent;
			ImageList8.Images.SetKeyName(0, "comboxp.ico");
			ImageList8.Images.SetKeyName(1, "comboxph.ico");
			ImageList9.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList9.ImageStream");
			ImageList9.TransparentColor = System.Drawing.Color.Transparent;
			ImageList9.Images.SetKeyName(0, "DROPCURBXP.ico");
			ImageList9.Images.SetKeyName(1, "DROPCURBXPH.ico");
			ImageList10.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList10.ImageStream");
			ImageList10.TransparentColor = System.Drawing.Color.Transparent;
			ImageList10.Images.SetKeyName(0, "DROPGRATEXP.ico");
			ImageList10.Images.SetKeyName(1, "DROPGRATEXPH.ico");
			ImageList11.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList11.ImageStream");
			ImageList11.TransparentColor = System.Drawing.Color.Transparent;
			ImageList11.Images.SetKeyName(0, "Slotted.ico");
			ImageList11.Images.SetKeyName(1, "SlottedH.ico");
			ImageList12.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList12.ImageStream");
			ImageList12.TransparentColor = System.Drawing.Color.Transparent;
			ImageList12.Images.SetKeyName(0, "RATXP.ico");
			ImageList12.Images.SetKeyName(1, "RATXPH.ico");
			ImageList13.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList13.ImageStream");
			ImageList13.TransparentColor = System.Drawing.Color.Transparent;
			ImageList13.Images.SetKeyName(0, "SCSMethod.ico");
			ImageList13.Images.SetKeyName(1, "SCSMethodH.ico");
			ImageList14.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList14.ImageStream");
			ImageList14.TransparentColor = System.Drawing.Color.Transparent;
			ImageList14.Images.SetKeyName(0, "RectWeir.ico");
			ImageList14.Images.SetKeyName(1, "RectWeirH.ico");
			ImageList15.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList15.ImageStream");
			ImageList15.TransparentColor = System.Drawing.Color.Transparent;
			ImageList15.Images.SetKeyName(0, "CompWeirB.ico");
			ImageList15.Images.SetKeyName(1, "CompWeirBH.ico");
			ImageList16.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList16.ImageStream");
			ImageList16.TransparentColor = System.Drawing.Color.Transparent;
			ImageList16.Images.SetKeyName(0, "CirWeir.ico");
			ImageList16.Images.SetKeyName(1, "CirWeirH.ico");
			ImageList17.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList17.ImageStream");
			ImageList17.TransparentColor = System.Drawing.Color.Transparent;
			ImageList17.Images.SetKeyName(0, "V-Notch.ico");
			ImageList17.Images.SetKeyName(1, "V-NotchH.ico");
			ImageList18.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList18.ImageStream");
			ImageList18.TransparentColor = System.Drawing.Color.Transparent;
			ImageList18.Images.SetKeyName(0, "TrapezoidalWeir.ico");
			ImageList18.Images.SetKeyName(1, "TrapezoidalWeirH.ico");
			ImageList19.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList19.ImageStream");
			ImageList19.TransparentColor = System.Drawing.Color.Transparent;
			ImageList19.Images.SetKeyName(0, "PropWeir.ico");
			ImageList19.Images.SetKeyName(1, "PropWeirH.ico");
			ImageList20.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList20.ImageStream");
			ImageList20.TransparentColor = System.Drawing.Color.Transparent;
			ImageList20.Images.SetKeyName(0, "MODRATXP.ico");
			ImageList20.Images.SetKeyName(1, "MODRATXPH.ico");
			ImageList21.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList21.ImageStream");
			ImageList21.TransparentColor = System.Drawing.Color.Transparent;
			ImageList21.Images.SetKeyName(0, "Printxp.ico");
			// 
			// SPINSCALEDOWN
			// 
			this.SPINSCALEDOWN.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.SPINSCALEDOWN, "SPINSCALEDOWN");
			this.SPINSCALEDOWN.ImageList = this.ImgList16;
			this.SPINSCALEDOWN.Name = "SPINSCALEDOWN";
			this.ToolTip1.SetToolTip(this.SPINSCALEDOWN, resources.GetString("SPINSCALEDOWN.ToolTip"));
			this.SPINSCALEDOWN.UseVisualStyleBackColor = true;
			// 
			// ImgList16
			// 
			this.ImgList16.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImgList16.ImageStream");
			this.ImgList16.TransparentColor = System.Drawing.Color.Transparent;
			this.ImgList16.Images.SetKeyName(0, "up.ico");
			this.ImgList16.Images.SetKeyName(1, "down.ico");
			// 
			// REDRAW
			// 
			resources.ApplyResources(this.REDRAW, "REDRAW");
			this.REDRAW.Name = "REDRAW";
			this.ToolTip1.SetToolTip(this.REDRAW, resources.GetString("REDRAW.ToolTip"));
			this.REDRAW.UseVisualStyleBackColor = true;
			// 
			// SPINSCALEUP
			// 
			this.SPINSCALEUP.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.SPINSCALEUP, "SPINSCALEUP");
			this.SPINSCALEUP.ImageList = this.ImgList16;
			this.SPINSCALEUP.Name = "SPINSCALEUP";
			this.ToolTip1.SetToolTip(this.SPINSCALEUP, resources.GetString("SPINSCALEUP.ToolTip"));
			this.SPINSCALEUP.UseVisualStyleBackColor = true;
			// 
			// SPINXRIGHT
			// 
			this.SPINXRIGHT.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.SPINXRIGHT, "SPINXRIGHT");
			this.SPINXRIGHT.ImageList = this.ImgList32;
			this.SPINXRIGHT.Name = "SPINXRIGHT";
			this.ToolTip1.SetToolTip(this.SPINXRIGHT, resources.GetString("SPINXRIGHT.ToolTip"));
			this.SPINXRIGHT.UseVisualStyleBackColor = true;
			// 
			// ImgList32
			// 
			this.ImgList32.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImgList32.ImageStream");
			this.ImgList32.TransparentColor = System.Drawing.Color.Transparent;
			this.ImgList32.Images.SetKeyName(0, "left.ico");
			this.ImgList32.Images.SetKeyName(1, "right.ico");
			// 
			// ZOOMOUTBUT
			// 
			resources.ApplyResources(this.ZOOMOUTBUT, "ZOOMOUTBUT");
			this.ZOOMOUTBUT.Name = "ZOOMOUTBUT";
			this.ToolTip1.SetToolTip(this.ZOOMOUTBUT, resources.GetString("ZOOMOUTBUT.ToolTip"));
			this.ZOOMOUTBUT.UseVisualStyleBackColor = true;
			// 
			// SPINXLEFT
			// 
			this.SPINXLEFT.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.SPINXLEFT, "SPINXLEFT");
			this.SPINXLEFT.ImageList = this.ImgList32;
			this.SPINXLEFT.Name = "SPINXLEFT";
			this.ToolTip1.SetToolTip(this.SPINXLEFT, resources.GetString("SPINXLEFT.ToolTip"));
			this.SPINXLEFT.UseVisualStyleBackColor = true;
			// 
			// ZOOMBUT
			// 
			resources.ApplyResources(this.ZOOMBUT, "ZOOMBUT");
			this.ZOOMBUT.Name = "ZOOMBUT";
			this.ToolTip1.SetToolTip(this.ZOOMBUT, resources.GetString("ZOOMBUT.ToolTip"));
			this.ZOOMBUT.UseVisualStyleBackColor = true;
			// 
			// ProfBut
			// 
			resources.ApplyResources(this.ProfBut, "ProfBut");
			this.ProfBut.Checked = true;
			this.ProfBut.Name = "ProfBut";
			this.ProfBut.TabStop = true;
			this.ToolTip1.SetToolTip(this.ProfBut, resources.GetString("ProfBut.ToolTip"));
			this.ProfBut.UseVisualStyleBackColor = true;
			// 
			// REDO
			// 
			resources.ApplyResources(this.REDO, "REDO");
			this.REDO.Name = "REDO";
			this.ToolTip1.SetToolTip(this.REDO, resources.GetString("REDO.ToolTip"));
			this.REDO.UseVisualStyleBackColor = true;
			// 
			// EGLBUT
			// 
			resources.ApplyResources(this.EGLBUT, "EGLBUT");
			this.EGLBUT.ImageList = this.ImageList23;
			this.EGLBUT.Name = "EGLBUT";
			this.ToolTip1.SetToolTip(this.EGLBUT, resources.GetString("EGLBUT.ToolTip"));
			this.EGLBUT.UseVisualStyleBackColor = true;
			// 
			// ImageList23
			// 
			this.ImageList23.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList23.ImageStream");
			this.ImageList23.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList23.Images.SetKeyName(0, "EGLBUT.ico");
			this.ImageList23.Images.SetKeyName(1, "EGLBUTOff.ico");
			// 
			// PCBut
			// 
			resources.ApplyResources(this.PCBut, "PCBut");
			this.PCBut.Name = "PCBut";
			this.ToolTip1.SetToolTip(this.PCBut, resources.GetString("PCBut.ToolTip"));
			this.PCBut.UseVisualStyleBackColor = true;
			// 
			// OutlineBut
			// 
			resources.ApplyResources(this.OutlineBut, "OutlineBut");
			this.OutlineBut.Checked = true;
			this.OutlineBut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.OutlineBut.Name = "OutlineBut";
			this.ToolTip1.SetToolTip(this.OutlineBut, resources.GetString("OutlineBut.ToolTip"));
			this.OutlineBut.UseVisualStyleBackColor = true;
			// 
			// DiagBut
			// 
			resources.ApplyResources(this.DiagBut, "DiagBut");
			this.DiagBut.Name = "DiagBut";
			this.ToolTip1.SetToolTip(this.DiagBut, resources.GetString("DiagBut.ToolTip"));
			this.DiagBut.UseVisualStyleBackColor = true;
			// 
			// VolBut
			// 
			resources.ApplyResources(this.VolBut, "VolBut");
			this.VolBut.Name = "VolBut";
			this.ToolTip1.SetToolTip(this.VolBut, resources.GetString("VolBut.ToolTip"));
			this.VolBut.UseVisualStyleBackColor = true;
			// 
			// ThreeDBut
			// 
			resources.ApplyResources(this.ThreeDBut, "ThreeDBut");
			this.ThreeDBut.ImageList = this.ImageList22;
			this.ThreeDBut.Name = "ThreeDBut";
			this.ToolTip1.SetToolTip(this.ThreeDBut, resources.GetString("ThreeDBut.ToolTip"));
			this.ThreeDBut.UseVisualStyleBackColor = true;
			// 
			// ImageList22
			// 
			this.ImageList22.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList22.ImageStream");
			this.ImageList22.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList22.Images.SetKeyName(0, "2dInlet.ico");
			this.ImageList22.Images.SetKeyName(1, "3dInlet.ico");
			// 
			// SCROLLY
			// 
			this.SCROLLY.Cursor = System.Windows.Forms.Cursors.Default;
			this.SCROLLY.LargeChange = 1;
			resources.ApplyResources(this.SCROLLY, "SCROLLY");
			this.SCROLLY.Maximum = 32767;
			this.SCROLLY.Name = "SCROLLY";
			// 
			// SCROLLX
			// 
			this.SCROLLX.Cursor = System.Windows.Forms.Cursors.Default;
			this.SCROLLX.LargeChange = 1;
			resources.ApplyResources(this.SCROLLX, "SCROLLX");
			this.SCROLLX.Maximum = 32767;
			this.SCROLLX.Name = "SCROLLX";
			// 
			// RunBut
			// 
			this.RunBut.BackColor = System.Drawing.SystemColors.Control;
			this.RunBut.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.RunBut, "RunBut");
			this.RunBut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.RunBut.Name = "RunBut";
			this.RunBut.UseVisualStyleBackColor = false;
			// 
			// ClearBut
			// 
			this.ClearBut.BackColor = System.Drawing.SystemColors.Control;
			this.ClearBut.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.ClearBut, "ClearBut");
			this.ClearBut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ClearBut.Name = "ClearBut";
			this.ClearBut.UseVisualStyleBackColor = false;
			// 
			// CMDialog1Open
			// 
			resources.ApplyResources(this.CMDialog1Open, "CMDialog1Open");
			// 
			// CMDialog1Save
			// 
			resources.ApplyResources(this.CMDialog1Save, "CMDialog1Save");
			// 
			// TopPanel
			// 
			this.TopPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TopPanel.Controls.Add(this.ButtonUnits);
			this.TopPanel.Controls.Add(this.Button5);
			this.TopPanel.Controls.Add(this.Button1);
			this.TopPanel.Controls.Add(this.Button4);
			this.TopPanel.Controls.Add(this.Button2);
			this.TopPanel.Controls.Add(this.Button3);
			resources.ApplyResources(this.TopPanel, "TopPanel");
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Tag = "SSPanel";
			// 
			// ButtonUnits
			// 
			this.ButtonUnits.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.ButtonUnits, "ButtonUnits");
			this.ButtonUnits.Name = "ButtonUnits";
			this.ButtonUnits.UseVisualStyleBackColor = true;
			// 
			// Button5
			// 
			this.Button5.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.Button5, "Button5");
			this.Button5.Name = "Button5";
			this.Button5.UseVisualStyleBackColor = true;
			// 
			// Button1
			// 
			this.Button1.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.Button1, "Button1");
			this.Button1.Name = "Button1";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// Button4
			// 
			this.Button4.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.Button4, "Button4");
			this.Button4.Name = "Button4";
			this.Button4.UseVisualStyleBackColor = true;
			// 
			// Button2
			// 
			this.Button2.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.Button2, "Button2");
			this.Button2.Name = "Button2";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// Button3
			// 
			this.Button3.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.Button3, "Button3");
			this.Button3.ImageList = ImageList21;
			this.Button3.Name = "Button3";
			this.Button3.UseVisualStyleBackColor = true;
			// 
			// Panel
			// 
			this.Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel.Controls.Add(this.SPINSCALEDOWN);
			this.Panel.Controls.Add(this.REDRAW);
			this.Panel.Controls.Add(this.SPINSCALEUP);
			this.Panel.Controls.Add(this.SPINXRIGHT);
			this.Panel.Controls.Add(this.ZOOMOUTBUT);
			this.Panel.Controls.Add(this.SPINXLEFT);
			this.Panel.Controls.Add(this.ZOOMBUT);
			this.Panel.Controls.Add(this.ProfBut);
			this.Panel.Controls.Add(this.REDO);
			this.Panel.Controls.Add(this.ScenarioName);
			this.Panel.Controls.Add(this.EGLBUT);
			this.Panel.Controls.Add(this.PCBut);
			this.Panel.Controls.Add(this.OutlineBut);
			this.Panel.Controls.Add(this.DiagBut);
			this.Panel.Controls.Add(this.VolBut);
			this.Panel.Controls.Add(this.ThreeDBut);
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Name = "Panel";
			this.Panel.Tag = "SSPanel";
			// 
			// ScenarioName
			// 
			this.ScenarioName.AcceptsReturn = true;
			this.ScenarioName.BackColor = System.Drawing.SystemColors.Window;
			this.ScenarioName.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.ScenarioName, "ScenarioName");
			this.ScenarioName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ScenarioName.Name = "ScenarioName";
			// 
			// Tips
			// 
			resources.ApplyResources(this.Tips, "Tips");
			this.Tips.BackColor = System.Drawing.SystemColors.Control;
			this.Tips.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Tips.Cursor = System.Windows.Forms.Cursors.Default;
			this.Tips.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Tips.Name = "Tips";
			// 
			// _Pic2_27
			// 
			this._Pic2_27.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_27.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_27, "_Pic2_27");
			this._Pic2_27.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_27.Name = "_Pic2_27";
			this._Pic2_27.TabStop = false;
			// 
			// _Pic2_26
			// 
			this._Pic2_26.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_26.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_26, "_Pic2_26");
			this._Pic2_26.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_26.Name = "_Pic2_26";
			this._Pic2_26.TabStop = false;
			// 
			// _Pic2_25
			// 
			this._Pic2_25.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_25.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_25, "_Pic2_25");
			this._Pic2_25.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_25.Name = "_Pic2_25";
			this._Pic2_25.TabStop = false;
			// 
			// _Pic2_24
			// 
			this._Pic2_24.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_24.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_24, "_Pic2_24");
			this._Pic2_24.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_24.Name = "_Pic2_24";
			this._Pic2_24.TabStop = false;
			// 
			// _Pic2_23
			// 
			this._Pic2_23.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_23.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_23, "_Pic2_23");
			this._Pic2_23.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_23.Name = "_Pic2_23";
			this._Pic2_23.TabStop = false;
			// 
			// _Pic2_22
			// 
			this._Pic2_22.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_22.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_22, "_Pic2_22");
			this._Pic2_22.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_22.Name = "_Pic2_22";
			this._Pic2_22.TabStop = false;
			// 
			// _Pic2_21
			// 
			this._Pic2_21.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_21.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_21, "_Pic2_21");
			this._Pic2_21.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_21.Name = "_Pic2_21";
			this._Pic2_21.TabStop = false;
			// 
			// _Pic2_20
			// 
			this._Pic2_20.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_20.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_20, "_Pic2_20");
			this._Pic2_20.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_20.Name = "_Pic2_20";
			this._Pic2_20.TabStop = false;
			// 
			// _Pic2_19
			// 
			this._Pic2_19.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_19.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_19, "_Pic2_19");
			this._Pic2_19.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_19.Name = "_Pic2_19";
			this._Pic2_19.TabStop = false;
			// 
			// _Pic2_18
			// 
			this._Pic2_18.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_18.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_18, "_Pic2_18");
			this._Pic2_18.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_18.Name = "_Pic2_18";
			this._Pic2_18.TabStop = false;
			// 
			// _Pic2_17
			// 
			this._Pic2_17.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_17.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_17, "_Pic2_17");
			this._Pic2_17.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_17.Name = "_Pic2_17";
			this._Pic2_17.TabStop = false;
			// 
			// _Pic2_16
			// 
			this._Pic2_16.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_16.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_16, "_Pic2_16");
			this._Pic2_16.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_16.Name = "_Pic2_16";
			this._Pic2_16.TabStop = false;
			// 
			// _Pic2_12
			// 
			this._Pic2_12.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_12.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_12, "_Pic2_12");
			this._Pic2_12.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_12.Name = "_Pic2_12";
			this._Pic2_12.TabStop = false;
			// 
			// _Pic2_14
			// 
			this._Pic2_14.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_14.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_14, "_Pic2_14");
			this._Pic2_14.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_14.Name = "_Pic2_14";
			this._Pic2_14.TabStop = false;
			// 
			// _Pic2_15
			// 
			this._Pic2_15.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_15.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_15, "_Pic2_15");
			this._Pic2_15.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_15.Name = "_Pic2_15";
			this._Pic2_15.TabStop = false;
			// 
			// _Pic2_13
			// 
			this._Pic2_13.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_13.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_13, "_Pic2_13");
			this._Pic2_13.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_13.Name = "_Pic2_13";
			this._Pic2_13.TabStop = false;
			// 
			// _Pic2_11
			// 
			this._Pic2_11.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_11.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_11, "_Pic2_11");
			this._Pic2_11.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_11.Name = "_Pic2_11";
			this._Pic2_11.TabStop = false;
			// 
			// _Pic2_10
			// 
			this._Pic2_10.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_10.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_10, "_Pic2_10");
			this._Pic2_10.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_10.Name = "_Pic2_10";
			this._Pic2_10.TabStop = false;
			// 
			// _Pic2_9
			// 
			this._Pic2_9.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_9.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_9, "_Pic2_9");
			this._Pic2_9.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_9.Name = "_Pic2_9";
			this._Pic2_9.TabStop = false;
			// 
			// _Pic2_4
			// 
			this._Pic2_4.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_4.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_4, "_Pic2_4");
			this._Pic2_4.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_4.Name = "_Pic2_4";
			this._Pic2_4.TabStop = false;
			// 
			// _Pic2_6
			// 
			this._Pic2_6.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_6.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_6, "_Pic2_6");
			this._Pic2_6.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_6.Name = "_Pic2_6";
			this._Pic2_6.TabStop = false;
			// 
			// _Pic2_8
			// 
			this._Pic2_8.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_8.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_8, "_Pic2_8");
			this._Pic2_8.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_8.Name = "_Pic2_8";
			this._Pic2_8.TabStop = false;
			// 
			// _Pic2_7
			// 
			this._Pic2_7.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_7.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_7, "_Pic2_7");
			this._Pic2_7.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_7.Name = "_Pic2_7";
			this._Pic2_7.TabStop = false;
			// 
			// _Pic2_5
			// 
			this._Pic2_5.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_5.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_5, "_Pic2_5");
			this._Pic2_5.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_5.Name = "_Pic2_5";
			this._Pic2_5.TabStop = false;
			// 
			// _Pic2_3
			// 
			this._Pic2_3.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_3.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_3, "_Pic2_3");
			this._Pic2_3.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_3.Name = "_Pic2_3";
			this._Pic2_3.TabStop = false;
			// 
			// _Pic2_2
			// 
			this._Pic2_2.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_2.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_2, "_Pic2_2");
			this._Pic2_2.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_2.Name = "_Pic2_2";
			this._Pic2_2.TabStop = false;
			// 
			// _Pic2_1
			// 
			this._Pic2_1.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_1, "_Pic2_1");
			this._Pic2_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_1.Name = "_Pic2_1";
			this._Pic2_1.TabStop = false;
			// 
			// _Pic2_0
			// 
			this._Pic2_0.BackColor = System.Drawing.SystemColors.Window;
			this._Pic2_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Pic2_0.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Pic2_0, "_Pic2_0");
			this._Pic2_0.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Pic2_0.Name = "_Pic2_0";
			this._Pic2_0.TabStop = false;
			// 
			// MainMenu1
			// 
			this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUFile,
			this.MNUEdit,
			this.MNUHELP});
			resources.ApplyResources(this.MainMenu1, "MainMenu1");
			this.MainMenu1.Name = "MainMenu1";
			// 
			// MNUFile
			// 
			this.MNUFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUNew,
			this.MNUOpen,
			this._Bar1_0,
			this.MNUSave,
			this.MNUSaveAs,
			this.Bar2,
			this.MNUPrint,
			this.Bar3,
			this.MNUExport,
			this.Bar,
			this.MNUExit});
			this.MNUFile.Name = "MNUFile";
			resources.ApplyResources(this.MNUFile, "MNUFile");
			// 
			// MNUNew
			// 
			this.MNUNew.Name = "MNUNew";
			resources.ApplyResources(this.MNUNew, "MNUNew");
			// 
			// MNUOpen
			// 
			this.MNUOpen.Name = "MNUOpen";
			resources.ApplyResources(this.MNUOpen, "MNUOpen");
			// 
			// _Bar1_0
			// 
			this._Bar1_0.Name = "_Bar1_0";
			resources.ApplyResources(this._Bar1_0, "_Bar1_0");
			// 
			// MNUSave
			// 
			this.MNUSave.Name = "MNUSave";
			resources.ApplyResources(this.MNUSave, "MNUSave");
			// 
			// MNUSaveAs
			// 
			this.MNUSaveAs.Name = "MNUSaveAs";
			resources.ApplyResources(this.MNUSaveAs, "MNUSaveAs");
			// 
			// Bar2
			// 
			this.Bar2.Name = "Bar2";
			resources.ApplyResources(this.Bar2, "Bar2");
			// 
			// MNUPrint
			// 
			this.MNUPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUPrintReport,
			this.MNUPrintTable});
			this.MNUPrint.Name = "MNUPrint";
			resources.ApplyResources(this.MNUPrint, "MNUPrint");
			// 
			// MNUPrintReport
			// 
			this.MNUPrintReport.Name = "MNUPrintReport";
			resources.ApplyResources(this.MNUPrintReport, "MNUPrintReport");
			// 
			// MNUPrintTable
			// 
			this.MNUPrintTable.Name = "MNUPrintTable";
			resources.ApplyResources(this.MNUPrintTable, "MNUPrintTable");
			// 
			// Bar3
			// 
			this.Bar3.Name = "Bar3";
			resources.ApplyResources(this.Bar3, "Bar3");
			// 
			// MNUExport
			// 
			this.MNUExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUExportBMP,
			this.MNUExportResults});
			this.MNUExport.Name = "MNUExport";
			resources.ApplyResources(this.MNUExport, "MNUExport");
			// 
			// MNUExportBMP
			// 
			this.MNUExportBMP.Name = "MNUExportBMP";
			resources.ApplyResources(this.MNUExportBMP, "MNUExportBMP");
			// 
			// MNUExportResults
			// 
			this.MNUExportResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUExportCom,
			this.MNUExportTab});
			this.MNUExportResults.Name = "MNUExportResults";
			resources.ApplyResources(this.MNUExportResults, "MNUExportResults");
			// 
			// MNUExportCom
			// 
			this.MNUExportCom.Name = "MNUExportCom";
			resources.ApplyResources(this.MNUExportCom, "MNUExportCom");
			// 
			// MNUExportTab
			// 
			this.MNUExportTab.Name = "MNUExportTab";
			resources.ApplyResources(this.MNUExportTab, "MNUExportTab");
			// 
			// Bar
			// 
			this.Bar.Name = "Bar";
			resources.ApplyResources(this.Bar, "Bar");
			// 
			// MNUExit
			// 
			this.MNUExit.Name = "MNUExit";
			resources.ApplyResources(this.MNUExit, "MNUExit");
			// 
			// MNUEdit
			// 
			this.MNUEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUIDF,
			this.MNUSCSPrecip});
			this.MNUEdit.Name = "MNUEdit";
			resources.ApplyResources(this.MNUEdit, "MNUEdit");
			// 
			// MNUIDF
			// 
			this.MNUIDF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUIDFView,
			this.MNUIDFNew});
			this.MNUIDF.Name = "MNUIDF";
			resources.ApplyResources(this.MNUIDF, "MNUIDF");
			// 
			// MNUIDFView
			// 
			this.MNUIDFView.Name = "MNUIDFView";
			resources.ApplyResources(this.MNUIDFView, "MNUIDFView");
			// 
			// MNUIDFNew
			// 
			this.MNUIDFNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUIDFEastern,
			this.MNUIDFWestern});
			this.MNUIDFNew.Name = "MNUIDFNew";
			resources.ApplyResources(this.MNUIDFNew, "MNUIDFNew");
			// 
			// MNUIDFEastern
			// 
			this.MNUIDFEastern.Name = "MNUIDFEastern";
			resources.ApplyResources(this.MNUIDFEastern, "MNUIDFEastern");
			// 
			// MNUIDFWestern
			// 
			this.MNUIDFWestern.Name = "MNUIDFWestern";
			resources.ApplyResources(this.MNUIDFWestern, "MNUIDFWestern");
			// 
			// MNUSCSPrecip
			// 
			this.MNUSCSPrecip.Name = "MNUSCSPrecip";
			resources.ApplyResources(this.MNUSCSPrecip, "MNUSCSPrecip");
			// 
			// MNUHELP
			// 
			this.MNUHELP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUHELPContents,
			this.MNUhydroWEB,
			this.MNUGoOnline});
			this.MNUHELP.Name = "MNUHELP";
			resources.ApplyResources(this.MNUHELP, "MNUHELP");
			// 
			// MNUHELPContents
			// 
			this.MNUHELPContents.Name = "MNUHELPContents";
			resources.ApplyResources(this.MNUHELPContents, "MNUHELPContents");
			// 
			// MNUhydroWEB
			// 
			this.MNUhydroWEB.Name = "MNUhydroWEB";
			resources.ApplyResources(this.MNUhydroWEB, "MNUhydroWEB");
			// 
			// MNUGoOnline
			// 
			this.MNUGoOnline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MNUWebHomePage,
			this.MNUWebTechSupport,
			this.MNUWebUpdateCheck});
			resources.ApplyResources(this.MNUGoOnline, "MNUGoOnline");
			this.MNUGoOnline.Name = "MNUGoOnline";
			// 
			// MNUWebHomePage
			// 
			this.MNUWebHomePage.Name = "MNUWebHomePage";
			resources.ApplyResources(this.MNUWebHomePage, "MNUWebHomePage");
			// 
			// MNUWebTechSupport
			// 
			this.MNUWebTechSupport.Name = "MNUWebTechSupport";
			resources.ApplyResources(this.MNUWebTechSupport, "MNUWebTechSupport");
			// 
			// MNUWebUpdateCheck
			// 
			this.MNUWebUpdateCheck.Name = "MNUWebUpdateCheck";
			resources.ApplyResources(this.MNUWebUpdateCheck, "MNUWebUpdateCheck");
			// 
			// ContextMenuPrint
			// 
			this.ContextMenuPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ReportToolStripMenuItem,
			this.ResultsGridToolStripMenuItem});
			this.ContextMenuPrint.Name = "ContextMenuPrint";
			resources.ApplyResources(this.ContextMenuPrint, "ContextMenuPrint");
			// 
			// ReportToolStripMenuItem
			// 
			this.ReportToolStripMenuItem.Name = "ReportToolStripMenuItem";
			resources.ApplyResources(this.ReportToolStripMenuItem, "ReportToolStripMenuItem");
			// 
			// ResultsGridToolStripMenuItem
			// 
			this.ResultsGridToolStripMenuItem.Name = "ResultsGridToolStripMenuItem";
			resources.ApplyResources(this.ResultsGridToolStripMenuItem, "ResultsGridToolStripMenuItem");
			// 
			// ProgressBar
			// 
			resources.ApplyResources(this.ProgressBar, "ProgressBar");
			this.ProgressBar.Name = "ProgressBar";
			// 
			// ScrollPanel
			// 
			this.ScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.ScrollPanel, "ScrollPanel");
			this.ScrollPanel.Name = "ScrollPanel";
			// 
			// ChPanelGrid
			// 
			this.ChPanelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ChPanelGrid.Controls.Add(this.RadioButton5);
			this.ChPanelGrid.Controls.Add(this.RadioButton4);
			this.ChPanelGrid.Controls.Add(this.RadioButton3);
			this.ChPanelGrid.Controls.Add(this.RadioButton2);
			this.ChPanelGrid.Controls.Add(this.RadioButton1);
			this.ChPanelGrid.Controls.Add(this.RadioButton0);
			resources.ApplyResources(this.ChPanelGrid, "ChPanelGrid");
			this.ChPanelGrid.Name = "ChPanelGrid";
			this.ChPanelGrid.Tag = "SSPanel";
			// 
			// RadioButton5
			// 
			resources.ApplyResources(this.RadioButton5, "RadioButton5");
			this.RadioButton5.ImageList = ImageList5;
			this.RadioButton5.Name = "RadioButton5";
			this.RadioButton5.UseVisualStyleBackColor = true;
			// 
			// RadioButton4
			// 
			resources.ApplyResources(this.RadioButton4, "RadioButton4");
			this.RadioButton4.ImageList = this.ImageList4;
			this.RadioButton4.Name = "RadioButton4";
			this.RadioButton4.UseVisualStyleBackColor = true;
			// 
			// ImageList4
			// 
			this.ImageList4.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList4.ImageStream");
			this.ImageList4.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList4.Images.SetKeyName(0, "pipe_express.ico");
			this.ImageList4.Images.SetKeyName(1, "pipeH.ico");
			// 
			// RadioButton3
			// 
			resources.ApplyResources(this.RadioButton3, "RadioButton3");
			this.RadioButton3.ImageList = this.ImageList3;
			this.RadioButton3.Name = "RadioButton3";
			this.RadioButton3.UseVisualStyleBackColor = true;
			// 
			// ImageList3
			// 
			this.ImageList3.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList3.ImageStream");
			this.ImageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList3.Images.SetKeyName(0, "Gutter.ico");
			this.ImageList3.Images.SetKeyName(1, "GutterH.ico");
			// 
			// RadioButton2
			// 
			resources.ApplyResources(this.RadioButton2, "RadioButton2");
			this.RadioButton2.ImageList = this.ImageList2;
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.UseVisualStyleBackColor = true;
			// 
			// ImageList2
			// 
			this.ImageList2.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList2.ImageStream");
			this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList2.Images.SetKeyName(0, "trapezoidal.ico");
			this.ImageList2.Images.SetKeyName(1, "trapezoidalH.ico");
			// 
			// RadioButton1
			// 
			resources.ApplyResources(this.RadioButton1, "RadioButton1");
			this.RadioButton1.ImageList = ImageList1;
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.UseVisualStyleBackColor = true;
			// 
			// RadioButton0
			// 
			resources.ApplyResources(this.RadioButton0, "RadioButton0");
			this.RadioButton0.Checked = true;
			this.RadioButton0.ImageList = this.ImageList0;
			this.RadioButton0.Name = "RadioButton0";
			this.RadioButton0.TabStop = true;
			this.RadioButton0.UseVisualStyleBackColor = true;
			// 
			// ImageList0
			// 
			this.ImageList0.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList0.ImageStream");
			this.ImageList0.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList0.Images.SetKeyName(0, "rectangular.ico");
			this.ImageList0.Images.SetKeyName(1, "rectangularH.ico");
			// 
			// InlPanelGrid
			// 
			this.InlPanelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.InlPanelGrid.Controls.Add(this.RadioButton11);
			this.InlPanelGrid.Controls.Add(this.RadioButton6);
			this.InlPanelGrid.Controls.Add(this.RadioButton10);
			this.InlPanelGrid.Controls.Add(this.RadioButton7);
			this.InlPanelGrid.Controls.Add(this.RadioButton9);
			this.InlPanelGrid.Controls.Add(this.RadioButton8);
			resources.ApplyResources(this.InlPanelGrid, "InlPanelGrid");
			this.InlPanelGrid.Name = "InlPanelGrid";
			this.InlPanelGrid.Tag = "SSPanel";
			// 
			// RadioButton11
			// 
			resources.ApplyResources(this.RadioButton11, "RadioButton11");
			this.RadioButton11.ImageList = ImageList11;
			this.RadioButton11.Name = "RadioButton11";
			this.RadioButton11.UseVisualStyleBackColor = true;
			// 
			// RadioButton6
			// 
			resources.ApplyResources(this.RadioButton6, "RadioButton6");
			this.RadioButton6.Checked = true;
			this.RadioButton6.ImageList = ImageList6;
			this.RadioButton6.Name = "RadioButton6";
			this.RadioButton6.TabStop = true;
			this.RadioButton6.UseVisualStyleBackColor = true;
			// 
			// RadioButton10
			// 
			resources.ApplyResources(this.RadioButton10, "RadioButton10");
			this.RadioButton10.ImageList = ImageList10;
			this.RadioButton10.Name = "RadioButton10";
			this.RadioButton10.UseVisualStyleBackColor = true;
			// 
			// RadioButton7
			// 
			resources.ApplyResources(this.RadioButton7, "RadioButton7");
			this.RadioButton7.ImageList = ImageList7;
			this.RadioButton7.Name = "RadioButton7";
			this.RadioButton7.UseVisualStyleBackColor = true;
			// 
			// RadioButton9
			// 
			resources.ApplyResources(this.RadioButton9, "RadioButton9");
			this.RadioButton9.ImageList = ImageList9;
			this.RadioButton9.Name = "RadioButton9";
			this.RadioButton9.UseVisualStyleBackColor = true;
			// 
			// RadioButton8
			// 
			resources.ApplyResources(this.RadioButton8, "RadioButton8");
			this.RadioButton8.ImageList = ImageList8;
			this.RadioButton8.Name = "RadioButton8";
			this.RadioButton8.UseVisualStyleBackColor = true;
			// 
			// HydPanelGrid
			// 
			this.HydPanelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HydPanelGrid.Controls.Add(this.RadioButton20);
			this.HydPanelGrid.Controls.Add(this.RadioButton13);
			this.HydPanelGrid.Controls.Add(this.RadioButton12);
			resources.ApplyResources(this.HydPanelGrid, "HydPanelGrid");
			this.HydPanelGrid.Name = "HydPanelGrid";
			this.HydPanelGrid.Tag = "SSPanel";
			// 
			// RadioButton20
			// 
			resources.ApplyResources(this.RadioButton20, "RadioButton20");
			this.RadioButton20.ImageList = ImageList20;
			this.RadioButton20.Name = "RadioButton20";
			this.RadioButton20.UseVisualStyleBackColor = true;
			// 
			// RadioButton13
			// 
			resources.ApplyResources(this.RadioButton13, "RadioButton13");
			this.RadioButton13.ImageList = ImageList13;
			this.RadioButton13.Name = "RadioButton13";
			this.RadioButton13.UseVisualStyleBackColor = true;
			// 
			// RadioButton12
			// 
			resources.ApplyResources(this.RadioButton12, "RadioButton12");
			this.RadioButton12.Checked = true;
			this.RadioButton12.ImageList = ImageList12;
			this.RadioButton12.Name = "RadioButton12";
			this.RadioButton12.TabStop = true;
			this.RadioButton12.UseVisualStyleBackColor = true;
			// 
			// WeirPanelGrid
			// 
			this.WeirPanelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.WeirPanelGrid.Controls.Add(this.RadioButton19);
			this.WeirPanelGrid.Controls.Add(this.RadioButton18);
			this.WeirPanelGrid.Controls.Add(this.RadioButton17);
			this.WeirPanelGrid.Controls.Add(this.RadioButton16);
			this.WeirPanelGrid.Controls.Add(this.RadioButton15);
			this.WeirPanelGrid.Controls.Add(this.RadioButton14);
			resources.ApplyResources(this.WeirPanelGrid, "WeirPanelGrid");
			this.WeirPanelGrid.Name = "WeirPanelGrid";
			this.WeirPanelGrid.Tag = "SSPanel";
			// 
			// RadioButton19
			// 
			resources.ApplyResources(this.RadioButton19, "RadioButton19");
			this.RadioButton19.ImageList = ImageList19;
			this.RadioButton19.Name = "RadioButton19";
			this.RadioButton19.UseVisualStyleBackColor = true;
			// 
			// RadioButton18
			// 
			resources.ApplyResources(this.RadioButton18, "RadioButton18");
			this.RadioButton18.ImageList = ImageList18;
			this.RadioButton18.Name = "RadioButton18";
			this.RadioButton18.UseVisualStyleBackColor = true;
			// 
			// RadioButton17
			// 
			resources.ApplyResources(this.RadioButton17, "RadioButton17");
			this.RadioButton17.ImageList = ImageList17;
			this.RadioButton17.Name = "RadioButton17";
			this.RadioButton17.UseVisualStyleBackColor = true;
			// 
			// RadioButton16
			// 
			resources.ApplyResources(this.RadioButton16, "RadioButton16");
			this.RadioButton16.ImageList = ImageList16;
			this.RadioButton16.Name = "RadioButton16";
			this.RadioButton16.UseVisualStyleBackColor = true;
			// 
			// RadioButton15
			// 
			resources.ApplyResources(this.RadioButton15, "RadioButton15");
			this.RadioButton15.ImageList = ImageList15;
			this.RadioButton15.Name = "RadioButton15";
			this.RadioButton15.UseVisualStyleBackColor = true;
			// 
			// RadioButton14
			// 
			resources.ApplyResources(this.RadioButton14, "RadioButton14");
			this.RadioButton14.Checked = true;
			this.RadioButton14.ImageList = ImageList14;
			this.RadioButton14.Name = "RadioButton14";
			this.RadioButton14.TabStop = true;
			this.RadioButton14.UseVisualStyleBackColor = true;
			// 
			// ImageListTaskBut
			// 
			this.ImageListTaskBut.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageListTaskBut.ImageStream");
			this.ImageListTaskBut.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageListTaskBut.Images.SetKeyName(0, "taskbar.png");
			this.ImageListTaskBut.Images.SetKeyName(1, "TaskRollOver.png");
			this.ImageListTaskBut.Images.SetKeyName(2, "tasktrue.png");
			this.ImageListTaskBut.Images.SetKeyName(3, "taskfalse.png");
			// 
			// TaskBut0
			// 
			resources.ApplyResources(this.TaskBut0, "TaskBut0");
			this.TaskBut0.Checked = true;
			this.TaskBut0.FlatAppearance.BorderSize = 0;
			this.TaskBut0.ImageList = this.ImageListTaskBut;
			this.TaskBut0.Name = "TaskBut0";
			this.TaskBut0.TabStop = true;
			this.TaskBut0.UseVisualStyleBackColor = true;
			// 
			// TaskBut1
			// 
			resources.ApplyResources(this.TaskBut1, "TaskBut1");
			this.TaskBut1.FlatAppearance.BorderSize = 0;
			this.TaskBut1.ImageList = this.ImageListTaskBut;
			this.TaskBut1.Name = "TaskBut1";
			this.TaskBut1.UseVisualStyleBackColor = true;
			// 
			// TaskBut2
			// 
			resources.ApplyResources(this.TaskBut2, "TaskBut2");
			this.TaskBut2.FlatAppearance.BorderSize = 0;
			this.TaskBut2.ImageList = this.ImageListTaskBut;
			this.TaskBut2.Name = "TaskBut2";
			this.TaskBut2.UseVisualStyleBackColor = true;
			// 
			// TaskBut3
			// 
			resources.ApplyResources(this.TaskBut3, "TaskBut3");
			this.TaskBut3.FlatAppearance.BorderSize = 0;
			this.TaskBut3.ImageList = this.ImageListTaskBut;
			this.TaskBut3.Name = "TaskBut3";
			this.TaskBut3.UseVisualStyleBackColor = true;
			// 
			// TaskBut4
			// 
			resources.ApplyResources(this.TaskBut4, "TaskBut4");
			this.TaskBut4.FlatAppearance.BorderSize = 0;
			this.TaskBut4.ImageList = this.ImageListTaskBut;
			this.TaskBut4.Name = "TaskBut4";
			this.TaskBut4.UseVisualStyleBackColor = true;
			// 
			// TaskBut5
			// 
			resources.ApplyResources(this.TaskBut5, "TaskBut5");
			this.TaskBut5.Name = "TaskBut5";
			// 
			// Pic1
			// 
			this.Pic1.BackColor = System.Drawing.SystemColors.Window;
			this.Pic1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Pic1.Controls.Add(this._Pic2_27);
			this.Pic1.Controls.Add(this._Pic2_26);
			this.Pic1.Controls.Add(this._Pic2_25);
			this.Pic1.Controls.Add(this._Pic2_24);
			this.Pic1.Controls.Add(this._Pic2_23);
			this.Pic1.Controls.Add(this._Pic2_22);
			this.Pic1.Controls.Add(this._Pic2_21);
			this.Pic1.Controls.Add(this._Pic2_20);
			this.Pic1.Controls.Add(this._Pic2_19);
			this.Pic1.Controls.Add(this._Pic2_18);
			this.Pic1.Controls.Add(this._Pic2_17);
			this.Pic1.Controls.Add(this._Pic2_16);
			this.Pic1.Controls.Add(this._Pic2_12);
			this.Pic1.Controls.Add(this._Pic2_14);
			this.Pic1.Controls.Add(this._Pic2_15);
			this.Pic1.Controls.Add(this._Pic2_13);
			this.Pic1.Controls.Add(this._Pic2_11);
			this.Pic1.Controls.Add(this._Pic2_10);
			this.Pic1.Controls.Add(this._Pic2_9);
			this.Pic1.Controls.Add(this._Pic2_4);
			this.Pic1.Controls.Add(this._Pic2_6);
			this.Pic1.Controls.Add(this._Pic2_8);
			this.Pic1.Controls.Add(this._Pic2_7);
			this.Pic1.Controls.Add(this._Pic2_5);
			this.Pic1.Controls.Add(this._Pic2_3);
			this.Pic1.Controls.Add(this._Pic2_2);
			this.Pic1.Controls.Add(this._Pic2_1);
			this.Pic1.Controls.Add(this._Pic2_0);
			this.Pic1.CurrentX = ((float)(0));
			this.Pic1.CurrentY = ((float)(0));
			this.Pic1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Pic1.DrawMode = 0;
			this.Pic1.DrawStyle = 0;
			this.Pic1.DrawWidth = 1;
			this.Pic1.FillColor = 0;
			this.Pic1.FillStyle = 1;
			this.Pic1.FontBold = false;
			this.Pic1.FontItalic = false;
			this.Pic1.FontName = "Arial";
			this.Pic1.FontSize = 8f;
			this.Pic1.FontStrikethru = false;
			this.Pic1.FontTransparent = true;
			this.Pic1.FontUnderline = false;
			resources.ApplyResources(this.Pic1, "Pic1");
			this.Pic1.Name = "Pic1";
			this.Pic1.NetForeColor = System.Drawing.Color.Black;
			this.Pic1.ScaleHeight = 720f;
			this.Pic1.ScaleLeft = 0f;
			this.Pic1.ScaleMode = 0;
			this.Pic1.ScaleTop = 0f;
			this.Pic1.ScaleWidth = 1440f;
			this.Pic1.TabStop = false;
			// 
			// Grid
			// 
			this.Grid.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
			this.Grid.AutoSearchDelay = 2d;
			resources.ApplyResources(this.Grid, "Grid");
			this.Grid.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
			this.Grid.ExtendLastCol = true;
			this.Grid.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.Grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
			this.Grid.MergeCells = C1.Win.C1FlexGrid.Classic.MergeSettings.flexMergeRestrictRows;
			this.Grid.Name = "Grid";
			this.Grid.NodeClosedPicture = null;
			this.Grid.NodeOpenPicture = null;
			this.Grid.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.flexOutlineBarNone;
			this.Grid.OutlineCol = 0;
			this.Grid.SheetBorder = System.Drawing.SystemColors.WindowFrame;
			this.Grid.StyleInfo = resources.GetString("Grid.StyleInfo");
			this.Grid.Tree.Column = 0;
			this.Grid.Tree.LineColor = System.Drawing.SystemColors.ControlDark;
			this.Grid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
			this.Grid.TreeColor = System.Drawing.SystemColors.ControlDark;
			// 
			// GridCR
			// 
			this.GridCR.AllowBigSelection = false;
			this.GridCR.AllowSelection = false;
			this.GridCR.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
			this.GridCR.AutoSearchDelay = 2d;
			this.GridCR.BackColorSel = System.Drawing.SystemColors.GradientActiveCaption;
			resources.ApplyResources(this.GridCR, "GridCR");
			this.GridCR.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
			this.GridCR.ExtendLastCol = true;
			this.GridCR.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.GridCR.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.GridCR.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
			this.GridCR.Name = "GridCR";
			this.GridCR.NodeClosedPicture = null;
			this.GridCR.NodeOpenPicture = null;
			this.GridCR.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.flexOutlineBarNone;
			this.GridCR.OutlineCol = 0;
			this.GridCR.SheetBorder = System.Drawing.SystemColors.WindowFrame;
			this.GridCR.StyleInfo = resources.GetString("GridCR.StyleInfo");
			this.GridCR.Tree.Column = 0;
			this.GridCR.Tree.LineColor = System.Drawing.SystemColors.ControlDark;
			this.GridCR.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
			this.GridCR.TreeColor = System.Drawing.SystemColors.ControlDark;
			// 
			// ContextMenuUnits
			// 
			this.ContextMenuUnits.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.USCustomaryToolStripMenuItem,
			this.SIToolStripMenuItem});
			this.ContextMenuUnits.Name = "ContextMenuUnits";
			resources.ApplyResources(this.ContextMenuUnits, "ContextMenuUnits");
			// 
			// USCustomaryToolStripMenuItem
			// 
			this.USCustomaryToolStripMenuItem.Name = "USCustomaryToolStripMenuItem";
			resources.ApplyResources(this.USCustomaryToolStripMenuItem, "USCustomaryToolStripMenuItem");
			// 
			// SIToolStripMenuItem
			// 
			this.SIToolStripMenuItem.Name = "SIToolStripMenuItem";
			resources.ApplyResources(this.SIToolStripMenuItem, "SIToolStripMenuItem");
			// 
			// Timer1
			// 
			this.Timer1.Interval = 1000;
			// 
			// FileSystemWatcher1
			// 
			this.FileSystemWatcher1.EnableRaisingEvents = true;
			this.FileSystemWatcher1.NotifyFilter = ((System.IO.NotifyFilters)((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.LastWrite)));
			this.FileSystemWatcher1.SynchronizingObject = this;
			// 
			// MainMenu
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.GridCR);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.TaskBut1);
			this.Controls.Add(this.TaskBut5);
			this.Controls.Add(this.TaskBut4);
			this.Controls.Add(this.TaskBut3);
			this.Controls.Add(this.TaskBut2);
			this.Controls.Add(this.WeirPanelGrid);
			this.Controls.Add(this.TaskBut0);
			this.Controls.Add(this.HydPanelGrid);
			this.Controls.Add(this.ChPanelGrid);
			this.Controls.Add(this.InlPanelGrid);
			this.Controls.Add(this.ScrollPanel);
			this.Controls.Add(this.ProgressBar);
			this.Controls.Add(this.SCROLLY);
			this.Controls.Add(this.SCROLLX);
			this.Controls.Add(this.RunBut);
			this.Controls.Add(this.ClearBut);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.Panel);
			this.Controls.Add(this.Pic1);
			this.Controls.Add(this.Tips);
			this.Controls.Add(this.MainMenu1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "MainMenu";
			this.TopPanel.ResumeLayout(false);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this._Pic2_27).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_26).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_25).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_24).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_23).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_22).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_21).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_20).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_19).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_18).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_17).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_16).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_12).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_14).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_15).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_13).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_11).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_10).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_9).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_4).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_6).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_8).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_7).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_5).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this._Pic2_0).EndInit();
			this.MainMenu1.ResumeLayout(false);
			this.MainMenu1.PerformLayout();
			this.ContextMenuPrint.ResumeLayout(false);
			this.ChPanelGrid.ResumeLayout(false);
			this.InlPanelGrid.ResumeLayout(false);
			this.HydPanelGrid.ResumeLayout(false);
			this.WeirPanelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Pic1).EndInit();
			this.Pic1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GridCR).EndInit();
			this.ContextMenuUnits.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.FileSystemWatcher1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal System.Windows.Forms.Button Button1;
		internal System.Windows.Forms.Button Button2;
		internal System.Windows.Forms.Button Button3;
		internal System.Windows.Forms.ToolStripSeparator _Bar1_0;
		internal System.Windows.Forms.ContextMenuStrip ContextMenuPrint;
		internal System.Windows.Forms.ToolStripMenuItem ReportToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ResultsGridToolStripMenuItem;
		internal System.Windows.Forms.ProgressBar ProgressBar;
		internal System.Windows.Forms.Panel ScrollPanel;
		internal System.Windows.Forms.Panel ChPanelGrid;
		internal System.Windows.Forms.RadioButton RadioButton5;
		internal System.Windows.Forms.RadioButton RadioButton4;
		internal System.Windows.Forms.RadioButton RadioButton3;
		internal System.Windows.Forms.RadioButton RadioButton2;
		internal System.Windows.Forms.RadioButton RadioButton1;
		internal System.Windows.Forms.RadioButton RadioButton0;
		internal System.Windows.Forms.Panel InlPanelGrid;
		internal System.Windows.Forms.RadioButton RadioButton11;
		internal System.Windows.Forms.RadioButton RadioButton6;
		internal System.Windows.Forms.RadioButton RadioButton10;
		internal System.Windows.Forms.RadioButton RadioButton7;
		internal System.Windows.Forms.RadioButton RadioButton9;
		internal System.Windows.Forms.RadioButton RadioButton8;
		internal System.Windows.Forms.Panel HydPanelGrid;
		internal System.Windows.Forms.RadioButton RadioButton20;
		internal System.Windows.Forms.RadioButton RadioButton13;
		internal System.Windows.Forms.RadioButton RadioButton12;
		internal System.Windows.Forms.Panel WeirPanelGrid;
		internal System.Windows.Forms.RadioButton RadioButton19;
		internal System.Windows.Forms.RadioButton RadioButton18;
		internal System.Windows.Forms.RadioButton RadioButton17;
		internal System.Windows.Forms.RadioButton RadioButton16;
		internal System.Windows.Forms.RadioButton RadioButton15;
		internal System.Windows.Forms.RadioButton RadioButton14;
	}
}
