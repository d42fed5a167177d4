namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm
    {
        private void InitializeComponentPart11()
        {
            this.lvBlockAttributes.TabIndex = 0;
            this.lvBlockAttributes.UseCompatibleStateImageBehavior = false;
            this.lvBlockAttributes.View = System.Windows.Forms.View.Details;
            this.lvBlockAttributes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvBlockAttributes.DoubleClick += new System.EventHandler(this.lvBlockAttributes_DoubleClick);
            this.lvBlockAttributes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvBlockAttributes_KeyDown);
            this.lvBlockAttributes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            //
            // tPageBlockRefPropertySets
            //
            this.tPageBlockRefPropertySets.Location = new System.Drawing.Point(4, 26);
            this.tPageBlockRefPropertySets.Name = "tPageBlockRefPropertySets";
            this.tPageBlockRefPropertySets.Padding = new System.Windows.Forms.Padding(3);
            this.tPageBlockRefPropertySets.Size = new System.Drawing.Size(604, 188);
            this.tPageBlockRefPropertySets.TabIndex = 1;
            this.tPageBlockRefPropertySets.Text = "PROPERTY SETS";
            this.tPageBlockRefPropertySets.UseVisualStyleBackColor = true;
            //
            // tsBlocks
            //
            this.tsBlocks.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsBlocks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBlocks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnCreateBlock,
                this.toolStripSeparator61,
                this.lbBlockRefCompareTo,
                this.ddBlockRefCompareTo,
                this.ddBlocksTabLayout,
                this.sepBlockPanes,
                this.btnSearchBlocks});
            this.tsBlocks.Location = new System.Drawing.Point(2, 2);
            this.tsBlocks.Name = "tsBlocks";
            this.tsBlocks.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsBlocks.Size = new System.Drawing.Size(910, 25);
            this.tsBlocks.TabIndex = 0;
            this.tsBlocks.Text = "toolStrip1";
            //
            // btnCreateBlock
            //
            this.btnCreateBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateBlock.Name = "btnCreateBlock";
            this.btnCreateBlock.Size = new System.Drawing.Size(23, 22);
            this.btnCreateBlock.Text = "toolStripButton1";
            this.btnCreateBlock.Click += new System.EventHandler(this.btnCreateBlock_Click);
            //
            // toolStripSeparator61
            //
            this.toolStripSeparator61.Name = "toolStripSeparator61";
            this.toolStripSeparator61.Size = new System.Drawing.Size(6, 25);
            //
            // lbBlockRefCompareTo
            //
            this.lbBlockRefCompareTo.Name = "lbBlockRefCompareTo";
            this.lbBlockRefCompareTo.Size = new System.Drawing.Size(77, 22);
            this.lbBlockRefCompareTo.Text = "COMPARE TO:";
            //
            // ddBlockRefCompareTo
            //
            this.ddBlockRefCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddBlockRefCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddBlockRefCompareTo.Name = "ddBlockRefCompareTo";
            this.ddBlockRefCompareTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddBlockRefCompareTo.Size = new System.Drawing.Size(128, 22);
            this.ddBlockRefCompareTo.Text = "REFERENCE SURFACE";
            this.ddBlockRefCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddBlockRefCompareTo.DropDownOpening += new System.EventHandler(this.ddBlockRefCompareTo_DropDownOpening);
            this.ddBlockRefCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddBlockRefCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
            //
            // ddBlocksTabLayout
            //
            this.ddBlocksTabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ddBlocksTabLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddBlocksTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddBlocksTabLayout.Name = "ddBlocksTabLayout";
            this.ddBlocksTabLayout.Size = new System.Drawing.Size(13, 22);
            this.ddBlocksTabLayout.Text = "toolStripDropDownButton1";
            this.ddBlocksTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddBlocksTabLayout.DropDownOpened += new System.EventHandler(this.ddBlocksTabLayout_DropDownOpened);
            this.ddBlocksTabLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddBlocksTabLayout_DropDownItemClicked);
            //
            // sepBlockPanes
            //
            this.sepBlockPanes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.sepBlockPanes.Name = "sepBlockPanes";
            this.sepBlockPanes.Size = new System.Drawing.Size(6, 25);
            //
            // btnSearchBlocks
            //
            this.btnSearchBlocks.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSearchBlocks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearchBlocks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchBlocks.Name = "btnSearchBlocks";
            this.btnSearchBlocks.Size = new System.Drawing.Size(23, 22);
            this.btnSearchBlocks.Text = "toolStripButton2";
            this.btnSearchBlocks.Click += new System.EventHandler(this.btnSearchGeneric_Click);
            //
            // tPagePropertySetDefs
            //
            this.tPagePropertySetDefs.Controls.Add(this.splPropertySetDefs1);
            this.tPagePropertySetDefs.Controls.Add(this.tsPropertySetDefs);
            this.tPagePropertySetDefs.Location = new System.Drawing.Point(4, 25);
            this.tPagePropertySetDefs.Margin = new System.Windows.Forms.Padding(2);
            this.tPagePropertySetDefs.Name = "tPagePropertySetDefs";
            this.tPagePropertySetDefs.Padding = new System.Windows.Forms.Padding(2);
            this.tPagePropertySetDefs.Size = new System.Drawing.Size(914, 519);
            this.tPagePropertySetDefs.TabIndex = 15;
            this.tPagePropertySetDefs.Text = "PROPERTY SET DEFINITIONS";
            this.tPagePropertySetDefs.UseVisualStyleBackColor = true;
            //
            // splPropertySetDefs1
            //
            this.splPropertySetDefs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPropertySetDefs1.Location = new System.Drawing.Point(2, 27);
            this.splPropertySetDefs1.Margin = new System.Windows.Forms.Padding(2);
            this.splPropertySetDefs1.Name = "splPropertySetDefs1";
            this.splPropertySetDefs1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splPropertySetDefs1.Panel1
            // 
            this.splPropertySetDefs1.Panel1.Controls.Add(this.lvPropertySetDefs);
            this.splPropertySetDefs1.Panel1.Controls.Add(this.ssPropertySetDefs);
            this.splPropertySetDefs1.Panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // 
            // splPropertySetDefs1.Panel2
            // 
            this.splPropertySetDefs1.Panel2.Controls.Add(this.tCtrlPropertySetDefs);
            this.splPropertySetDefs1.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splPropertySetDefs1.Size = new System.Drawing.Size(910, 490);
            this.splPropertySetDefs1.SplitterDistance = 169;
            this.splPropertySetDefs1.SplitterWidth = 3;
            this.splPropertySetDefs1.TabIndex = 3;
            //
            // lvPropertySetDefs
            //
            this.lvPropertySetDefs.AllowColumnReorder = true;
            this.lvPropertySetDefs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvPropertySetDefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPropertySetDefs.FullRowSelect = true;
            this.lvPropertySetDefs.Location = new System.Drawing.Point(0, 3);
            this.lvPropertySetDefs.Margin = new System.Windows.Forms.Padding(2);
            this.lvPropertySetDefs.Name = "lvPropertySetDefs";
            this.lvPropertySetDefs.Size = new System.Drawing.Size(910, 144);
            this.lvPropertySetDefs.SmallImageList = this.imageList_16;
            this.lvPropertySetDefs.TabIndex = 0;
            this.lvPropertySetDefs.UseCompatibleStateImageBehavior = false;
            this.lvPropertySetDefs.View = System.Windows.Forms.View.Details;
            this.lvPropertySetDefs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvPropertySetDefs.SelectedIndexChanged += new System.EventHandler(this.lvPropertySetDefs_SelectedIndexChanged);
            this.lvPropertySetDefs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvPropertySetDefs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvPropertySetDefs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvPropertySetDefs.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvPropertySetDefs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            //
            // ssPropertySetDefs
            //
            this.ssPropertySetDefs.Location = new System.Drawing.Point(0, 147);
            this.ssPropertySetDefs.Name = "ssPropertySetDefs";
            this.ssPropertySetDefs.Size = new System.Drawing.Size(910, 22);
            this.ssPropertySetDefs.TabIndex = 1;
            this.ssPropertySetDefs.Text = "statusStrip3";
            //
            // tCtrlPropertySetDefs
            //
            this.tCtrlPropertySetDefs.Controls.Add(this.tPagePropertySetRefs);
            this.tCtrlPropertySetDefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCtrlPropertySetDefs.ImageList = this.imageList_16;
            this.tCtrlPropertySetDefs.Location = new System.Drawing.Point(0, 3);
            this.tCtrlPropertySetDefs.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlPropertySetDefs.Name = "tCtrlPropertySetDefs";
            this.tCtrlPropertySetDefs.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlPropertySetDefs.SelectedIndex = 0;
            this.tCtrlPropertySetDefs.Size = new System.Drawing.Size(910, 315);
            this.tCtrlPropertySetDefs.TabIndex = 0;
            //
            // tPagePropertySetRefs
            //
            this.tPagePropertySetRefs.Controls.Add(this.splPropertySetRefs);
            this.tPagePropertySetRefs.Location = new System.Drawing.Point(4, 25);
            this.tPagePropertySetRefs.Margin = new System.Windows.Forms.Padding(2);
            this.tPagePropertySetRefs.Name = "tPagePropertySetRefs";
            this.tPagePropertySetRefs.Padding = new System.Windows.Forms.Padding(2);
            this.tPagePropertySetRefs.Size = new System.Drawing.Size(902, 286);
            this.tPagePropertySetRefs.TabIndex = 3;
            this.tPagePropertySetRefs.Text = "PROPERTY SET REFERENCES";
            this.tPagePropertySetRefs.UseVisualStyleBackColor = true;
            //
            // splPropertySetRefs
            //
            this.splPropertySetRefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPropertySetRefs.Location = new System.Drawing.Point(2, 2);
            this.splPropertySetRefs.Margin = new System.Windows.Forms.Padding(2);
            this.splPropertySetRefs.Name = "splPropertySetRefs";
            // 
            // splPropertySetRefs.Panel1
            // 
            this.splPropertySetRefs.Panel1.Controls.Add(this.lvPropertySetRefs);
            this.splPropertySetRefs.Panel1.Controls.Add(this.tsPropertySetRefs);
            this.splPropertySetRefs.Size = new System.Drawing.Size(898, 282);
            this.splPropertySetRefs.SplitterDistance = 446;
            this.splPropertySetRefs.SplitterWidth = 3;
            this.splPropertySetRefs.TabIndex = 1;
            //
            // lvPropertySetRefs
            //
            this.lvPropertySetRefs.AllowColumnReorder = true;
            this.lvPropertySetRefs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvPropertySetRefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPropertySetRefs.FullRowSelect = true;
            this.lvPropertySetRefs.Location = new System.Drawing.Point(0, 25);
            this.lvPropertySetRefs.Margin = new System.Windows.Forms.Padding(2);
            this.lvPropertySetRefs.Name = "lvPropertySetRefs";
            this.lvPropertySetRefs.Size = new System.Drawing.Size(446, 257);
            this.lvPropertySetRefs.SmallImageList = this.imageList_16;
            this.lvPropertySetRefs.TabIndex = 0;
            this.lvPropertySetRefs.UseCompatibleStateImageBehavior = false;
            this.lvPropertySetRefs.View = System.Windows.Forms.View.Details;
            this.lvPropertySetRefs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvPropertySetRefs.SelectedIndexChanged += new System.EventHandler(this.lvPropertySetRefs_SelectedIndexChanged);
            this.lvPropertySetRefs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvPropertySetRefs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvPropertySetRefs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvPropertySetRefs.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvPropertySetRefs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            //
            // tsPropertySetRefs
            //
            this.tsPropertySetRefs.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsPropertySetRefs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPropertySetRefs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnPSetRefAdd,
                this.btnPSetRefRemove,
                this.toolStripSeparator101,
                this.lbPropertySetRefsFilter,
                this.ddPropertySetRefsFilter});
            this.tsPropertySetRefs.Location = new System.Drawing.Point(0, 0);
            this.tsPropertySetRefs.Name = "tsPropertySetRefs";
            this.tsPropertySetRefs.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsPropertySetRefs.Size = new System.Drawing.Size(446, 25);
            this.tsPropertySetRefs.TabIndex = 2;
            this.tsPropertySetRefs.Text = "toolStrip3";
            //
            // btnPSetRefAdd
            //
            this.btnPSetRefAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPSetRefAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPSetRefAdd.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnPSetRefAdd.Name = "btnPSetRefAdd";
            this.btnPSetRefAdd.Size = new System.Drawing.Size(23, 22);
            this.btnPSetRefAdd.Text = "toolStripButton5";
            this.btnPSetRefAdd.Click += new System.EventHandler(this.btnPSetRefAdd_Click);
            //
            // btnPSetRefRemove
            //
            this.btnPSetRefRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPSetRefRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPSetRefRemove.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnPSetRefRemove.Name = "btnPSetRefRemove";
            this.btnPSetRefRemove.Size = new System.Drawing.Size(23, 22);
            this.btnPSetRefRemove.Text = "toolStripButton4";
            this.btnPSetRefRemove.Click += new System.EventHandler(this.btnPSetRefRemove_Click);
            //
            // toolStripSeparator101
            //
            this.toolStripSeparator101.Name = "toolStripSeparator101";
            this.toolStripSeparator101.Size = new System.Drawing.Size(6, 25);
            //
            // lbPropertySetRefsFilter
            //
            this.lbPropertySetRefsFilter.Name = "lbPropertySetRefsFilter";
            this.lbPropertySetRefsFilter.Size = new System.Drawing.Size(56, 22);
            this.lbPropertySetRefsFilter.Text = "FILTER BY:";
            //
            // ddPropertySetRefsFilter
            //
            this.ddPropertySetRefsFilter.BackColor = System.Drawing.Color.Transparent;
            this.ddPropertySetRefsFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddPropertySetRefsFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddPropertySetRefsFilter.Name = "ddPropertySetRefsFilter";
            this.ddPropertySetRefsFilter.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddPropertySetRefsFilter.Size = new System.Drawing.Size(132, 22);
            this.ddPropertySetRefsFilter.Text = "FILTER BY OBJECT TYPE";
            this.ddPropertySetRefsFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddPropertySetRefsFilter.DropDownOpening += new System.EventHandler(this.ddPropertySetRefsFilter_DropDownOpening);
            //
            // tsPropertySetDefs
            //
            this.tsPropertySetDefs.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsPropertySetDefs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPropertySetDefs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnManagePropertySetDefs,
                this.toolStripSeparator72,
                this.ddPropertySetDefsTabLayout,
                this.toolStripSeparator98,
                this.btnSearchPropertySetDefs,
                this.cbPropertySetDefsFilter});
            this.tsPropertySetDefs.Location = new System.Drawing.Point(2, 2);
            this.tsPropertySetDefs.Name = "tsPropertySetDefs";
            this.tsPropertySetDefs.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsPropertySetDefs.Size = new System.Drawing.Size(910, 25);
            this.tsPropertySetDefs.TabIndex = 4;
            this.tsPropertySetDefs.Text = "toolStrip1";
            //
            // btnManagePropertySetDefs
            //
            this.btnManagePropertySetDefs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnManagePropertySetDefs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnManagePropertySetDefs.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnManagePropertySetDefs.Name = "btnManagePropertySetDefs";
            this.btnManagePropertySetDefs.Size = new System.Drawing.Size(23, 22);
            this.btnManagePropertySetDefs.Text = "toolStripButton4";
            this.btnManagePropertySetDefs.Click += new System.EventHandler(this.btnManagePropertySetDefs_Click);
            //
            // toolStripSeparator72
            //
            this.toolStripSeparator72.Name = "toolStripSeparator72";
            this.toolStripSeparator72.Size = new System.Drawing.Size(6, 25);
            //
            // ddPropertySetDefsTabLayout
            //
            this.ddPropertySetDefsTabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ddPropertySetDefsTabLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddPropertySetDefsTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddPropertySetDefsTabLayout.Name = "ddPropertySetDefsTabLayout";
            this.ddPropertySetDefsTabLayout.Size = new System.Drawing.Size(13, 22);
            this.ddPropertySetDefsTabLayout.Text = "toolStripDropDownButton1";
            this.ddPropertySetDefsTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddPropertySetDefsTabLayout.DropDownOpened += new System.EventHandler(this.ddPropertySetDefsTabLayout_DropDownOpened);
            this.ddPropertySetDefsTabLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddPropertySetDefsTabLayout_DropDownItemClicked);
            //
            // toolStripSeparator98
            //
            this.toolStripSeparator98.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator98.Name = "toolStripSeparator98";
            this.toolStripSeparator98.Size = new System.Drawing.Size(6, 25);
            //
            // btnSearchPropertySetDefs
            //
            this.btnSearchPropertySetDefs.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSearchPropertySetDefs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearchPropertySetDefs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchPropertySetDefs.Name = "btnSearchPropertySetDefs";
            this.btnSearchPropertySetDefs.Size = new System.Drawing.Size(23, 22);
            this.btnSearchPropertySetDefs.Text = "toolStripButton2";
            this.btnSearchPropertySetDefs.Click += new System.EventHandler(this.btnSearchGeneric_Click);
            //
            // cbPropertySetDefsFilter
            //
            this.cbPropertySetDefsFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPropertySetDefsFilter.DropDownWidth = 60;
            this.cbPropertySetDefsFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPropertySetDefsFilter.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.cbPropertySetDefsFilter.Name = "cbPropertySetDefsFilter";
            this.cbPropertySetDefsFilter.Size = new System.Drawing.Size(250, 24);
            //
            // tPageObjectSets
            //
            this.tPageObjectSets.Controls.Add(this.splObjectSets1);
            this.tPageObjectSets.Controls.Add(this.tsObjectSets);
            this.tPageObjectSets.Location = new System.Drawing.Point(4, 25);
            this.tPageObjectSets.Margin = new System.Windows.Forms.Padding(2);
            this.tPageObjectSets.Name = "tPageObjectSets";
            this.tPageObjectSets.Padding = new System.Windows.Forms.Padding(2);
            this.tPageObjectSets.Size = new System.Drawing.Size(914, 519);
            this.tPageObjectSets.TabIndex = 9;
            this.tPageObjectSets.Text = "OBJECT SETS";
            this.tPageObjectSets.UseVisualStyleBackColor = true;
            //
            // splObjectSets1
            //
            this.splObjectSets1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splObjectSets1.Location = new System.Drawing.Point(2, 27);
            this.splObjectSets1.Margin = new System.Windows.Forms.Padding(2);
            this.splObjectSets1.Name = "splObjectSets1";
            this.splObjectSets1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splObjectSets1.Panel1
            // 
            this.splObjectSets1.Panel1.Controls.Add(this.lvObjectSets);
            this.splObjectSets1.Panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splObjectSets1.Panel1MinSize = 100;
            // 
            // splObjectSets1.Panel2
            // 
            this.splObjectSets1.Panel2.Controls.Add(this.tCtrlObjectSets);
            this.splObjectSets1.Size = new System.Drawing.Size(910, 490);
            this.splObjectSets1.SplitterDistance = 171;
            this.splObjectSets1.SplitterWidth = 3;
            this.splObjectSets1.TabIndex = 1;
            //
            // lvObjectSets
            //
            this.lvObjectSets.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvObjectSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvObjectSets.FullRowSelect = true;
            this.lvObjectSets.Location = new System.Drawing.Point(0, 3);
            this.lvObjectSets.Margin = new System.Windows.Forms.Padding(2);
            this.lvObjectSets.Name = "lvObjectSets";
            this.lvObjectSets.Size = new System.Drawing.Size(910, 168);
            this.lvObjectSets.SmallImageList = this.imageList_16;
            this.lvObjectSets.TabIndex = 0;
            this.lvObjectSets.UseCompatibleStateImageBehavior = false;
            this.lvObjectSets.View = System.Windows.Forms.View.Details;
            this.lvObjectSets.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvObjectSets.SelectedIndexChanged += new System.EventHandler(this.lvObjectSets_SelectedIndexChanged);
            this.lvObjectSets.DoubleClick += new System.EventHandler(this.lvObjectSets_DoubleClick);
            this.lvObjectSets.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvObjectSets.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvObjectSets.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            //
            // tCtrlObjectSets
            //
            this.tCtrlObjectSets.Controls.Add(this.tPageObjectSetContent);
            this.tCtrlObjectSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCtrlObjectSets.ImageList = this.imageList_16;
            this.tCtrlObjectSets.Location = new System.Drawing.Point(0, 0);
            this.tCtrlObjectSets.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlObjectSets.Name = "tCtrlObjectSets";
            this.tCtrlObjectSets.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlObjectSets.SelectedIndex = 0;
            this.tCtrlObjectSets.Size = new System.Drawing.Size(910, 316);
            this.tCtrlObjectSets.TabIndex = 0;
            //
            // tPageObjectSetContent
            //
            this.tPageObjectSetContent.Controls.Add(this.splObjectSets2);
            this.tPageObjectSetContent.Location = new System.Drawing.Point(4, 25);
            this.tPageObjectSetContent.Margin = new System.Windows.Forms.Padding(2);
            this.tPageObjectSetContent.Name = "tPageObjectSetContent";
            this.tPageObjectSetContent.Padding = new System.Windows.Forms.Padding(2);
            this.tPageObjectSetContent.Size = new System.Drawing.Size(902, 287);
            this.tPageObjectSetContent.TabIndex = 3;
            this.tPageObjectSetContent.Text = "CONTENT (X)";
            this.tPageObjectSetContent.UseVisualStyleBackColor = true;
            //
            // splObjectSets2
            //
            this.splObjectSets2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splObjectSets2.Location = new System.Drawing.Point(2, 2);
            this.splObjectSets2.Margin = new System.Windows.Forms.Padding(2);
            this.splObjectSets2.Name = "splObjectSets2";
            this.splObjectSets2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splObjectSets2.Panel1
            // 
            this.splObjectSets2.Panel1.Controls.Add(this.lvObjectSetItems);
            this.splObjectSets2.Panel1.Controls.Add(this.tsObjectSetItems);
            // 
            // splObjectSets2.Panel2
            // 
            this.splObjectSets2.Panel2.Controls.Add(this.tCtrlObjectSetContent);
            this.splObjectSets2.Size = new System.Drawing.Size(898, 283);
            this.splObjectSets2.SplitterDistance = 108;
            this.splObjectSets2.SplitterWidth = 3;
            this.splObjectSets2.TabIndex = 1;
            this.splObjectSets2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitObjectSets_SplitterMoved);
            //
            // lvObjectSetItems
            //
            this.lvObjectSetItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvObjectSetItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvObjectSetItems.FullRowSelect = true;
            this.lvObjectSetItems.Location = new System.Drawing.Point(0, 25);
            this.lvObjectSetItems.Margin = new System.Windows.Forms.Padding(2);
            this.lvObjectSetItems.Name = "lvObjectSetItems";
            this.lvObjectSetItems.Size = new System.Drawing.Size(898, 83);
            this.lvObjectSetItems.SmallImageList = this.imageList_16;
            this.lvObjectSetItems.TabIndex = 0;
            this.lvObjectSetItems.UseCompatibleStateImageBehavior = false;
            this.lvObjectSetItems.View = System.Windows.Forms.View.Details;
            this.lvObjectSetItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvObjectSetItems.SelectedIndexChanged += new System.EventHandler(this.lvObjectSetItems_SelectedIndexChanged);
            this.lvObjectSetItems.DoubleClick += new System.EventHandler(this.lvObjectSetItems_DoubleClick);
            this.lvObjectSetItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvObjectSetItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvObjectSetItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvObjectSetItems.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvObjectSetItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            //
            // tsObjectSetItems
            //
            this.tsObjectSetItems.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsObjectSetItems.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsObjectSetItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnAddObjectsToObjectSet,
                this.toolStripSeparator42,
                this.btnObjectSetItemMoveTop,
                this.btnObjectSetItemMoveUp,
                this.btnObjectSetItemMoveDown,
                this.btnObjectSetItemMoveBottom,
                this.btnObjectSetItemRemove,
                this.btnClearObjectSet,
                this.toolStripSeparator81,
                this.btnObjectSetItemUseObjectTable,
                this.toolStripSeparator38,
                this.btnAddObjectSetItemFilter,
                this.btnRemoveObjectSetItemFilter,
                this.toolStripSeparator36,
                this.lbObjectSetItemCompareTo,
                this.ddObjectSetItemCompareTo,
                this.toolStripSeparator120,
                this.btnObjectSetItemNotes});
            this.tsObjectSetItems.Location = new System.Drawing.Point(0, 0);
            this.tsObjectSetItems.Name = "tsObjectSetItems";
            this.tsObjectSetItems.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsObjectSetItems.Size = new System.Drawing.Size(898, 25);
            this.tsObjectSetItems.TabIndex = 0;
            this.tsObjectSetItems.Text = "toolStrip3";
            //
            // btnAddObjectsToObjectSet
            //
            this.btnAddObjectsToObjectSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddObjectsToObjectSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddObjectsToObjectSet.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnAddObjectsToObjectSet.Name = "btnAddObjectsToObjectSet";
            this.btnAddObjectsToObjectSet.Size = new System.Drawing.Size(23, 22);
            this.btnAddObjectsToObjectSet.Click += new System.EventHandler(this.btnAddObjectsToObjectSet_Click);
            //
            // toolStripSeparator42
            //
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(6, 25);
            //
            // btnObjectSetItemMoveTop
            //
            this.btnObjectSetItemMoveTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemMoveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemMoveTop.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnObjectSetItemMoveTop.Name = "btnObjectSetItemMoveTop";
            this.btnObjectSetItemMoveTop.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemMoveTop.Click += new System.EventHandler(this.btnObjectSetItemMoveTop_Click);
            //
            // btnObjectSetItemMoveUp
            //
            this.btnObjectSetItemMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemMoveUp.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnObjectSetItemMoveUp.Name = "btnObjectSetItemMoveUp";
            this.btnObjectSetItemMoveUp.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemMoveUp.Click += new System.EventHandler(this.btnObjectSetItemMoveUp_Click);
            //
            // btnObjectSetItemMoveDown
            //
            this.btnObjectSetItemMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemMoveDown.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnObjectSetItemMoveDown.Name = "btnObjectSetItemMoveDown";
            this.btnObjectSetItemMoveDown.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemMoveDown.Click += new System.EventHandler(this.btnObjectSetItemMoveDown_Click);
            //
            // btnObjectSetItemMoveBottom
            //
            this.btnObjectSetItemMoveBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemMoveBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemMoveBottom.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnObjectSetItemMoveBottom.Name = "btnObjectSetItemMoveBottom";
            this.btnObjectSetItemMoveBottom.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemMoveBottom.Click += new System.EventHandler(this.btnObjectSetItemMoveBottom_Click);
            //
            // btnObjectSetItemRemove
            //
            this.btnObjectSetItemRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemRemove.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnObjectSetItemRemove.Name = "btnObjectSetItemRemove";
            this.btnObjectSetItemRemove.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemRemove.Click += new System.EventHandler(this.btnObjectSetItemRemove_Click);
            //
            // btnClearObjectSet
            //
            this.btnClearObjectSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearObjectSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearObjectSet.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnClearObjectSet.Name = "btnClearObjectSet";
            this.btnClearObjectSet.Size = new System.Drawing.Size(23, 22);
            this.btnClearObjectSet.Click += new System.EventHandler(this.btnClearObjectSet_Click);
            //
            // toolStripSeparator81
            //
            this.toolStripSeparator81.Name = "toolStripSeparator81";
            this.toolStripSeparator81.Size = new System.Drawing.Size(6, 25);
            //
            // btnObjectSetItemUseObjectTable
            //
            this.btnObjectSetItemUseObjectTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemUseObjectTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemUseObjectTable.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnObjectSetItemUseObjectTable.Name = "btnObjectSetItemUseObjectTable";
            this.btnObjectSetItemUseObjectTable.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemUseObjectTable.Text = "toolStripButton1";
            this.btnObjectSetItemUseObjectTable.Click += new System.EventHandler(this.btnObjectSetItemUseObjectTable_Click);
            //
            // toolStripSeparator38
            //
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(6, 25);
            //
            // btnAddObjectSetItemFilter
            //
            this.btnAddObjectSetItemFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddObjectSetItemFilter.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnAddObjectSetItemFilter.Name = "btnAddObjectSetItemFilter";
            this.btnAddObjectSetItemFilter.Size = new System.Drawing.Size(77, 22);
            this.btnAddObjectSetItemFilter.Text = "ADD FILTER...";
            this.btnAddObjectSetItemFilter.Click += new System.EventHandler(this.btnAddObjectSetFilter_Click);
            //
            // btnRemoveObjectSetItemFilter
            //
            this.btnRemoveObjectSetItemFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemoveObjectSetItemFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveObjectSetItemFilter.Name = "btnRemoveObjectSetItemFilter";
            this.btnRemoveObjectSetItemFilter.Size = new System.Drawing.Size(23, 22);
            this.btnRemoveObjectSetItemFilter.Text = "toolStripButton3";
            this.btnRemoveObjectSetItemFilter.Click += new System.EventHandler(this.btnRemoveObjectSetFilter_Click);
            //
            // toolStripSeparator36
            //
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(6, 25);
            //
            // lbObjectSetItemCompareTo
            //
            this.lbObjectSetItemCompareTo.Name = "lbObjectSetItemCompareTo";
            this.lbObjectSetItemCompareTo.Size = new System.Drawing.Size(130, 22);
            this.lbObjectSetItemCompareTo.Text = "COMPARISON SURFACE:";
            //
            // ddObjectSetItemCompareTo
            //
            this.ddObjectSetItemCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddObjectSetItemCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddObjectSetItemCompareTo.Name = "ddObjectSetItemCompareTo";
            this.ddObjectSetItemCompareTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddObjectSetItemCompareTo.Size = new System.Drawing.Size(128, 22);
            this.ddObjectSetItemCompareTo.Text = "REFERENCE SURFACE";
            this.ddObjectSetItemCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddObjectSetItemCompareTo.DropDownOpening += new System.EventHandler(this.ddObjectSetItemCompareTo_DropDownOpening);
            this.ddObjectSetItemCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddObjectSetItemCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
            //
            // toolStripSeparator120
            //
            this.toolStripSeparator120.Name = "toolStripSeparator120";
            this.toolStripSeparator120.Size = new System.Drawing.Size(6, 25);
            //
            // btnObjectSetItemNotes
            //
            this.btnObjectSetItemNotes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnObjectSetItemNotes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnObjectSetItemNotes.Name = "btnObjectSetItemNotes";
            this.btnObjectSetItemNotes.Size = new System.Drawing.Size(23, 22);
            this.btnObjectSetItemNotes.Text = "btnObjectSetItemNotes";
            this.btnObjectSetItemNotes.Click += new System.EventHandler(this.btnObjectSetItemNotes_Click);
            //
            // tCtrlObjectSetContent
            //
            this.tCtrlObjectSetContent.Controls.Add(this.tPageObjectSetItemDetails);
            this.tCtrlObjectSetContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCtrlObjectSetContent.ImageList = this.imageList_16;
            this.tCtrlObjectSetContent.Location = new System.Drawing.Point(0, 0);
            this.tCtrlObjectSetContent.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlObjectSetContent.Name = "tCtrlObjectSetContent";
            this.tCtrlObjectSetContent.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlObjectSetContent.SelectedIndex = 0;
            this.tCtrlObjectSetContent.Size = new System.Drawing.Size(898, 172);
            this.tCtrlObjectSetContent.TabIndex = 0;
            //
            // tPageObjectSetItemDetails
            //
            this.tPageObjectSetItemDetails.Controls.Add(this.lvObjectSetItemDetails);
            this.tPageObjectSetItemDetails.Controls.Add(this.ssObjectSetItemDetails);
            this.tPageObjectSetItemDetails.Location = new System.Drawing.Point(4, 25);
            this.tPageObjectSetItemDetails.Margin = new System.Windows.Forms.Padding(2);
            this.tPageObjectSetItemDetails.Name = "tPageObjectSetItemDetails";
            this.tPageObjectSetItemDetails.Padding = new System.Windows.Forms.Padding(2);
            this.tPageObjectSetItemDetails.Size = new System.Drawing.Size(890, 143);
            this.tPageObjectSetItemDetails.TabIndex = 3;
            this.tPageObjectSetItemDetails.Text = "SUB-CONTENT (X)";
            this.tPageObjectSetItemDetails.UseVisualStyleBackColor = true;
            //
            // lvObjectSetItemDetails
            //
            this.lvObjectSetItemDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvObjectSetItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvObjectSetItemDetails.FullRowSelect = true;
            this.lvObjectSetItemDetails.Location = new System.Drawing.Point(2, 2);
            this.lvObjectSetItemDetails.Margin = new System.Windows.Forms.Padding(2);
            this.lvObjectSetItemDetails.Name = "lvObjectSetItemDetails";
            this.lvObjectSetItemDetails.Size = new System.Drawing.Size(886, 117);
            this.lvObjectSetItemDetails.SmallImageList = this.imageList_16;
            this.lvObjectSetItemDetails.TabIndex = 0;
            this.lvObjectSetItemDetails.UseCompatibleStateImageBehavior = false;
            this.lvObjectSetItemDetails.View = System.Windows.Forms.View.Details;
            this.lvObjectSetItemDetails.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvObjectSetItemDetails.SelectedIndexChanged += new System.EventHandler(this.lvObjectSetItemDetails_SelectedIndexChanged);
            this.lvObjectSetItemDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvObjectSetItemDetails.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvObjectSetItemDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            //
            // ssObjectSetItemDetails
            //
            this.ssObjectSetItemDetails.Location = new System.Drawing.Point(2, 119);
            this.ssObjectSetItemDetails.Name = "ssObjectSetItemDetails";
            this.ssObjectSetItemDetails.Size = new System.Drawing.Size(886, 22);
            this.ssObjectSetItemDetails.TabIndex = 1;
            this.ssObjectSetItemDetails.Text = "statusStrip1";
            //
            // tsObjectSets
            //
            this.tsObjectSets.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsObjectSets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsObjectSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnAddObjectSet,
                this.btnDeleteObjectSet,
                this.toolStripSeparator40,
                this.btnRunActions,
                this.toolStripSeparator19,
                this.btnRunThisAction,
                this.toolStripSeparator41,
                this.btnReportHistory,
                this.toolStripSeparator37,
                this.ddObjectSetsTabLayout,
                this.sepObjectSetPanes});
            this.tsObjectSets.Location = new System.Drawing.Point(2, 2);
            this.tsObjectSets.Name = "tsObjectSets";
            this.tsObjectSets.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsObjectSets.Size = new System.Drawing.Size(910, 25);
            this.tsObjectSets.TabIndex = 0;
            this.tsObjectSets.Text = "toolStrip3";
            //
            // btnAddObjectSet
            //
            this.btnAddObjectSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddObjectSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddObjectSet.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnAddObjectSet.Name = "btnAddObjectSet";
            this.btnAddObjectSet.Size = new System.Drawing.Size(23, 22);
            this.btnAddObjectSet.Click += new System.EventHandler(this.btnAddObjectSet_Click);
            //
            // btnDeleteObjectSet
            //
            this.btnDeleteObjectSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteObjectSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteObjectSet.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnDeleteObjectSet.Name = "btnDeleteObjectSet";
            this.btnDeleteObjectSet.Size = new System.Drawing.Size(23, 22);
            this.btnDeleteObjectSet.Click += new System.EventHandler(this.btnDeleteObjectSet_Click);
            //
            // toolStripSeparator40
            //
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 25);
            //
            // btnRunActions
            //
            this.btnRunActions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRunActions.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnRunActions.Name = "btnRunActions";
            this.btnRunActions.Size = new System.Drawing.Size(102, 22);
            this.btnRunActions.Text = "RUN ALL ACTIONS";
            this.btnRunActions.Click += new System.EventHandler(this.btnRunActions_Click);
            //
            // toolStripSeparator19
            //
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            //
            // btnRunThisAction
            //
            this.btnRunThisAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRunThisAction.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnRunThisAction.Name = "btnRunThisAction";
            this.btnRunThisAction.Size = new System.Drawing.Size(76, 22);
            this.btnRunThisAction.Text = "RUN ACTION";
            this.btnRunThisAction.Click += new System.EventHandler(this.btnRunThisAction_Click);
            //
            // toolStripSeparator41
            //
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(6, 25);
            //
            // btnReportHistory
            //
            this.btnReportHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportHistory.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnReportHistory.Name = "btnReportHistory";
            this.btnReportHistory.Size = new System.Drawing.Size(83, 22);
            this.btnReportHistory.Text = "VIEW HISTORY";
            this.btnReportHistory.Click += new System.EventHandler(this.btnReportHistory_Click);
            //
            // toolStripSeparator37
            //
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(6, 25);
            //
            // ddObjectSetsTabLayout
            //
            this.ddObjectSetsTabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ddObjectSetsTabLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddObjectSetsTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddObjectSetsTabLayout.Name = "ddObjectSetsTabLayout";
            this.ddObjectSetsTabLayout.Size = new System.Drawing.Size(13, 22);
            this.ddObjectSetsTabLayout.Text = "toolStripDropDownButton1";
            this.ddObjectSetsTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddObjectSetsTabLayout.DropDownOpened += new System.EventHandler(this.ddObjectSetsTabLayout_DropDownOpened);
            this.ddObjectSetsTabLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddObjectSetsTabLayout_DropDownItemClicked);
            //
            // sepObjectSetPanes
            //
            this.sepObjectSetPanes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.sepObjectSetPanes.Name = "sepObjectSetPanes";
            this.sepObjectSetPanes.Size = new System.Drawing.Size(6, 25);
            //
            // lvObjectSetItemsMenu
            //
            this.lvObjectSetItemsMenu.Name = "menu_lvReportBuilderObjects";
            this.lvObjectSetItemsMenu.Size = new System.Drawing.Size(61, 4);
            this.lvObjectSetItemsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvObjectSetItemsMenu_Opening);
            //
            // lvSampleLinesMenu
            //
            this.lvSampleLinesMenu.Name = "menu_lvSampleLines";
            this.lvSampleLinesMenu.Size = new System.Drawing.Size(61, 4);
            this.lvSampleLinesMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvSampleLinesMenu_Opening);
            //
            // lvSampleLineGroupsMenu
            //
            this.lvSampleLineGroupsMenu.Name = "menu_lvSampleLineGroups";
            this.lvSampleLineGroupsMenu.Size = new System.Drawing.Size(61, 4);
            this.lvSampleLineGroupsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvSampleLineGroupsMenu_Opening);
            //
            // lvPipeNetworksMenu
            //
            this.lvPipeNetworksMenu.Name = "menu_lvPipeNetworks";
            this.lvPipeNetworksMenu.Size = new System.Drawing.Size(61, 4);
            this.lvPipeNetworksMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvPipeNetworksMenu_Opening);
            //
            // lvPressureNetworksMenu
            //
            this.lvPressureNetworksMenu.Name = "menu_lvPressureNetworksMenu";
            this.lvPressureNetworksMenu.Size = new System.Drawing.Size(61, 4);
            this.lvPressureNetworksMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvPressureNetworksMenu_Opening);
            //
            // lvSiteFeatureLinesMenu
            //
            this.lvSiteFeatureLinesMenu.Name = "menu_lvSiteContent";
            this.lvSiteFeatureLinesMenu.Size = new System.Drawing.Size(61, 4);
            this.lvSiteFeatureLinesMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvSiteFeatureLinesMenu_Opening);
        }
    }
}
