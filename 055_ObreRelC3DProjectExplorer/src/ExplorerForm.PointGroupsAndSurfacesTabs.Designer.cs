using static Autodesk.Civil.DatabaseServices.TinSurface;
using ProgressBar = System.Windows.Forms.ProgressBar;
using Status = Autodesk.AutoCAD.EditorInput.PromptStatus;
using Telerik.WinControls;

namespace ObreRel.C3D.ProjectExplorer;

partial class ExplorerForm : Form
{
	#region BASE SUBASSEMBLIES
	/// <summary>
	/// Each page adds its Fill splitter before its toolstrip, so the strip docks first and stays
	/// visible.
	/// </summary>
	void InitializeComponentPart6()
	{
		//
		// lvBaseSubassemblyRefs
		//
		lvBaseSubassemblyRefs.MouseMove += this.lvGeneric_MouseMove;
		//
		// tPageBaseSubassemblyPsets
		//
		this.tPageBaseSubassemblyPsets.Location = new Point(4, 26);
		this.tPageBaseSubassemblyPsets.Margin = new(2);
		this.tPageBaseSubassemblyPsets.Name = "tPageBaseSubassemblyPsets";
		this.tPageBaseSubassemblyPsets.Padding = new(2);
		this.tPageBaseSubassemblyPsets.Size = new(600, 287);
		this.tPageBaseSubassemblyPsets.TabIndex = 6;
		this.tPageBaseSubassemblyPsets.Text = "PROPERTY SETS";
		this.tPageBaseSubassemblyPsets.UseVisualStyleBackColor = true;
		// 
		// tsBaseSubassemblies
		// 
		this.tsBaseSubassemblies.Font = new("Segoe UI", 8.25f);
		this.tsBaseSubassemblies.GripStyle = ToolStripGripStyle.Hidden;
		this.tsBaseSubassemblies.Items.AddRange(new ToolStripItem[] { this.btnUpdateSubassemblies, this.ddBaseSubassembliesTabLayout, this.toolStripSeparator106, this.btnSearchBaseSubassemblies, this.toolStripSeparator107, this.cbBaseSubassemblyFilter });
		this.tsBaseSubassemblies.Location = new Point(2, 2);
		this.tsBaseSubassemblies.Name = "tsBaseSubassemblies";
		this.tsBaseSubassemblies.Padding = new Padding(3, 0, 1, 0);
		this.tsBaseSubassemblies.Size = new System.Drawing.Size(910, 25);
		this.tsBaseSubassemblies.TabIndex = 2;
		this.tsBaseSubassemblies.Text = "toolStrip1";
		// 
		// btnUpdateSubassemblies
		// 
		this.btnUpdateSubassemblies.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnUpdateSubassemblies.ImageTransparentColor = Color.Magenta;
		this.btnUpdateSubassemblies.Margin = new Padding(1, 1, 0, 2);
		this.btnUpdateSubassemblies.Name = "btnUpdateSubassemblies";
		this.btnUpdateSubassemblies.Size = new System.Drawing.Size(23, 22);
		this.btnUpdateSubassemblies.Text = "toolStripButton8";
		this.btnUpdateSubassemblies.Click += new System.EventHandler(this.btnUpdateSubassemblies_Click);
		// 
		// ddBaseSubassembliesTabLayout
		// 
		this.ddBaseSubassembliesTabLayout.Alignment = ToolStripItemAlignment.Right;
		this.ddBaseSubassembliesTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.ddBaseSubassembliesTabLayout.ImageTransparentColor = Color.Magenta;
		this.ddBaseSubassembliesTabLayout.Name = "ddBaseSubassembliesTabLayout";
		this.ddBaseSubassembliesTabLayout.Size = new(13, 22);
		this.ddBaseSubassembliesTabLayout.Text = "toolStripDropDownButton1";
		this.ddBaseSubassembliesTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
		this.ddBaseSubassembliesTabLayout.DropDownOpened += new System.EventHandler(this.ddBaseSubassembliesTabLayout_DropDownOpened);
		this.ddBaseSubassembliesTabLayout.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.ddBaseSubassembliesTabLayout_DropDownItemClicked);
		// 
		// toolStripSeparator106
		// 
		this.toolStripSeparator106.Alignment = ToolStripItemAlignment.Right;
		this.toolStripSeparator106.Name = "toolStripSeparator106";
		this.toolStripSeparator106.Size = new(6, 25);
		// 
		// btnSearchBaseSubassemblies
		// 
		this.btnSearchBaseSubassemblies.Alignment = ToolStripItemAlignment.Right;
		this.btnSearchBaseSubassemblies.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnSearchBaseSubassemblies.ImageTransparentColor = Color.Magenta;
		this.btnSearchBaseSubassemblies.Name = "btnSearchBaseSubassemblies";
		this.btnSearchBaseSubassemblies.Size = new(23, 22);
		this.btnSearchBaseSubassemblies.Text = "toolStripButton2";
		this.btnSearchBaseSubassemblies.Click += new System.EventHandler(this.btnSearchGeneric_Click);
		// 
		// toolStripSeparator107
		// 
		this.toolStripSeparator107.Name = "toolStripSeparator107";
		this.toolStripSeparator107.Size = new(6, 25);
		// 
		// cbBaseSubassemblyFilter
		// 
		this.cbBaseSubassemblyFilter.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbBaseSubassemblyFilter.DropDownWidth = 60;
		this.cbBaseSubassemblyFilter.FlatStyle = FlatStyle.Standard;
		this.cbBaseSubassemblyFilter.Margin = new Padding(1, 0, 1, 1);
		this.cbBaseSubassemblyFilter.Name = "cbBaseSubassemblyFilter";
		this.cbBaseSubassemblyFilter.Size = new(250, 24);
		#endregion
		#region CORRIDORS
		// 
		// tPageCorridors
		// 
		this.tPageCorridors.Controls.Add(this.splCorridors1);
		this.tPageCorridors.Controls.Add(this.tsCorridors);
		this.tPageCorridors.Location = new(4, 25);
		this.tPageCorridors.Margin = new(2);
		this.tPageCorridors.Name = "tPageCorridors";
		this.tPageCorridors.Padding = new(2);
		this.tPageCorridors.Size = new(914, 519);
		this.tPageCorridors.TabIndex = 0;
		this.tPageCorridors.Text = "CORRIDORS";
		this.tPageCorridors.UseVisualStyleBackColor = true;
		// 
		// splCorridors1
		// 
		this.splCorridors1.Dock = DockStyle.Fill;
		this.splCorridors1.Location = new(2, 27);
		this.splCorridors1.Margin = new(2);
		this.splCorridors1.Name = "splCorridors1";
		this.splCorridors1.Orientation = Orientation.Horizontal;
		// 
		// splCorridors1.Panel1
		// 
		this.splCorridors1.Panel1.Controls.Add(this.pnCorridors);
		// 
		// splCorridors1.Panel2
		// 
		this.splCorridors1.Panel2.Controls.Add(this.splCorridors2);
		this.splCorridors1.Size = new(910, 490);
		this.splCorridors1.SplitterDistance = 171;
		this.splCorridors1.SplitterWidth = 3;
		this.splCorridors1.TabIndex = 7;
		#endregion
		#region POINT GROUPS AND COGO POINTS
		// 
		// tPagePointGroups
		// 
		this.tPagePointGroups.Controls.Add(this.splPointGroups1);
		this.tPagePointGroups.Controls.Add(this.tsPointGroups);
		this.tPagePointGroups.Location = new(4, 25);
		this.tPagePointGroups.Margin = new(2);
		this.tPagePointGroups.Name = "tPagePointGroups";
		this.tPagePointGroups.Padding = new(2);
		this.tPagePointGroups.Size = new(914, 519);
		this.tPagePointGroups.TabIndex = 3;
		this.tPagePointGroups.Text = "POINT GROUPS";
		this.tPagePointGroups.UseVisualStyleBackColor = true;
		// 
		// splPointGroups1
		// 
		this.splPointGroups1.Dock = DockStyle.Fill;
		this.splPointGroups1.Location = new(2, 27);
		this.splPointGroups1.Margin = new(2);
		this.splPointGroups1.Name = "splPointGroups1";
		this.splPointGroups1.Orientation = Orientation.Horizontal;
		// 
		// splPointGroups1.Panel1
		// 
		this.splPointGroups1.Panel1.Controls.Add(this.lvPointGroups);
		this.splPointGroups1.Panel1.Controls.Add(this.ssPointGroups);
		this.splPointGroups1.Panel1.Padding = new Padding(0, 3, 0, 0);
		// 
		// splPointGroups1.Panel2
		// 
		this.splPointGroups1.Panel2.Controls.Add(this.splPointGroups2);
		this.splPointGroups1.Panel2.Padding = new Padding(0, 3, 0, 0);
		this.splPointGroups1.Size = new(910, 490);
		this.splPointGroups1.SplitterDistance = 171;
		this.splPointGroups1.SplitterWidth = 3;
		this.splPointGroups1.TabIndex = 1;
		// 
		// lvPointGroups
		// 
		this.lvPointGroups.AllowColumnReorder = true;
		this.lvPointGroups.BorderStyle = BorderStyle.None;
		this.lvPointGroups.FullRowSelect = true;
		this.lvPointGroups.Dock = DockStyle.Fill;
		this.lvPointGroups.Location = new(0, 3);
		this.lvPointGroups.Margin = new(2);
		this.lvPointGroups.Name = "lvPointGroups";
		this.lvPointGroups.Size = new(910, 146);
		this.lvPointGroups.TabIndex = 0;
		this.lvPointGroups.UseCompatibleStateImageBehavior = false;
		this.lvPointGroups.View = View.Details;
		this.lvPointGroups.SmallImageList = this.imageList_16;
		this.lvPointGroups.ColumnClick += lvGeneric_ColumnClick;
		this.lvPointGroups.SelectedIndexChanged += new System.EventHandler(this.lvPointGroups_SelectedIndexChanged);
		this.lvPointGroups.DoubleClick += new System.EventHandler(this.lvPointGroups_DoubleClick);
		this.lvPointGroups.KeyDown += new KeyEventHandler(this.lvGeneric_KeyDown);
		this.lvPointGroups.KeyUp += new KeyEventHandler(this.lvGeneric_KeyUp);
		this.lvPointGroups.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
		this.lvPointGroups.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
		this.lvPointGroups.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
		// 
		// ssPointGroups
		// 
		this.ssPointGroups.Location = new(0, 149);
		this.ssPointGroups.Name = "ssPointGroups";
		this.ssPointGroups.Size = new(910, 22);
		this.ssPointGroups.TabIndex = 1;
		this.ssPointGroups.Text = "statusStrip4";
		// 
		// splPointGroups2
		// 
		this.splPointGroups2.Dock = DockStyle.Fill;
		this.splPointGroups2.Location = new(0, 3);
		this.splPointGroups2.Margin = new(2);
		this.splPointGroups2.Name = "splPointGroups2";
		this.splPointGroups2.Orientation = Orientation.Horizontal;
		// 
		// splPointGroups2.Panel1
		// 
		this.splPointGroups2.Panel1.Controls.Add(this.tCtrlPointGroups);
		// 
		// splPointGroups2.Panel2
		// 
		this.splPointGroups2.Panel2.Controls.Add(this.tCtrlPointGroups2);
		this.splPointGroups2.Size = new(910, 313);
		this.splPointGroups2.SplitterDistance = 175;
		this.splPointGroups2.TabIndex = 2;
		// 
		// tCtrlPointGroups
		// 
		this.tCtrlPointGroups.Controls.Add(this.tPagePoints);
		this.tCtrlPointGroups.Dock = DockStyle.Fill;
		this.tCtrlPointGroups.ImageList = this.imageList_16;
		this.tCtrlPointGroups.Location = new(0, 0);
		this.tCtrlPointGroups.Margin = new(2);
		this.tCtrlPointGroups.Name = "tCtrlPointGroups";
		this.tCtrlPointGroups.Padding = new(9, 4);
		this.tCtrlPointGroups.SelectedIndex = 0;
		this.tCtrlPointGroups.Size = new(910, 175);
		this.tCtrlPointGroups.TabIndex = 0;
		// 
		// tPagePoints
		// 
		this.tPagePoints.Controls.Add(this.lvCogoPoints);
		this.tPagePoints.Location = new(4, 25);
		this.tPagePoints.Margin = new(2);
		this.tPagePoints.Name = "tPagePoints";
		this.tPagePoints.Padding = new(2);
		this.tPagePoints.Size = new(902, 146);
		this.tPagePoints.TabIndex = 3;
		this.tPagePoints.Text = "POINTS";
		this.tPagePoints.UseVisualStyleBackColor = true;
		// 
		// lvCogoPoints
		// 
		this.lvCogoPoints.AllowColumnReorder = true;
		this.lvCogoPoints.BorderStyle = BorderStyle.None;
		this.lvCogoPoints.Dock = DockStyle.Fill;
		this.lvCogoPoints.FullRowSelect = true;
		this.lvCogoPoints.Location = new(2, 2);
		this.lvCogoPoints.Margin = new(2);
		this.lvCogoPoints.Name = "lvCogoPoints";
		this.lvCogoPoints.Size = new(898, 142);
		this.lvCogoPoints.TabIndex = 0;
		this.lvCogoPoints.UseCompatibleStateImageBehavior = false;
		this.lvCogoPoints.View = View.Details;
		this.lvCogoPoints.SmallImageList = this.imageList_16;
		this.lvCogoPoints.ColumnClick += this.lvGeneric_ColumnClick;
		this.lvCogoPoints.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvCogoPoints_RetrieveVirtualItemForCogoPoints);
		this.lvCogoPoints.SelectedIndexChanged += new System.EventHandler(this.lvCogoPoints_SelectedIndexChanged);
		this.lvCogoPoints.DoubleClick += new System.EventHandler(this.lvCogoPoints_DoubleClick);
		this.lvCogoPoints.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
		this.lvCogoPoints.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);
		this.lvCogoPoints.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
		this.lvCogoPoints.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
		this.lvCogoPoints.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
		// 
		// tCtrlPointGroups2
		// 
		this.tCtrlPointGroups2.Controls.Add(this.tPageCogoPointPropertySets);
		this.tCtrlPointGroups2.Dock = DockStyle.Fill;
		this.tCtrlPointGroups2.ImageList = this.imageList_16;
		this.tCtrlPointGroups2.Location = new(0, 0);
		this.tCtrlPointGroups2.Margin = new(2);
		this.tCtrlPointGroups2.Name = "tCtrlPointGroups2";
		this.tCtrlPointGroups2.Padding = new(9, 4);
		this.tCtrlPointGroups2.SelectedIndex = 0;
		this.tCtrlPointGroups2.Size = new(910, 134);
		this.tCtrlPointGroups2.TabIndex = 3;
		// 
		// tPageCogoPointPropertySets
		// 
		this.tPageCogoPointPropertySets.Location = new(4, 25);
		this.tPageCogoPointPropertySets.Margin = new(2);
		this.tPageCogoPointPropertySets.Name = "tPageCogoPointPropertySets";
		this.tPageCogoPointPropertySets.Padding = new(2);
		this.tPageCogoPointPropertySets.Size = new(902, 105);
		this.tPageCogoPointPropertySets.TabIndex = 1;
		this.tPageCogoPointPropertySets.Text = "PROPERTY SETS";
		this.tPageCogoPointPropertySets.UseVisualStyleBackColor = true;
		// 
		// tsPointGroups
		// 
		this.tsPointGroups.Font = new Font("Segoe UI", 8.25f);
		this.tsPointGroups.Items.AddRange(new ToolStripItem[] { this.ddCreatePointGroup, this.toolStripSeparator23, this.btnApplyPointFilter, this.btnRemovePointFilter, this.toolStripSeparator8, this.lbPointGroupCompareTo, this.ddPointGroupCompareTo, this.ddPointGroupsTabLayout, this.cbShowPointGroupPropertySets, this.sepPointGroupPanes, this.btnSearchPointGroups });
		this.tsPointGroups.GripStyle = ToolStripGripStyle.Hidden;
		this.tsPointGroups.Location = new(2, 2);
		this.tsPointGroups.Name = "tsPointGroups";
		this.tsPointGroups.Padding = new Padding(3, 0, 1, 0);
		this.tsPointGroups.Size = new(910, 25);
		this.tsPointGroups.TabIndex = 0;
		this.tsPointGroups.Text = "toolStrip4";
		// 
		// ddCreatePointGroup
		// 
		this.ddCreatePointGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.ddCreatePointGroup.DropDownItems.AddRange(new ToolStripItem[] { this.mnCreatePoints, this.toolStripSeparator70, this.mnCreatePointGroup, this.mnCOGOfromCorridor, this.toolStripSeparator71, this.mnCreateBlocksFromPoints });
		this.ddCreatePointGroup.ImageTransparentColor = Color.Magenta;
		this.ddCreatePointGroup.Name = "ddCreatePointGroup";
		this.ddCreatePointGroup.Size = new(13, 22);
		this.ddCreatePointGroup.Text = "toolStripDropDownButton1";
		// 
		// mnCreatePoints
		//
		this.mnCreatePoints.Name = "mnCreatePoints";
		this.mnCreatePoints.Size = new(195, 22);
		this.mnCreatePoints.Text = "POINT CREATION TOOLS";
		this.mnCreatePoints.Click += new System.EventHandler(this.mnCreatePoints_Click);
		// 
		// toolStripSeparator70
		//
		this.toolStripSeparator70.Name = "toolStripSeparator70";
		this.toolStripSeparator70.Size = new(192, 6);
		//
		// mnCreatePointGroup
		//
		this.mnCreatePointGroup.Name = "mnCreatePointGroup";
		this.mnCreatePointGroup.Size = new(195, 22);
		this.mnCreatePointGroup.Click += new System.EventHandler(this.mnCreatePointGroup_Click);
		//
		// mnCOGOfromCorridor
		//
		this.mnCOGOfromCorridor.Name = "mnCOGOfromCorridor";
		this.mnCOGOfromCorridor.Size = new(195, 22);
		this.mnCOGOfromCorridor.Click += new System.EventHandler(this.mnCOGOfromCorridor_Click);
		// 
		// toolStripSeparator71
		//
		this.toolStripSeparator71.Name = "toolStripSeparator71";
		this.toolStripSeparator71.Size = new(192, 6);
		//
		// mnCreateBlocksFromPoints
		//
		this.mnCreateBlocksFromPoints.Name = "mnCreateBlocksFromPoints";
		this.mnCreateBlocksFromPoints.Size = new(195, 22);
		this.mnCreateBlocksFromPoints.Click += new System.EventHandler(this.mnCreateBlocksFromPoints_Click);
		// 
		// toolStripSeparator23
		// 
		this.toolStripSeparator23.Name = "toolStripSeparator23";
		this.toolStripSeparator23.Size = new(6, 25);
		// 
		// btnApplyPointFilter
		// 
		this.btnApplyPointFilter.ImageTransparentColor = Color.Magenta;
		this.btnApplyPointFilter.Margin = new Padding(1, 1, 0, 2);
		this.btnApplyPointFilter.Name = "btnApplyPointFilter";
		this.btnApplyPointFilter.Size = new(103, 22);
		this.btnApplyPointFilter.Text = "ADD/EDIT FILTER...";
		this.btnApplyPointFilter.Click += new System.EventHandler(this.btnApplyPointFilter_Click);
		// 
		// btnRemovePointFilter
		// 
		this.btnRemovePointFilter.ImageTransparentColor = Color.Magenta;
		this.btnRemovePointFilter.Margin = new Padding(1, 1, 0, 2);
		this.btnRemovePointFilter.Name = "btnRemovePointFilter";
		this.btnRemovePointFilter.Size = new(90, 22);
		this.btnRemovePointFilter.Text = "REMOVE FILTER";
		this.btnRemovePointFilter.Click += new System.EventHandler(this.btnRemovePointFilter_Click);
		// 
		// toolStripSeparator8
		//
		this.toolStripSeparator8.Name = "toolStripSeparator8";
		this.toolStripSeparator8.Size = new(6, 25);
		//
		// lbPointGroupCompareTo
		//
		this.lbPointGroupCompareTo.Name = "lbPointGroupCompareTo";
		this.lbPointGroupCompareTo.Size = new(77, 22);
		this.lbPointGroupCompareTo.Text = "COMPARE TO:";
		// 
		// ddPointGroupCompareTo
		//
		this.ddPointGroupCompareTo.ImageAlign = ContentAlignment.MiddleLeft;
		this.ddPointGroupCompareTo.ImageTransparentColor = Color.Magenta;
		this.ddPointGroupCompareTo.Name = "ddPointGroupCompareTo";
		this.ddPointGroupCompareTo.Overflow = ToolStripItemOverflow.Never;
		this.ddPointGroupCompareTo.Size = new(128, 22);
		this.ddPointGroupCompareTo.Text = "REFERENCE SURFACE";
		this.ddPointGroupCompareTo.TextAlign = ContentAlignment.MiddleLeft;
		this.ddPointGroupCompareTo.DropDownOpening += new System.EventHandler(this.ddPointGroupCompareTo_DropDownOpening);
		this.ddPointGroupCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
		this.ddPointGroupCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
		// 
		// ddPointGroupsTabLayout
		//
		this.ddPointGroupsTabLayout.Alignment = ToolStripItemAlignment.Right;
		this.ddPointGroupsTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.ddPointGroupsTabLayout.ImageTransparentColor = Color.Magenta;
		this.ddPointGroupsTabLayout.Name = "ddPointGroupsTabLayout";
		this.ddPointGroupsTabLayout.Size = new(13, 22);
		this.ddPointGroupsTabLayout.Text = "toolStripDropDownButton1";
		this.ddPointGroupsTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
		this.ddPointGroupsTabLayout.DropDownOpened += new System.EventHandler(this.ddPointGroupsTabLayout_DropDownOpened);
		this.ddPointGroupsTabLayout.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.ddPointGroupsTabLayout_DropDownItemClicked);
		// 
		// cbShowPointGroupPropertySets
		//
		this.cbShowPointGroupPropertySets.Alignment = ToolStripItemAlignment.Right;
		this.cbShowPointGroupPropertySets.Checked = true;
		this.cbShowPointGroupPropertySets.CheckOnClick = true;
		this.cbShowPointGroupPropertySets.CheckState = CheckState.Checked;
		this.cbShowPointGroupPropertySets.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.cbShowPointGroupPropertySets.ImageTransparentColor = Color.Magenta;
		this.cbShowPointGroupPropertySets.Margin = new Padding(1, 1, 0, 2);
		this.cbShowPointGroupPropertySets.Name = "cbShowPointGroupPropertySets";
		this.cbShowPointGroupPropertySets.Size = new(23, 22);
		this.cbShowPointGroupPropertySets.CheckedChanged += new System.EventHandler(this.cbShowPointGroupPropertySets_CheckedChanged);
		// 
		// sepPointGroupPanes
		//
		this.sepPointGroupPanes.Alignment = ToolStripItemAlignment.Right;
		this.sepPointGroupPanes.Name = "sepPointGroupPanes";
		this.sepPointGroupPanes.Size = new(6, 25);
		// 
		// btnSearchPointGroups
		//
		this.btnSearchPointGroups.Alignment = ToolStripItemAlignment.Right;
		this.btnSearchPointGroups.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnSearchPointGroups.ImageTransparentColor = Color.Magenta;
		this.btnSearchPointGroups.Name = "btnSearchPointGroups";
		this.btnSearchPointGroups.Size = new(23, 22);
		this.btnSearchPointGroups.Text = "toolStripButton2";
		this.btnSearchPointGroups.Click += new System.EventHandler(this.btnSearchGeneric_Click);
		#endregion
		#region SURFACES
		// 
		// tPageSurfaces
		// 
		this.tPageSurfaces.Controls.Add(this.splSurfaces1);
		this.tPageSurfaces.Controls.Add(this.tsSurfaces);
		this.tPageSurfaces.Location = new(4, 25);
		this.tPageSurfaces.Margin = new(2);
		this.tPageSurfaces.Name = "tPageSurfaces";
		this.tPageSurfaces.Padding = new(2);
		this.tPageSurfaces.Size = new(914, 519);
		this.tPageSurfaces.TabIndex = 1;
		this.tPageSurfaces.Text = "SURFACES";
		this.tPageSurfaces.UseVisualStyleBackColor = true;
		// 
		// splSurfaces1
		// 
		this.splSurfaces1.Dock = DockStyle.Fill;
		this.splSurfaces1.Location = new(2, 27);
		this.splSurfaces1.Margin = new(2);
		this.splSurfaces1.Name = "splSurfaces1";
		this.splSurfaces1.Orientation = Orientation.Horizontal;
		// 
		// splSurfaces1.Panel1
		// 
		this.splSurfaces1.Panel1.Controls.Add(this.pnSurfaces);
		this.splSurfaces1.Panel1.Padding = new Padding(0, 3, 0, 0);
		// 
		// splSurfaces1.Panel2
		// 
		this.splSurfaces1.Panel2.Controls.Add(this.tCtrlSurfaces);
		this.splSurfaces1.Panel2.Padding = new Padding(0, 3, 0, 0);
		this.splSurfaces1.Size = new(910, 490);
		this.splSurfaces1.SplitterDistance = 171;
		this.splSurfaces1.SplitterWidth = 3;
		this.splSurfaces1.TabIndex = 0;
		// 
		// pnSurfaces
		// 
		this.pnSurfaces.Controls.Add(this.lvSurfaces);
		this.pnSurfaces.Controls.Add(this.ssSurfaces);
		this.pnSurfaces.Dock = DockStyle.Fill;
		this.pnSurfaces.Location = new(0, 3);
		this.pnSurfaces.Name = "pnSurfaces";
		this.pnSurfaces.Size = new(910, 168);
		this.pnSurfaces.TabIndex = 3;
		// 
		// lvSurfaces
		// 
		this.lvSurfaces.AllowColumnReorder = true;
		this.lvSurfaces.BorderStyle = BorderStyle.None;
		this.lvSurfaces.FullRowSelect = true;
		this.lvSurfaces.Dock = DockStyle.Fill;
		this.lvSurfaces.Location = new(0, 0);
		this.lvSurfaces.Margin = new Padding(2);
		this.lvSurfaces.Name = "lvSurfaces";
		this.lvSurfaces.Size = new(910, 146);
		this.lvSurfaces.TabIndex = 0;
		this.lvSurfaces.UseCompatibleStateImageBehavior = false;
		this.lvSurfaces.View = View.Details;
		this.lvSurfaces.SmallImageList = this.imageList_16;
		this.lvSurfaces.ColumnClick += this.lvGeneric_ColumnClick;
		this.lvSurfaces.SelectedIndexChanged += new System.EventHandler(this.lvSurfaces_SelectedIndexChanged);
		this.lvSurfaces.DoubleClick += new System.EventHandler(this.lvSurfaces_DoubleClick);
		this.lvSurfaces.KeyDown += new KeyEventHandler(this.lvGeneric_KeyDown);
		this.lvSurfaces.KeyUp += new KeyEventHandler(this.lvGeneric_KeyUp);
		this.lvSurfaces.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
		this.lvSurfaces.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
		this.lvSurfaces.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
		// 
		// ssSurfaces
		// 
		this.ssSurfaces.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
		this.ssSurfaces.Location = new(0, 146);
		this.ssSurfaces.Margin = new(3, 0, 3, 0);
		this.ssSurfaces.Name = "ssSurfaces";
		this.ssSurfaces.ShowItemToolTips = true;
		this.ssSurfaces.Size = new(910, 22);
		this.ssSurfaces.SizingGrip = false;
		this.ssSurfaces.TabIndex = 1;
		this.ssSurfaces.Text = "statusStrip1";
		// 
		// tCtrlSurfaces
		// 
		this.tCtrlSurfaces.Controls.Add(this.tPageTriangles);
		this.tCtrlSurfaces.Controls.Add(this.tPageSurfacePropertySets);
		this.tCtrlSurfaces.Dock = DockStyle.Fill;
		this.tCtrlSurfaces.ImageList = this.imageList_16;
		this.tCtrlSurfaces.Location = new(0, 3);
		this.tCtrlSurfaces.Margin = new(2);
		this.tCtrlSurfaces.Name = "tCtrlSurfaces";
		this.tCtrlSurfaces.Padding = new(9, 4);
		this.tCtrlSurfaces.SelectedIndex = 0;
		this.tCtrlSurfaces.Size = new(910, 313);
		this.tCtrlSurfaces.TabIndex = 0;
		// 
		// tPageTriangles
		// 
		this.tPageTriangles.Controls.Add(this.lvTriangles);
		this.tPageTriangles.Location = new(4, 25);
		this.tPageTriangles.Margin = new(2);
		this.tPageTriangles.Name = "tPageTriangles";
		this.tPageTriangles.Padding = new(2);
		this.tPageTriangles.Size = new(902, 284);
		this.tPageTriangles.TabIndex = 3;
		this.tPageTriangles.Text = "TRIANGLES";
		this.tPageTriangles.UseVisualStyleBackColor = true;
		// 
		// lvTriangles
		// 
		this.lvTriangles.BorderStyle = BorderStyle.None;
		this.lvTriangles.Dock = DockStyle.Fill;
		this.lvTriangles.FullRowSelect = true;
		this.lvTriangles.Location = new(2, 2);
		this.lvTriangles.Margin = new(2);
		this.lvTriangles.Name = "lvTriangles";
		this.lvTriangles.Size = new(898, 280);
		this.lvTriangles.TabIndex = 0;
		this.lvTriangles.UseCompatibleStateImageBehavior = false;
		this.lvTriangles.View = View.Details;
		this.lvTriangles.SmallImageList = this.imageList_16;
		this.lvTriangles.ColumnClick += this.lvGeneric_ColumnClick;
		this.lvTriangles.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvTriangles_RetrieveVirtualItemForTriangles);
		this.lvTriangles.SelectedIndexChanged += new System.EventHandler(this.lvGeneric_Triangles_SelectedIndexChanged);
		this.lvTriangles.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
		this.lvTriangles.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);
		this.lvTriangles.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
		this.lvTriangles.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
		this.lvTriangles.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
		// 
		// tPageSurfacePropertySets
		// 
		this.tPageSurfacePropertySets.Location = new(4, 26);
		this.tPageSurfacePropertySets.Margin = new(2);
		this.tPageSurfacePropertySets.Name = "tPageSurfacePropertySets";
		this.tPageSurfacePropertySets.Padding = new(2);
		this.tPageSurfacePropertySets.Size = new(902, 283);
		this.tPageSurfacePropertySets.TabIndex = 4;
		this.tPageSurfacePropertySets.Text = "PROPERTY SETS";
		this.tPageSurfacePropertySets.UseVisualStyleBackColor = true;
		// 
		// tsSurfaces
		// 
		this.tsSurfaces.Font = new Font("Segoe UI", 8.25f);
		this.tsSurfaces.Items.AddRange(new ToolStripItem[] { this.ddCreateSurface, this.toolStripSeparator16, this.btnShowTinSurfaces, this.btnShowGridSurfaces, this.btnShowTinVolumeSurfaces, this.btnShowGridVolumeSurfaces, this.toolStripSeparator46, this.btnApplyTriangleFilter, this.btnRemoveTriangleFilter, this.toolStripSeparator6, this.ddSurfacesTabLayout, this.sepSurfacePanes, this.btnSearchSurfaces });
		this.tsSurfaces.GripStyle = ToolStripGripStyle.Hidden;
		this.tsSurfaces.Location = new(2, 2);
		this.tsSurfaces.Name = "tsSurfaces";
		this.tsSurfaces.Padding = new Padding(3, 0, 1, 0);
		this.tsSurfaces.Size = new(910, 25);
		this.tsSurfaces.TabIndex = 1;
		this.tsSurfaces.Text = "toolStrip3";
		// 
		// ddCreateSurface
		// 
		this.ddCreateSurface.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.ddCreateSurface.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnCreateSurface,
			this.toolStripSeparator64,
			this.mnCreateSurfaceFromDEM,
			this.mnCreateSurfaceFromCloud,
			this.mnCreateSurfaceFromTIN,
			this.mnCreateSurfaceFromGIS,
			this.toolStripSeparator65,
			this.mnCreateSurfaceFromGrading,
			this.mnCreateSurfaceFromCorridor,
			this.mnCreateCroppedSurface});
		this.ddCreateSurface.ImageTransparentColor = Color.Magenta;
		this.ddCreateSurface.Name = "ddCreateSurface";
		this.ddCreateSurface.Size = new(13, 22);
		this.ddCreateSurface.Text = "toolStripDropDownButton1";
		// 
		// mnCreateSurface
		//
		this.mnCreateSurface.Name = "mnCreateSurface";
		this.mnCreateSurface.Size = new(67, 22);
		this.mnCreateSurface.Click += new System.EventHandler(this.mnCreateSurface_Click);
		//
		// toolStripSeparator64
		//
		this.toolStripSeparator64.Name = "toolStripSeparator64";
		this.toolStripSeparator64.Size = new(64, 6);
		//
		// mnCreateSurfaceFromDEM
		//
		this.mnCreateSurfaceFromDEM.Name = "mnCreateSurfaceFromDEM";
		this.mnCreateSurfaceFromDEM.Size = new(67, 22);
		this.mnCreateSurfaceFromDEM.Click += new System.EventHandler(this.mnCreateSurfaceFromDEM_Click);
		//
		// mnCreateSurfaceFromCloud
		//
		this.mnCreateSurfaceFromCloud.Name = "mnCreateSurfaceFromCloud";
		this.mnCreateSurfaceFromCloud.Size = new(67, 22);
		this.mnCreateSurfaceFromCloud.Click += new System.EventHandler(this.mnCreateSurfaceFromCloud_Click);
		//
		// mnCreateSurfaceFromTIN
		//
		this.mnCreateSurfaceFromTIN.Name = "mnCreateSurfaceFromTIN";
		this.mnCreateSurfaceFromTIN.Size = new(67, 22);
		this.mnCreateSurfaceFromTIN.Click += new System.EventHandler(this.mnCreateSurfaceFromTIN_Click);
		//
		// mnCreateSurfaceFromGIS
		//
		this.mnCreateSurfaceFromGIS.Name = "mnCreateSurfaceFromGIS";
		this.mnCreateSurfaceFromGIS.Size = new(67, 22);
		this.mnCreateSurfaceFromGIS.Click += new System.EventHandler(this.mnCreateSurfaceFromGIS_Click);
		//
		// toolStripSeparator65
		//
		this.toolStripSeparator65.Name = "toolStripSeparator65";
		this.toolStripSeparator65.Size = new(64, 6);
		//
		// mnCreateSurfaceFromGrading
		//
		this.mnCreateSurfaceFromGrading.Name = "mnCreateSurfaceFromGrading";
		this.mnCreateSurfaceFromGrading.Size = new(67, 22);
		this.mnCreateSurfaceFromGrading.Click += new System.EventHandler(this.mnCreateSurfaceFromGrading_Click);
		//
		// mnCreateSurfaceFromCorridor
		//
		this.mnCreateSurfaceFromCorridor.Name = "mnCreateSurfaceFromCorridor";
		this.mnCreateSurfaceFromCorridor.Size = new(67, 22);
		this.mnCreateSurfaceFromCorridor.Click += new System.EventHandler(this.mnCreateSurfaceFromCorridor_Click);
		//
		// mnCreateCroppedSurface
		//
		this.mnCreateCroppedSurface.Name = "mnCreateCroppedSurface";
		this.mnCreateCroppedSurface.Size = new(67, 22);
		this.mnCreateCroppedSurface.Click += new System.EventHandler(this.mnCreateCroppedSurface_Click);
		// 
		// toolStripSeparator16
		// 
		this.toolStripSeparator16.Name = "toolStripSeparator16";
		this.toolStripSeparator16.Size = new(6, 25);
		// 
		// btnShowTinSurfaces
		// 
		this.btnShowTinSurfaces.CheckOnClick = true;
		this.btnShowTinSurfaces.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnShowTinSurfaces.ImageTransparentColor = Color.Magenta;
		this.btnShowTinSurfaces.Margin = new Padding(1, 1, 0, 3);
		this.btnShowTinSurfaces.Name = "btnShowTinSurfaces";
		this.btnShowTinSurfaces.Size = new(23, 21);
		this.btnShowTinSurfaces.Text = "toolStripButton1";
		this.btnShowTinSurfaces.CheckedChanged += new System.EventHandler(this.btnShowTinSurfaces_CheckedChanged);
		// 
		// btnShowGridSurfaces
		// 
		this.btnShowGridSurfaces.CheckOnClick = true;
		this.btnShowGridSurfaces.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnShowGridSurfaces.ImageTransparentColor = Color.Magenta;
		this.btnShowGridSurfaces.Margin = new Padding(1, 1, 0, 3);
		this.btnShowGridSurfaces.Name = "btnShowGridSurfaces";
		this.btnShowGridSurfaces.Size = new(23, 21);
		this.btnShowGridSurfaces.Text = "toolStripButton1";
		this.btnShowGridSurfaces.CheckedChanged += new System.EventHandler(this.btnShowGridSurfaces_CheckedChanged);
		// 
		// btnShowTinVolumeSurfaces
		// 
		this.btnShowTinVolumeSurfaces.CheckOnClick = true;
		this.btnShowTinVolumeSurfaces.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnShowTinVolumeSurfaces.ImageTransparentColor = Color.Magenta;
		this.btnShowTinVolumeSurfaces.Margin = new Padding(1, 1, 0, 3);
		this.btnShowTinVolumeSurfaces.Name = "btnShowTinVolumeSurfaces";
		this.btnShowTinVolumeSurfaces.Size = new(23, 21);
		this.btnShowTinVolumeSurfaces.Text = "toolStripButton1";
		this.btnShowTinVolumeSurfaces.CheckedChanged += new System.EventHandler(this.btnShowTinVolumeSurfaces_CheckedChanged);
		// 
		// btnShowGridVolumeSurfaces
		// 
		this.btnShowGridVolumeSurfaces.CheckOnClick = true;
		this.btnShowGridVolumeSurfaces.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnShowGridVolumeSurfaces.ImageTransparentColor = Color.Magenta;
		this.btnShowGridVolumeSurfaces.Margin = new Padding(1, 1, 0, 3);
		this.btnShowGridVolumeSurfaces.Name = "btnShowGridVolumeSurfaces";
		this.btnShowGridVolumeSurfaces.Size = new(23, 21);
		this.btnShowGridVolumeSurfaces.Text = "toolStripButton1";
		this.btnShowGridVolumeSurfaces.CheckedChanged += new System.EventHandler(this.btnShowGridVolumeSurfaces_CheckedChanged);
		// 
		// toolStripSeparator46
		// 
		this.toolStripSeparator46.Name = "toolStripSeparator46";
		this.toolStripSeparator46.Size = new(6, 25);
		// 
		// btnApplyTriangleFilter
		// 
		this.btnApplyTriangleFilter.BackColor = Color.Transparent;
		this.btnApplyTriangleFilter.ImageTransparentColor = Color.Magenta;
		this.btnApplyTriangleFilter.Margin = new Padding(1, 1, 0, 2);
		this.btnApplyTriangleFilter.Name = "btnApplyTriangleFilter";
		this.btnApplyTriangleFilter.Size = new(103, 22);
		this.btnApplyTriangleFilter.Text = "ADD/EDIT FILTER...";
		this.btnApplyTriangleFilter.Click += new System.EventHandler(this.btnApplyTriangleFilter_Click);
		// 
		// btnRemoveTriangleFilter
		// 
		this.btnRemoveTriangleFilter.BackColor = Color.Transparent;
		this.btnRemoveTriangleFilter.ImageTransparentColor = Color.Magenta;
		this.btnRemoveTriangleFilter.Margin = new Padding(1, 1, 0, 2);
		this.btnRemoveTriangleFilter.Name = "btnRemoveTriangleFilter";
		this.btnRemoveTriangleFilter.Size = new(90, 22);
		this.btnRemoveTriangleFilter.Text = "REMOVE FILTER";
		this.btnRemoveTriangleFilter.Click += new System.EventHandler(this.btnRemoveTriangleFilter_Click);
		// 
		// toolStripSeparator6
		// 
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		this.toolStripSeparator6.Size = new(6, 25);
		// 
		// ddSurfacesTabLayout
		// 
		this.ddSurfacesTabLayout.Alignment = ToolStripItemAlignment.Right;
		this.ddSurfacesTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.ddSurfacesTabLayout.ImageTransparentColor = Color.Magenta;
		this.ddSurfacesTabLayout.Name = "ddSurfacesTabLayout";
		this.ddSurfacesTabLayout.Size = new(13, 22);
		this.ddSurfacesTabLayout.Text = "toolStripDropDownButton1";
		this.ddSurfacesTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
		this.ddSurfacesTabLayout.DropDownOpened += new System.EventHandler(this.ddSurfacesTabLayout_DropDownItemOpened);
		this.ddSurfacesTabLayout.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.ddSurfacesTabLayout_DropDownItemClicked);
		// 
		// sepSurfacePanes
		//
		this.sepSurfacePanes.Alignment = ToolStripItemAlignment.Right;
		this.sepSurfacePanes.Name = "sepSurfacePanes";
		this.sepSurfacePanes.Size = new(6, 25);
		// 
		// btnSearchSurfaces
		// 
		this.btnSearchSurfaces.Alignment = ToolStripItemAlignment.Right;
		this.btnSearchSurfaces.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.btnSearchSurfaces.ImageTransparentColor = Color.Magenta;
		this.btnSearchSurfaces.Name = "btnSearchSurfaces";
		this.btnSearchSurfaces.Size = new(23, 22);
		this.btnSearchSurfaces.Text = "toolStripButton2";
		this.btnSearchSurfaces.Click += new System.EventHandler(this.btnSearchGeneric_Click);
		#endregion
		#region FEATURE LINES
		// 
		// tPageFeatureLines
		// 
		this.tPageFeatureLines.Controls.Add(this.splFeatureLines1);
		this.tPageFeatureLines.Controls.Add(this.tsFeatureLines);
		this.tPageFeatureLines.Location = new(4, 25);
		this.tPageFeatureLines.Margin = new(2);
		this.tPageFeatureLines.Name = "tPageFeatureLines";
		this.tPageFeatureLines.Padding = new(2);
		this.tPageFeatureLines.Size = new(914, 519);
		this.tPageFeatureLines.TabIndex = 4;
		this.tPageFeatureLines.Text = "FEATURE LINES";
		this.tPageFeatureLines.UseVisualStyleBackColor = true;
		// 
		// splFeatureLines1
		// 
		this.splFeatureLines1.Dock = DockStyle.Fill;
		this.splFeatureLines1.Location = new(2, 27);
		this.splFeatureLines1.Margin = new(2);
		this.splFeatureLines1.Name = "splFeatureLines1";
		this.splFeatureLines1.Orientation = Orientation.Horizontal;
		// 
		// splFeatureLines1.Panel1
		// 
		this.splFeatureLines1.Panel1.Controls.Add(this.pnFeatureLines);
		// 
		// splFeatureLines1.Panel2
		// 
		this.splFeatureLines1.Panel2.Controls.Add(this.splFeatureLines2);
		this.splFeatureLines1.Size = new(910, 490);
		this.splFeatureLines1.SplitterDistance = 170;
		this.splFeatureLines1.SplitterWidth = 3;
		this.splFeatureLines1.TabIndex = 5;
		// 
		// pnFeatureLines
		// 
		this.pnFeatureLines.BorderStyle = BorderStyle.FixedSingle;
		this.pnFeatureLines.Controls.Add(this.pBoxFeatureLineView);
		this.pnFeatureLines.Controls.Add(this.ssFeatureLineView);
		this.pnFeatureLines.Dock = DockStyle.Fill;
		this.pnFeatureLines.Location = new(0, 0);
		this.pnFeatureLines.Name = "pnFeatureLines";
		this.pnFeatureLines.Size = new(910, 170);
		this.pnFeatureLines.TabIndex = 0;
		// 
		// pBoxFeatureLineView
		// 
		this.pBoxFeatureLineView.BackColor = SystemColors.AppWorkspace;
		this.pBoxFeatureLineView.ContextMenuStrip = this.menu_pBoxFeatureLineView;
		this.pBoxFeatureLineView.Cursor = Cursors.Cross;
		this.pBoxFeatureLineView.Dock = DockStyle.Fill;
		this.pBoxFeatureLineView.Location = new(0, 0);
		this.pBoxFeatureLineView.Margin = new(2);
		this.pBoxFeatureLineView.Name = "pBoxFeatureLineView";
		this.pBoxFeatureLineView.Size = new(908, 144);
		this.pBoxFeatureLineView.TabIndex = 0;
		this.pBoxFeatureLineView.TabStop = false;
		this.pBoxFeatureLineView.MouseDown += new MouseEventHandler(this.pBoxFeatureLineView_MouseDown);
		this.pBoxFeatureLineView.MouseEnter += new System.EventHandler(this.pBoxFeatureLineView_MouseEnter);
		this.pBoxFeatureLineView.MouseLeave += new System.EventHandler(this.pBoxFeatureLineView_MouseLeave);
		this.pBoxFeatureLineView.MouseMove += new MouseEventHandler(this.pBoxFeatureLineView_MouseMove);
		this.pBoxFeatureLineView.MouseUp += new MouseEventHandler(this.pBoxFeatureLineView_MouseUp);
		// 
		// menu_pBoxFeatureLineView
		// 
		this.menu_pBoxFeatureLineView.Items.AddRange(new ToolStripItem[] { this.mnFvCopy, this.toolStripSeparator94, this.mnFvZoomToExtents, this.mnFvPanToCenter, this.toolStripSeparator93, this.mnFvOptions });
		this.menu_pBoxFeatureLineView.Name = "menu_pBoxFeatureLineView";
		this.menu_pBoxFeatureLineView.Size = new(227, 104);
		// 
		// mnFvCopy
		// 
		this.mnFvCopy.Name = "mnFvCopy";
		this.mnFvCopy.Size = new(226, 22);
		this.mnFvCopy.Text = "COPY";
		this.mnFvCopy.Click += new System.EventHandler(this.mnFvCopy_Click);
		// 
		// toolStripSeparator94
		// 
		this.toolStripSeparator94.Name = "toolStripSeparator94";
		this.toolStripSeparator94.Size = new(223, 6);
		// 
		// mnFvZoomToExtents
		// 
		this.mnFvZoomToExtents.Name = "mnFvZoomToExtents";
		this.mnFvZoomToExtents.Size = new(226, 22);
		this.mnFvZoomToExtents.Text = "ZOOM TO PROFILE EXTENTS";
		this.mnFvZoomToExtents.Click += new System.EventHandler(this.mnFvZoomToExtents_Click);
		// 
		// mnFvPanToCenter
		// 
		this.mnFvPanToCenter.Name = "mnFvPanToCenter";
		this.mnFvPanToCenter.Size = new(226, 22);
		this.mnFvPanToCenter.Text = "PAN TO PROFILE CENTER";
		this.mnFvPanToCenter.Click += new System.EventHandler(this.mnFvPanToCenter_Click);
		// 
		// toolStripSeparator93
		// 
		this.toolStripSeparator93.Name = "toolStripSeparator93";
		this.toolStripSeparator93.Size = new(223, 6);
		// 
		// mnFvOptions
		// 
		this.mnFvOptions.Name = "mnFvOptions";
		this.mnFvOptions.Size = new(226, 22);
		this.mnFvOptions.Text = "PREFERENCES...";
		this.mnFvOptions.Click += new System.EventHandler(this.mnFvOptions_Click);
		// 
		// ssFeatureLineView
		// 
		this.ssFeatureLineView.Font = new("Segoe UI", 8.25f);
		#endregion
	}
}
