using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AeccTraverseEditor;

public partial class DataGridPage
{
    private void InitializeComponent()
    {
        components = new Container();
            var componentResourceManager = new ComponentResourceManager(typeof(DataGridPage));
            TraverseToolStrip = new ToolStrip();
            ButtonNew = new ToolStripButton();
            ButtonOpen = new ToolStripButton();
            ButtonLoadFrom = new ToolStripButton();
            ttsSeparator1 = new ToolStripSeparator();
            ButtonSave = new ToolStripButton();
            ButtonSaveAs = new ToolStripButton();
            ttsSeparator2 = new ToolStripSeparator();
            ButtonLoadBalanceTool = new ToolStripButton();
            ttsSeparator3 = new ToolStripSeparator();
            ButtonRefresh = new ToolStripButton();
            ttsSeparator4 = new ToolStripSeparator();
            ButtonDraw = new ToolStripDropDownButton();
            PointsAndLinesMenuItem = new ToolStripMenuItem();
            PointsMenuItem = new ToolStripMenuItem();
            LinesMenuItem = new ToolStripMenuItem();
            ttsSeparator5 = new ToolStripSeparator();
            ButtonZoom = new ToolStripDropDownButton();
            zoomExtentsToolStripMenuItem = new ToolStripMenuItem();
            zoomCurrentRowToolStripMenuItem = new ToolStripMenuItem();
            noZoomToolStripMenuItem = new ToolStripMenuItem();
            ttsSeparator6 = new ToolStripSeparator();
            ButtonLinesAndArcs = new ToolStripDropDownButton();
            linesAndArcsToolStripMenuItem = new ToolStripMenuItem();
            linesToolStripMenuItem11 = new ToolStripMenuItem();
            ttsSeparator7 = new ToolStripSeparator();
            ttsSeparator8 = new ToolStripSeparator();
            FileName = new ToolStripLabel();
            toolStripButtonHelp = new ToolStripButton();
            toolStripButtonSpeak = new ToolStripButton();
            toolStripButtonSettings = new ToolStripButton();
            FilePathLabel = new ToolStripLabel();
            contextMenuStrip1 = new ContextMenuStrip(components);
            insertRowBeforeToolStripMenuItem = new ToolStripMenuItem();
            insertRowAfterToolStripMenuItem = new ToolStripMenuItem();
            deleteRowToolStripMenuItem = new ToolStripMenuItem();
            cmSeparator1 = new ToolStripSeparator();
            moveUpToolStripMenuItem = new ToolStripMenuItem();
            moveDownToolStripMenuItem = new ToolStripMenuItem();
            cmSeparator2 = new ToolStripSeparator();
            renumberPointsToolStripMenuItem = new ToolStripMenuItem();
            cmSeparator3 = new ToolStripSeparator();
            copyToClipboardToolStripMenuItem = new ToolStripMenuItem();
            copySelectedToClipboardToolStripMenuItem = new ToolStripMenuItem();
            AnglePickerButton = new Button();
            DistancePickerButton = new Button();
            LocationPickerButton = new Button();
            RadialPickerButton = new Button();
            RadiusPickerButton = new Button();
            POBLabel = new Label();
            dataEntryGrid = new AeccDataGridView();
            Side = new DataGridViewComboBoxColumn();
            Location1 = new DataGridViewTextBoxColumn();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            Angle = new DataGridViewTextBoxColumn();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            Distance = new DataGridViewTextBoxColumn();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            RadialAngle = new DataGridViewTextBoxColumn();
            Radius = new DataGridViewTextBoxColumn();
            Delta = new DataGridViewTextBoxColumn();
            ArcLength = new DataGridViewTextBoxColumn();
            North = new DataGridViewTextBoxColumn();
            East = new DataGridViewTextBoxColumn();
            COGOPointNumOrName = new DataGridViewTextBoxColumn();
            COGOPointDescription = new DataGridViewTextBoxColumn();
            COGOPointNumber = new DataGridViewTextBoxColumn();
            COGOPointName = new DataGridViewTextBoxColumn();
            TraverseToolStrip.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)dataEntryGrid).BeginInit();
            SuspendLayout();
            // 
            // TraverseToolStrip
            // 
            TraverseToolStrip.BackColor = Color.FromArgb(95, 95, 95);
            TraverseToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            TraverseToolStrip.Items.AddRange(new ToolStripItem[]
            {
                ButtonNew, ButtonOpen, ButtonLoadFrom, ttsSeparator1, ButtonSave, ButtonSaveAs, ttsSeparator2,
                ButtonLoadBalanceTool, ttsSeparator3, ButtonRefresh, ttsSeparator4, ButtonDraw, ttsSeparator5,
                ButtonZoom, ttsSeparator6, ButtonLinesAndArcs, ttsSeparator7, toolStripButtonSpeak, toolStripButtonSettings,
                toolStripButtonHelp, ttsSeparator8, FileName
            });
            TraverseToolStrip.Location = new Point(0, 0);
            TraverseToolStrip.Name = "TraverseToolStrip";
            TraverseToolStrip.Padding = new Padding(1, 0, 1, 0);
            TraverseToolStrip.RenderMode = ToolStripRenderMode.System;
            TraverseToolStrip.Size = new Size(716, 25);
            TraverseToolStrip.TabIndex = 0;
            TraverseToolStrip.Text = "toolStrip1";
            TraverseToolStrip.MouseEnter += PaletteSetFocus;
            TraverseToolStrip.MouseLeave += PaletteReleaseFocus;
            // 
            // ButtonNew
            // 
            ButtonNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonNew.Image = Properties.Resources.light_new;
            ButtonNew.ImageTransparentColor = Color.Magenta;
            ButtonNew.Name = "ButtonNew";
            ButtonNew.Size = new Size(23, 22);
            ButtonNew.Text = "toolStripButton1";
            ButtonNew.Click += ButtonNew_Click;
            // 
            // ButtonOpen
            // 
            ButtonOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonOpen.Image = (Image)componentResourceManager.GetObject("ButtonOpen.Image");
            ButtonOpen.ImageTransparentColor = Color.Magenta;
            ButtonOpen.Name = "ButtonOpen";
            ButtonOpen.Size = new Size(23, 22);
            ButtonOpen.Text = "toolStripButton2";
            ButtonOpen.Click += ButtonOpen_Click;
            // 
            // ButtonLoadFrom
            // 
            ButtonLoadFrom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonLoadFrom.Image = (Image)componentResourceManager.GetObject("ButtonLoadFrom.Image");
            ButtonLoadFrom.ImageTransparentColor = Color.Magenta;
            ButtonLoadFrom.Name = "ButtonLoadFrom";
            ButtonLoadFrom.Size = new Size(23, 22);
            ButtonLoadFrom.Text = "toolStripButton3";
            ButtonLoadFrom.Click += ButtonLoadFrom_Click;
            // 
            // ttsSeparator1
            // 
            ttsSeparator1.Name = "ttsSeparator1";
            ttsSeparator1.Size = new Size(6, 25);
            // 
            // ButtonSave
            // 
            ButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonSave.Image = (Image)componentResourceManager.GetObject("ButtonSave.Image");
            ButtonSave.ImageTransparentColor = Color.Magenta;
            ButtonSave.Name = "ButtonSave";
            ButtonSave.Size = new Size(23, 22);
            ButtonSave.Text = "toolStripButton4";
            ButtonSave.Click += ButtonSave_Click;
            // 
            // ButtonSaveAs
            // 
            ButtonSaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonSaveAs.Image = (Image)componentResourceManager.GetObject("ButtonSaveAs.Image");
            ButtonSaveAs.ImageTransparentColor = Color.Magenta;
            ButtonSaveAs.Name = "ButtonSaveAs";
            ButtonSaveAs.Size = new Size(23, 22);
            ButtonSaveAs.Text = "toolStripButton5";
            ButtonSaveAs.Click += ButtonSaveAs_Click;
            // 
            // ttsSeparator2
            // 
            ttsSeparator2.Name = "ttsSeparator2";
            ttsSeparator2.Size = new Size(6, 25);
            // 
            // ButtonLoadBalanceTool
            // 
            ButtonLoadBalanceTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonLoadBalanceTool.Image = (Image)componentResourceManager.GetObject("ButtonLoadFrom.Image");
            ButtonLoadBalanceTool.ImageTransparentColor = Color.Magenta;
            ButtonLoadBalanceTool.Name = "ButtonLoadBalanceTool";
            ButtonLoadBalanceTool.Size = new Size(23, 22);
            ButtonLoadBalanceTool.Text = "Load Balance Tool";
            ButtonLoadBalanceTool.Click += LoadBalanceTool_Click;
            // 
            // ttsSeparator3
            // 
            ttsSeparator3.Name = "ttsSeparator3";
            ttsSeparator3.Size = new Size(6, 25);
            // 
            // ButtonRefresh
            // 
            ButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonRefresh.Image = (Image)componentResourceManager.GetObject("ButtonRefresh.Image");
            ButtonRefresh.ImageTransparentColor = Color.Magenta;
            ButtonRefresh.Name = "ButtonRefresh";
            ButtonRefresh.Size = new Size(23, 22);
            ButtonRefresh.Text = "toolStripButton6";
            ButtonRefresh.Visible = false;
            ButtonRefresh.Click += ButtonRefresh_Click;
            // 
            // ttsSeparator4
            // 
            ttsSeparator4.Name = "ttsSeparator4";
            ttsSeparator4.Size = new Size(6, 25);
            ttsSeparator4.Visible = false;
            // 
            // ButtonDraw
            // 
            ButtonDraw.DropDownItems.AddRange(new ToolStripItem[] { PointsAndLinesMenuItem, PointsMenuItem, LinesMenuItem });
            ButtonDraw.ForeColor = SystemColors.ButtonHighlight;
            ButtonDraw.Image = Properties.Resources.dark_points_and_lines;
            ButtonDraw.ImageTransparentColor = Color.Silver;
            ButtonDraw.Name = "ButtonDraw";
            ButtonDraw.Size = new Size(122, 22);
            ButtonDraw.Text = "Points and Lines";
            ButtonDraw.DropDownClosed += UnLockFocus;
            ButtonDraw.DropDownOpened += LockFocus;
            // 
            // PointsAndLinesMenuItem
            // 
            PointsAndLinesMenuItem.Image = Properties.Resources.light_points_and_lines;
            PointsAndLinesMenuItem.Name = "PointsAndLinesMenuItem";
            PointsAndLinesMenuItem.Size = new Size(160, 22);
            PointsAndLinesMenuItem.Text = "Points and Lines";
            PointsAndLinesMenuItem.Click += pointsAndLinesToolStripMenuItem_Click;
            // 
            // PointsMenuItem
            // 
            PointsMenuItem.Image = Properties.Resources.light_point;
            PointsMenuItem.Name = "PointsMenuItem";
            PointsMenuItem.Size = new Size(160, 22);
            PointsMenuItem.Text = "Points";
            PointsMenuItem.Click += pointsToolStripMenuItem_Click;
            // 
            // LinesMenuItem
            // 
            LinesMenuItem.Image = Properties.Resources.light_polyline;
            LinesMenuItem.Name = "LinesMenuItem";
            LinesMenuItem.Size = new Size(160, 22);
            LinesMenuItem.Text = "Lines";
            LinesMenuItem.Click += linesToolStripMenuItem_Click;
            // 
            // ttsSeparator5
            // 
            ttsSeparator5.Name = "ttsSeparator5";
            ttsSeparator5.Size = new Size(6, 25);
            // 
            // ButtonZoom
            // 
            ButtonZoom.BackColor = Color.FromArgb(95, 95, 95);
            ButtonZoom.DropDownItems.AddRange(new ToolStripItem[] { zoomExtentsToolStripMenuItem, zoomCurrentRowToolStripMenuItem, noZoomToolStripMenuItem });
            ButtonZoom.ForeColor = SystemColors.ButtonHighlight;
            ButtonZoom.Image = (Image)componentResourceManager.GetObject("ButtonZoom.Image");
            ButtonZoom.ImageTransparentColor = Color.Magenta;
            ButtonZoom.Name = "ButtonZoom";
            ButtonZoom.Size = new Size(108, 22);
            ButtonZoom.Text = "Zoom Extents";
            ButtonZoom.DropDownClosed += UnLockFocus;
            ButtonZoom.DropDownOpened += LockFocus;
            // 
            // zoomExtentsToolStripMenuItem
            // 
            zoomExtentsToolStripMenuItem.BackColor = SystemColors.ButtonFace;
            zoomExtentsToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("zoomExtentsToolStripMenuItem.Image");
            zoomExtentsToolStripMenuItem.Name = "zoomExtentsToolStripMenuItem";
            zoomExtentsToolStripMenuItem.Size = new Size(175, 22);
            zoomExtentsToolStripMenuItem.Text = "Zoom Extents";
            zoomExtentsToolStripMenuItem.Click += zoomExtentsToolStripMenuItem_Click;
            // 
            // zoomCurrentRowToolStripMenuItem
            // 
            zoomCurrentRowToolStripMenuItem.BackColor = SystemColors.ButtonFace;
            zoomCurrentRowToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("zoomCurrentRowToolStripMenuItem.Image");
            zoomCurrentRowToolStripMenuItem.Name = "zoomCurrentRowToolStripMenuItem";
            zoomCurrentRowToolStripMenuItem.Size = new Size(175, 22);
            zoomCurrentRowToolStripMenuItem.Text = "Zoom Current Row";
            zoomCurrentRowToolStripMenuItem.Click += zoomCurrentRowToolStripMenuItem_Click;
            // 
            // noZoomToolStripMenuItem
            // 
            noZoomToolStripMenuItem.BackColor = SystemColors.ButtonFace;
            noZoomToolStripMenuItem.Name = "noZoomToolStripMenuItem";
            noZoomToolStripMenuItem.Size = new Size(175, 22);
            noZoomToolStripMenuItem.Text = "No Zoom";
            noZoomToolStripMenuItem.Click += noZoomToolStripMenuItem_Click;
            // 
            // ttsSeparator6
            // 
            ttsSeparator6.Name = "ttsSeparator6";
            ttsSeparator6.Size = new Size(6, 25);
            // 
            // ButtonLinesAndArcs
            // 
            ButtonLinesAndArcs.DropDownItems.AddRange(new ToolStripItem[] { linesAndArcsToolStripMenuItem, linesToolStripMenuItem11 });
            ButtonLinesAndArcs.ForeColor = SystemColors.ButtonHighlight;
            ButtonLinesAndArcs.Image = (Image)componentResourceManager.GetObject("ButtonLinesAndArcs.Image");
            ButtonLinesAndArcs.ImageTransparentColor = Color.Magenta;
            ButtonLinesAndArcs.Name = "ButtonLinesAndArcs";
            ButtonLinesAndArcs.Size = new Size(112, 22);
            ButtonLinesAndArcs.Text = "Lines and Arcs";
            ButtonLinesAndArcs.DropDownClosed += UnLockFocus;
            ButtonLinesAndArcs.DropDownOpened += LockFocus;
            // 
            // linesAndArcsToolStripMenuItem
            // 
            linesAndArcsToolStripMenuItem.Image = Properties.Resources.light_arc;
            linesAndArcsToolStripMenuItem.Name = "linesAndArcsToolStripMenuItem";
            linesAndArcsToolStripMenuItem.Size = new Size(150, 22);
            linesAndArcsToolStripMenuItem.Text = "Lines and Arcs";
            linesAndArcsToolStripMenuItem.Click += linesAndArcsToolStripMenuItem_Click;
            // 
            // linesToolStripMenuItem11
            // 
            linesToolStripMenuItem11.Image = Properties.Resources.light_line;
            linesToolStripMenuItem11.Name = "linesToolStripMenuItem11";
            linesToolStripMenuItem11.Size = new Size(150, 22);
            linesToolStripMenuItem11.Text = "Lines";
            linesToolStripMenuItem11.Click += linesToolStripMenuItem1_Click;
            // 
            // ttsSeparator7
            // 
            ttsSeparator7.Name = "ttsSeparator7";
            ttsSeparator7.Size = new Size(6, 25);
            // 
            // ttsSeparator8
            // 
            ttsSeparator8.Name = "ttsSeparator8";
            ttsSeparator8.Size = new Size(6, 25);
            // 
            // FileName
            // 
            FileName.ForeColor = SystemColors.ButtonHighlight;
            FileName.Name = "FileName";
            FileName.Size = new Size(86, 22);
            FileName.Text = "toolStripLabel1";
            // 
            // toolStripButtonHelp
            // 
            toolStripButtonHelp.Alignment = ToolStripItemAlignment.Left;
            toolStripButtonHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonHelp.Image = Properties.Resources.CommandHelp;
            toolStripButtonHelp.ImageTransparentColor = Color.Magenta;
            toolStripButtonHelp.Name = "toolStripButtonHelp";
            toolStripButtonHelp.Size = new Size(23, 22);
            toolStripButtonHelp.Text = "Help";
            toolStripButtonHelp.Click += toolStripButtonHelp_Click;
            // 
            // toolStripButtonSpeak
            // 
            toolStripButtonSpeak.Alignment = ToolStripItemAlignment.Left;
            toolStripButtonSpeak.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSpeak.Image = Properties.Resources.dark_speak;
            toolStripButtonSpeak.ImageTransparentColor = Color.Magenta;
            toolStripButtonSpeak.Name = "toolStripButtonSpeak";
            toolStripButtonSpeak.Size = new Size(23, 22);
            toolStripButtonSpeak.Text = "toolStripButton1";
            toolStripButtonSpeak.Visible = false;
            toolStripButtonSpeak.Click += toolStripButtonSpeak_Click;
            // 
            // toolStripButtonSettings
            // 
            toolStripButtonSettings.Alignment = ToolStripItemAlignment.Left;
            toolStripButtonSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSettings.Image = Properties.Resources.CommandSettings;
            toolStripButtonSettings.ImageTransparentColor = Color.Magenta;
            toolStripButtonSettings.Name = "toolStripButtonSettings";
            toolStripButtonSettings.Size = new Size(23, 22);
            toolStripButtonSettings.Text = "toolStripButtonSettings";
            toolStripButtonSettings.Click += toolStripButtonSettings_Click;
            // 
            // FilePathLabel
            // 
            FilePathLabel.ForeColor = SystemColors.ButtonHighlight;
            FilePathLabel.Name = "FilePathLabel";
            FilePathLabel.Size = new Size(77, 24);
            FilePathLabel.Text = "FilePathLabel";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                insertRowBeforeToolStripMenuItem, insertRowAfterToolStripMenuItem, deleteRowToolStripMenuItem, cmSeparator1,
                moveUpToolStripMenuItem, moveDownToolStripMenuItem, cmSeparator2, renumberPointsToolStripMenuItem,
                cmSeparator3, copyToClipboardToolStripMenuItem, copySelectedToClipboardToolStripMenuItem
            });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(219, 198);
            contextMenuStrip1.Closed += UnLockFocus;
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            contextMenuStrip1.Opened += LockFocus;
            // 
            // insertRowBeforeToolStripMenuItem
            // 
            insertRowBeforeToolStripMenuItem.Name = "insertRowBeforeToolStripMenuItem";
            insertRowBeforeToolStripMenuItem.Size = new Size(218, 22);
            insertRowBeforeToolStripMenuItem.Text = "Insert Row Before";
            insertRowBeforeToolStripMenuItem.Click += insertRowBeforeToolStripMenuItem_Click;
            // 
            // insertRowAfterToolStripMenuItem
            // 
            insertRowAfterToolStripMenuItem.Name = "insertRowAfterToolStripMenuItem";
            insertRowAfterToolStripMenuItem.Size = new Size(218, 22);
            insertRowAfterToolStripMenuItem.Text = "Insert Row After";
            insertRowAfterToolStripMenuItem.Click += insertRowAfterToolStripMenuItem_Click;
            // 
            // deleteRowToolStripMenuItem
            // 
            deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            deleteRowToolStripMenuItem.Size = new Size(218, 22);
            deleteRowToolStripMenuItem.Text = "Delete Row";
            deleteRowToolStripMenuItem.Click += deleteRowToolStripMenuItem_Click;
            // 
            // cmSeparator1
            // 
            cmSeparator1.Name = "cmSeparator1";
            cmSeparator1.Size = new Size(215, 6);
            // 
            // moveUpToolStripMenuItem
            // 
            moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            moveUpToolStripMenuItem.Size = new Size(218, 22);
            moveUpToolStripMenuItem.Text = "Move Up";
            moveUpToolStripMenuItem.Click += moveUpToolStripMenuItem_Click;
            // 
            // moveDownToolStripMenuItem
            // 
            moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            moveDownToolStripMenuItem.Size = new Size(218, 22);
            moveDownToolStripMenuItem.Text = "Move Down";
            moveDownToolStripMenuItem.Click += moveDownToolStripMenuItem_Click;
            // 
            // cmSeparator2
            // 
            cmSeparator2.Name = "cmSeparator2";
            cmSeparator2.Size = new Size(215, 6);
            // 
            // renumberPointsToolStripMenuItem
            // 
            renumberPointsToolStripMenuItem.Name = "renumberPointsToolStripMenuItem";
            renumberPointsToolStripMenuItem.Size = new Size(218, 22);
            renumberPointsToolStripMenuItem.Text = "Renumber Points";
            renumberPointsToolStripMenuItem.Visible = false;
            renumberPointsToolStripMenuItem.DropDownOpened += renumberPointsToolStripMenuItem_DropDownOpened;
            renumberPointsToolStripMenuItem.Click += renumberPointsToolStripMenuItem_Click;
            // 
            // cmSeparator3
            // 
            cmSeparator3.Name = "cmSeparator3";
            cmSeparator3.Size = new Size(215, 6);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            copyToClipboardToolStripMenuItem.Size = new Size(218, 22);
            copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            copyToClipboardToolStripMenuItem.Click += copyToClipboardToolStripMenuItem_Click;
            // 
            // copySelectedToClipboardToolStripMenuItem
            // 
            copySelectedToClipboardToolStripMenuItem.Name = "copySelectedToClipboardToolStripMenuItem";
            copySelectedToClipboardToolStripMenuItem.Size = new Size(218, 22);
            copySelectedToClipboardToolStripMenuItem.Text = "Copy Selected to Clipboard";
            copySelectedToClipboardToolStripMenuItem.Click += copySelectedToClipboardToolStripMenuItem_Click;
            // 
            // AnglePickerButton
            // 
            AnglePickerButton.BackColor = SystemColors.ButtonHighlight;
            AnglePickerButton.FlatAppearance.BorderSize = 0;
            AnglePickerButton.FlatStyle = FlatStyle.Popup;
            AnglePickerButton.Image = (Image)componentResourceManager.GetObject("AnglePickerButton.Image");
            AnglePickerButton.Location = new Point(188, 113);
            AnglePickerButton.Margin = new Padding(0);
            AnglePickerButton.Name = "AnglePickerButton";
            AnglePickerButton.Size = new Size(19, 19);
            AnglePickerButton.TabIndex = 2;
            AnglePickerButton.UseVisualStyleBackColor = false;
            AnglePickerButton.Click += AnglePickerButton_Click;
            // 
            // DistancePickerButton
            // 
            DistancePickerButton.BackColor = SystemColors.ButtonHighlight;
            DistancePickerButton.FlatAppearance.BorderSize = 0;
            DistancePickerButton.FlatStyle = FlatStyle.Popup;
            DistancePickerButton.Image = (Image)componentResourceManager.GetObject("DistancePickerButton.Image");
            DistancePickerButton.Location = new Point(231, 113);
            DistancePickerButton.Margin = new Padding(0);
            DistancePickerButton.Name = "DistancePickerButton";
            DistancePickerButton.Size = new Size(19, 19);
            DistancePickerButton.TabIndex = 3;
            DistancePickerButton.UseVisualStyleBackColor = false;
            DistancePickerButton.Click += DistancePickerButton_Click;
            // 
            // LocationPickerButton
            // 
            LocationPickerButton.BackColor = SystemColors.ButtonHighlight;
            LocationPickerButton.FlatAppearance.BorderSize = 0;
            LocationPickerButton.FlatStyle = FlatStyle.Popup;
            LocationPickerButton.Image = (Image)componentResourceManager.GetObject("LocationPickerButton.Image");
            LocationPickerButton.Location = new Point(0, 0);
            LocationPickerButton.Margin = new Padding(0);
            LocationPickerButton.Name = "LocationPickerButton";
            LocationPickerButton.Size = new Size(0, 0);
            LocationPickerButton.TabIndex = 4;
            LocationPickerButton.UseVisualStyleBackColor = false;
            LocationPickerButton.Click += LocationPickerButton_Click;
            // 
            // RadialPickerButton
            // 
            RadialPickerButton.BackColor = SystemColors.ButtonHighlight;
            RadialPickerButton.FlatAppearance.BorderSize = 0;
            RadialPickerButton.FlatStyle = FlatStyle.Popup;
            RadialPickerButton.Image = (Image)componentResourceManager.GetObject("RadialPickerButton.Image");
            RadialPickerButton.Location = new Point(0, 0);
            RadialPickerButton.Margin = new Padding(0);
            RadialPickerButton.Name = "RadialPickerButton";
            RadialPickerButton.Size = new Size(0, 0);
            RadialPickerButton.TabIndex = 6;
            RadialPickerButton.UseVisualStyleBackColor = false;
            RadialPickerButton.Click += RadialPickerButton_Click;
            // 
            // RadiusPickerButton
            // 
            RadiusPickerButton.BackColor = SystemColors.ButtonHighlight;
            RadiusPickerButton.FlatAppearance.BorderSize = 0;
            RadiusPickerButton.FlatStyle = FlatStyle.Popup;
            RadiusPickerButton.Image = (Image)componentResourceManager.GetObject("RadiusPickerButton.Image");
            RadiusPickerButton.Location = new Point(0, 0);
            RadiusPickerButton.Margin = new Padding(0);
            RadiusPickerButton.Name = "RadiusPickerButton";
            RadiusPickerButton.Size = new Size(0, 0);
            RadiusPickerButton.TabIndex = 7;
            RadiusPickerButton.UseVisualStyleBackColor = false;
            RadiusPickerButton.Click += RadiusPickerButton_Click;
            // 
            // POBLabel
            // 
            POBLabel.Anchor = AnchorStyles.None;
            POBLabel.BackColor = SystemColors.Control;
            POBLabel.Location = new Point(68, 171);
            POBLabel.Name = "POBLabel";
            POBLabel.Size = new Size(94, 52);
            POBLabel.TabIndex = 5;
            POBLabel.Text = "POB";
            POBLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dataEntryGrid
            // 
            dataEntryGrid.AllowUserToResizeRows = false;
            dataEntryGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataEntryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataEntryGrid.BackgroundColor = SystemColors.ButtonFace;
            dataEntryGrid.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataEntryGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataEntryGrid.ColumnHeadersHeight = PixelFix(41, true);
            dataEntryGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataEntryGrid.Columns.AddRange(new DataGridViewColumn[]
            {
                Side, Location1, Angle, Distance, RadialAngle, Radius, Delta, ArcLength, North, East,
                COGOPointNumOrName, COGOPointDescription, COGOPointNumber, COGOPointName
            });
            dataEntryGrid.ContextMenuStrip = contextMenuStrip1;
            dataEntryGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            dataEntryGrid.EnableHeadersVisualStyles = false;
            dataEntryGrid.Location = new Point(3, 28);
            dataEntryGrid.Name = "dataEntryGrid";
            dataEntryGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataEntryGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataEntryGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataEntryGrid.Size = new Size(710, 403);
            dataEntryGrid.TabIndex = 1;
            dataEntryGrid.CellEnter += dataEntryGrid_CellEnter;
            dataEntryGrid.CellFormatting += dataEntryGrid_CellFormatting;
            dataEntryGrid.CellLeave += dataEntryGrid_CellLeave;
            dataEntryGrid.CellPainting += dataEntryGrid_CellPainting;
            dataEntryGrid.CellToolTipTextNeeded += dataEntryGrid_CellToolTipTextNeeded;
            dataEntryGrid.CellValidated += dataEntryGrid_CellValidated;
            dataEntryGrid.CellValueChanged += dataEntryGrid_CellValueChanged;
            dataEntryGrid.CurrentCellDirtyStateChanged += dataEntryGrid_CurrentCellDirtyStateChanged;
            dataEntryGrid.DataError += dataEntryGrid_DataError;
            dataEntryGrid.RowEnter += dataEntryGrid_RowEnter;
            dataEntryGrid.RowLeave += dataEntryGrid_RowLeave;
            dataEntryGrid.RowPostPaint += dataEntryGrid_RowPostPaint;
            dataEntryGrid.RowsAdded += dataEntryGrid_RowsAdded;
            dataEntryGrid.RowsRemoved += dataEntryGrid_RowsRemoved;
            dataEntryGrid.Paint += dataEntryGrid_Paint;
            dataEntryGrid.Enter += dataEntryGrid_Enter;
            dataEntryGrid.MouseEnter += PaletteSetFocus;
            dataEntryGrid.MouseLeave += PaletteReleaseFocus;
            // 
            // Side
            // 
            Side.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Side.HeaderText = "Side";
            Side.MinimumWidth = 80;
            Side.Name = "Side";
            Side.Resizable = DataGridViewTriState.True;
            Side.Width = 80;
            // 
            // Location1
            // 
            Location1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Padding = new Padding(0, 0, PixelFix(20, true), 0);
            Location1.DefaultCellStyle = dataGridViewCellStyle3;
            Location1.HeaderText = "Location";
            Location1.Name = "Location1";
            Location1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Angle
            // 
            Angle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Padding = new Padding(0, 0, PixelFix(20, true), 0);
            Angle.DefaultCellStyle = dataGridViewCellStyle4;
            Angle.HeaderText = "Angle";
            Angle.Name = "Angle";
            Angle.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Distance
            // 
            Distance.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Padding = new Padding(0, 0, PixelFix(20, true), 0);
            Distance.DefaultCellStyle = dataGridViewCellStyle5;
            Distance.HeaderText = "Distance";
            Distance.Name = "Distance";
            Distance.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // RadialAngle
            // 
            RadialAngle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            RadialAngle.HeaderText = "Radial";
            RadialAngle.Name = "RadialAngle";
            RadialAngle.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Radius
            // 
            Radius.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Radius.HeaderText = "Radius";
            Radius.Name = "Radius";
            Radius.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Delta
            // 
            Delta.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Delta.HeaderText = "D Angle";
            Delta.Name = "Delta";
            Delta.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ArcLength
            // 
            ArcLength.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ArcLength.HeaderText = "Length";
            ArcLength.Name = "ArcLength";
            ArcLength.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // North
            // 
            North.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            North.HeaderText = "North";
            North.MinimumWidth = 60;
            North.Name = "North";
            North.SortMode = DataGridViewColumnSortMode.NotSortable;
            North.Width = 60;
            // 
            // East
            // 
            East.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            East.HeaderText = "East";
            East.MinimumWidth = 60;
            East.Name = "East";
            East.SortMode = DataGridViewColumnSortMode.NotSortable;
            East.Width = 60;
            // 
            // COGOPointNumOrName
            // 
            COGOPointNumOrName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            COGOPointNumOrName.HeaderText = "COGO Point";
            COGOPointNumOrName.MinimumWidth = 60;
            COGOPointNumOrName.Name = "COGOPointNumOrName";
            COGOPointNumOrName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // COGOPointDescription
            // 
            COGOPointDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            COGOPointDescription.HeaderText = "COGO Description";
            COGOPointDescription.Name = "COGOPointDescription";
            COGOPointDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // COGOPointNumber
            // 
            COGOPointNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            COGOPointNumber.HeaderText = "COGO PointNumber";
            COGOPointNumber.Name = "COGOPointNumber";
            COGOPointNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            COGOPointNumber.Visible = false;
            // 
            // COGOPointName
            // 
            COGOPointName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            COGOPointName.HeaderText = "COGO PointName";
            COGOPointName.Name = "COGOPointName";
            COGOPointName.SortMode = DataGridViewColumnSortMode.NotSortable;
            COGOPointName.Visible = false;
            // 
            // DataGridPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(95, 95, 95);
            Controls.Add(POBLabel);
            Controls.Add(LocationPickerButton);
            Controls.Add(DistancePickerButton);
            Controls.Add(AnglePickerButton);
            Controls.Add(RadialPickerButton);
            Controls.Add(RadiusPickerButton);
            Controls.Add(dataEntryGrid);
            Controls.Add(TraverseToolStrip);
            Name = "DataGridPage";
            Size = new Size(716, 434);
            MouseEnter += PaletteSetFocus;
            MouseLeave += PaletteReleaseFocus;
            TraverseToolStrip.ResumeLayout(false);
            TraverseToolStrip.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)dataEntryGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
    }
}
