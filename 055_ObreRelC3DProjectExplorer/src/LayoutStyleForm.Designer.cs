#nullable disable
namespace ObreRel.C3D.ProjectExplorer;

partial class LayoutStyleForm
{
    private void InitializeComponentPart4()
    {
        lvCatchmentsColumnOrder.TabIndex = 1;
        lvCatchmentsColumnOrder.UseCompatibleStateImageBehavior = false;
        lvCatchmentsColumnOrder.View = View.Details;
        lvCatchmentsColumnOrder.MouseClick += lvCatchmentsColumnOrder_MouseClick;
        columnHeader24.Text = "COLUMN LABEL";
        columnHeader24.Width = 145;
        columnHeader26.Text = "LABEL ALIGNMENT";
        columnHeader28.Text = "DESCRIPTION";
        columnHeader28.Width = 150;
        //
        // tPagePipeNetworks
        //
        tPagePipeNetworks.Controls.Add(gbPipeRunInterval);
        tPagePipeNetworks.Controls.Add(gbNetworks);
        tPagePipeNetworks.ImageIndex = 7;
        tPagePipeNetworks.Location = new Point(4, 25);
        tPagePipeNetworks.Margin = new Padding(2);
        tPagePipeNetworks.Name = "tPagePipeNetworks";
        tPagePipeNetworks.Padding = new Padding(2);
        tPagePipeNetworks.Size = new Size(817, 447);
        tPagePipeNetworks.TabIndex = 9;
        tPagePipeNetworks.Text = "PIPE NETWORKS";
        tPagePipeNetworks.UseVisualStyleBackColor = true;
        //
        // gbPipeRunInterval
        //
        gbPipeRunInterval.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbPipeRunInterval.Controls.Add(nmPipeRunInterval);
        gbPipeRunInterval.Controls.Add(lbPipeRunInterval);
        gbPipeRunInterval.Location = new Point(2, 392);
        gbPipeRunInterval.Margin = new Padding(2);
        gbPipeRunInterval.Name = "gbPipeRunInterval";
        gbPipeRunInterval.Padding = new Padding(2);
        gbPipeRunInterval.Size = new Size(813, 51);
        gbPipeRunInterval.TabIndex = 1;
        gbPipeRunInterval.TabStop = false;
        gbPipeRunInterval.Text = "PIPE RUN PARAMETERS:";
        //
        // nmPipeRunInterval
        //
        nmPipeRunInterval.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        nmPipeRunInterval.DecimalPlaces = 1;
        nmPipeRunInterval.Location = new Point(739, 20);
        nmPipeRunInterval.Margin = new Padding(2);
        nmPipeRunInterval.Name = "nmPipeRunInterval";
        nmPipeRunInterval.Size = new Size(70, 22);
        nmPipeRunInterval.TabIndex = 1;
        nmPipeRunInterval.Click += nmGeneric_Click;
        nmPipeRunInterval.Enter += nmGeneric_Enter;
        nmPipeRunInterval.KeyDown += nmGeneric_KeyDown;
        nmPipeRunInterval.KeyUp += nmGeneric_KeyUp;
        //
        // lbPipeRunInterval
        //
        lbPipeRunInterval.AutoSize = true;
        lbPipeRunInterval.Location = new Point(5, 22);
        lbPipeRunInterval.Margin = new Padding(2, 0, 2, 0);
        lbPipeRunInterval.Name = "lbPipeRunInterval";
        lbPipeRunInterval.Size = new Size(107, 13);
        lbPipeRunInterval.TabIndex = 0;
        lbPipeRunInterval.Text = "PIPE RUN INTERVAL:";
        //
        // gbNetworks
        //
        gbNetworks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbNetworks.Controls.Add(btnNetworkColumnMoveBottom);
        gbNetworks.Controls.Add(btnNetworkColumnMoveTop);
        gbNetworks.Controls.Add(cbNetworkListContent);
        gbNetworks.Controls.Add(btnNetworkColumnClearAll);
        gbNetworks.Controls.Add(btnNetworkColumnCheckAll);
        gbNetworks.Controls.Add(lvNetworkColumnOrder);
        gbNetworks.Controls.Add(btnNetworkColumnMoveDown);
        gbNetworks.Controls.Add(btnNetworkColumnMoveUp);
        gbNetworks.Location = new Point(2, 2);
        gbNetworks.Margin = new Padding(2);
        gbNetworks.Name = "gbNetworks";
        gbNetworks.Size = new Size(813, 386);
        gbNetworks.TabIndex = 0;
        gbNetworks.TabStop = false;
        gbNetworks.Text = "PIPE NETWORK COLUMN CHOOSER";
        //
        // btnNetworkColumnMoveBottom
        //
        btnNetworkColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnNetworkColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNetworkColumnMoveBottom.ImageList = imageList16;
        btnNetworkColumnMoveBottom.Location = new Point(784, 131);
        btnNetworkColumnMoveBottom.Margin = new Padding(2);
        btnNetworkColumnMoveBottom.Name = "btnNetworkColumnMoveBottom";
        btnNetworkColumnMoveBottom.Size = new Size(24, 24);
        btnNetworkColumnMoveBottom.TabIndex = 5;
        btnNetworkColumnMoveBottom.UseVisualStyleBackColor = true;
        btnNetworkColumnMoveBottom.Click += btnNetworkColumnMoveBottom_Click;
        //
        // btnNetworkColumnMoveTop
        //
        btnNetworkColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnNetworkColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNetworkColumnMoveTop.ImageList = imageList16;
        btnNetworkColumnMoveTop.Location = new Point(784, 47);
        btnNetworkColumnMoveTop.Margin = new Padding(2);
        btnNetworkColumnMoveTop.Name = "btnNetworkColumnMoveTop";
        btnNetworkColumnMoveTop.Size = new Size(24, 24);
        btnNetworkColumnMoveTop.TabIndex = 2;
        btnNetworkColumnMoveTop.UseVisualStyleBackColor = true;
        btnNetworkColumnMoveTop.Click += btnNetworkColumnMoveTop_Click;
        //
        // cbNetworkListContent
        //
        cbNetworkListContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cbNetworkListContent.DropDownStyle = ComboBoxStyle.DropDownList;
        cbNetworkListContent.FormattingEnabled = true;
        cbNetworkListContent.Location = new Point(6, 21);
        cbNetworkListContent.Name = "cbNetworkListContent";
        cbNetworkListContent.Size = new Size(774, 21);
        cbNetworkListContent.TabIndex = 0;
        cbNetworkListContent.SelectedIndexChanged += cbNetworkListContent_SelectedIndexChanged;
        cbNetworkListContent.KeyDown += cbNetworkListContent_KeyDown;
        cbNetworkListContent.MouseDown += cbNetworkListContent_MouseDown;
        //
        // btnNetworkColumnClearAll
        //
        btnNetworkColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnNetworkColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNetworkColumnClearAll.ImageList = imageList16;
        btnNetworkColumnClearAll.Location = new Point(784, 357);
        btnNetworkColumnClearAll.Margin = new Padding(2);
        btnNetworkColumnClearAll.Name = "btnNetworkColumnClearAll";
        btnNetworkColumnClearAll.Size = new Size(24, 24);
        btnNetworkColumnClearAll.TabIndex = 7;
        btnNetworkColumnClearAll.UseVisualStyleBackColor = true;
        btnNetworkColumnClearAll.Click += btnNetworkColumnClearAll_Click;
        //
        // btnNetworkColumnCheckAll
        //
        btnNetworkColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnNetworkColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNetworkColumnCheckAll.ImageList = imageList16;
        btnNetworkColumnCheckAll.Location = new Point(784, 329);
        btnNetworkColumnCheckAll.Margin = new Padding(2);
        btnNetworkColumnCheckAll.Name = "btnNetworkColumnCheckAll";
        btnNetworkColumnCheckAll.Size = new Size(24, 24);
        btnNetworkColumnCheckAll.TabIndex = 6;
        btnNetworkColumnCheckAll.UseVisualStyleBackColor = true;
        btnNetworkColumnCheckAll.Click += btnNetworkColumnCheckAll_Click;
        //
        // lvNetworkColumnOrder
        //
        lvNetworkColumnOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvNetworkColumnOrder.BorderStyle = BorderStyle.FixedSingle;
        lvNetworkColumnOrder.CheckBoxes = true;
        lvNetworkColumnOrder.Columns.AddRange(new ColumnHeader[] { columnHeader13, columnHeader58 });
        lvNetworkColumnOrder.FullRowSelect = true;
        lvNetworkColumnOrder.GridLines = true;
        lvNetworkColumnOrder.LabelEdit = true;
        lvNetworkColumnOrder.Location = new Point(6, 47);
        lvNetworkColumnOrder.Margin = new Padding(2);
        lvNetworkColumnOrder.Name = "lvNetworkColumnOrder";
        lvNetworkColumnOrder.Size = new Size(774, 334);
        lvNetworkColumnOrder.TabIndex = 1;
        lvNetworkColumnOrder.UseCompatibleStateImageBehavior = false;
        lvNetworkColumnOrder.View = View.Details;
        lvNetworkColumnOrder.MouseClick += lvNetworkColumnOrder_MouseClick;
        //
        // columnHeader13
        //
        columnHeader13.Text = "COLUMN";
        columnHeader13.Width = 145;
        //
        // columnHeader58
        //
        columnHeader58.Text = "DESCRIPTION";
        columnHeader58.Width = 150;
        //
        // btnNetworkColumnMoveDown
        //
        btnNetworkColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnNetworkColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNetworkColumnMoveDown.ImageList = imageList16;
        btnNetworkColumnMoveDown.Location = new Point(784, 103);
        btnNetworkColumnMoveDown.Margin = new Padding(2);
        btnNetworkColumnMoveDown.Name = "btnNetworkColumnMoveDown";
        btnNetworkColumnMoveDown.Size = new Size(24, 24);
        btnNetworkColumnMoveDown.TabIndex = 4;
        btnNetworkColumnMoveDown.UseVisualStyleBackColor = true;
        btnNetworkColumnMoveDown.Click += btnNetworkColumnMoveDown_Click;
        //
        // btnNetworkColumnMoveUp
        //
        btnNetworkColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnNetworkColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNetworkColumnMoveUp.ImageList = imageList16;
        btnNetworkColumnMoveUp.Location = new Point(784, 75);
        btnNetworkColumnMoveUp.Margin = new Padding(2);
        btnNetworkColumnMoveUp.Name = "btnNetworkColumnMoveUp";
        btnNetworkColumnMoveUp.Size = new Size(24, 24);
        btnNetworkColumnMoveUp.TabIndex = 3;
        btnNetworkColumnMoveUp.UseVisualStyleBackColor = true;
        btnNetworkColumnMoveUp.Click += btnNetworkColumnMoveUp_Click;
        //
        // tPagePressureNetworks
        //
        tPagePressureNetworks.Controls.Add(gbPressurePipeRunInterval);
        tPagePressureNetworks.Controls.Add(gbPressureNetworks);
        tPagePressureNetworks.ImageIndex = 23;
        tPagePressureNetworks.Location = new Point(4, 25);
        tPagePressureNetworks.Margin = new Padding(2);
        tPagePressureNetworks.Name = "tPagePressureNetworks";
        tPagePressureNetworks.Padding = new Padding(2);
        tPagePressureNetworks.Size = new Size(817, 447);
        tPagePressureNetworks.TabIndex = 16;
        tPagePressureNetworks.Text = "PRESSURE NETWORKS";
        tPagePressureNetworks.UseVisualStyleBackColor = true;
        //
        // gbPressurePipeRunInterval
        //
        gbPressurePipeRunInterval.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbPressurePipeRunInterval.Controls.Add(nmPressurePipeRunInterval);
        gbPressurePipeRunInterval.Controls.Add(lbPressurePipeRunInterval);
        gbPressurePipeRunInterval.Location = new Point(2, 392);
        gbPressurePipeRunInterval.Margin = new Padding(2);
        gbPressurePipeRunInterval.Name = "gbPressurePipeRunInterval";
        gbPressurePipeRunInterval.Padding = new Padding(2);
        gbPressurePipeRunInterval.Size = new Size(813, 51);
        gbPressurePipeRunInterval.TabIndex = 1;
        gbPressurePipeRunInterval.TabStop = false;
        gbPressurePipeRunInterval.Text = "PRESSURE PIPE RUN PARAMETERS:";
        //
        // nmPressurePipeRunInterval
        //
        nmPressurePipeRunInterval.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        nmPressurePipeRunInterval.DecimalPlaces = 1;
        nmPressurePipeRunInterval.Location = new Point(739, 20);
        nmPressurePipeRunInterval.Margin = new Padding(2);
        nmPressurePipeRunInterval.Name = "nmPressurePipeRunInterval";
        nmPressurePipeRunInterval.Size = new Size(70, 22);
        nmPressurePipeRunInterval.TabIndex = 1;
        nmPressurePipeRunInterval.Click += nmGeneric_Click;
        nmPressurePipeRunInterval.Enter += nmGeneric_Enter;
        nmPressurePipeRunInterval.KeyDown += nmGeneric_KeyDown;
        nmPressurePipeRunInterval.KeyUp += nmGeneric_KeyUp;
        //
        // lbPressurePipeRunInterval
        //
        lbPressurePipeRunInterval.AutoSize = true;
        lbPressurePipeRunInterval.Location = new Point(5, 22);
        lbPressurePipeRunInterval.Margin = new Padding(2, 0, 2, 0);
        lbPressurePipeRunInterval.Name = "lbPressurePipeRunInterval";
        lbPressurePipeRunInterval.Size = new Size(107, 13);
        lbPressurePipeRunInterval.TabIndex = 0;
        lbPressurePipeRunInterval.Text = "PIPE RUN INTERVAL:";
        //
        // gbPressureNetworks
        //
        gbPressureNetworks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbPressureNetworks.Controls.Add(btnPressureColumnMoveBottom);
        gbPressureNetworks.Controls.Add(btnPressureColumnMoveTop);
        gbPressureNetworks.Controls.Add(cbPressureListContent);
        gbPressureNetworks.Controls.Add(btnPressureColumnClearAll);
        gbPressureNetworks.Controls.Add(btnPressureColumnCheckAll);
        gbPressureNetworks.Controls.Add(lvPressureColumnOrder);
        gbPressureNetworks.Controls.Add(btnPressureColumnMoveDown);
        gbPressureNetworks.Controls.Add(btnPressureColumnMoveUp);
        gbPressureNetworks.Location = new Point(2, 2);
        gbPressureNetworks.Margin = new Padding(2);
        gbPressureNetworks.Name = "gbPressureNetworks";
        gbPressureNetworks.Size = new Size(813, 386);
        gbPressureNetworks.TabIndex = 0;
        gbPressureNetworks.TabStop = false;
        gbPressureNetworks.Text = "PRESSURE NETWORK COLUMN CHOOSER";
        //
        // btnPressureColumnMoveBottom
        //
        btnPressureColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnPressureColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPressureColumnMoveBottom.ImageList = imageList16;
        btnPressureColumnMoveBottom.Location = new Point(784, 131);
        btnPressureColumnMoveBottom.Margin = new Padding(2);
        btnPressureColumnMoveBottom.Name = "btnPressureColumnMoveBottom";
        btnPressureColumnMoveBottom.Size = new Size(24, 24);
        btnPressureColumnMoveBottom.TabIndex = 5;
        btnPressureColumnMoveBottom.UseVisualStyleBackColor = true;
        btnPressureColumnMoveBottom.Click += btnPressureColumnMoveBottom_Click;
        //
        // btnPressureColumnMoveTop
        //
        btnPressureColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnPressureColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPressureColumnMoveTop.ImageList = imageList16;
        btnPressureColumnMoveTop.Location = new Point(784, 47);
        btnPressureColumnMoveTop.Margin = new Padding(2);
        btnPressureColumnMoveTop.Name = "btnPressureColumnMoveTop";
        btnPressureColumnMoveTop.Size = new Size(24, 24);
        btnPressureColumnMoveTop.TabIndex = 2;
        btnPressureColumnMoveTop.UseVisualStyleBackColor = true;
        btnPressureColumnMoveTop.Click += btnPressureColumnMoveTop_Click;
        //
        // cbPressureListContent
        //
        cbPressureListContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cbPressureListContent.DropDownStyle = ComboBoxStyle.DropDownList;
        cbPressureListContent.FormattingEnabled = true;
        cbPressureListContent.Location = new Point(6, 21);
        cbPressureListContent.Name = "cbPressureListContent";
        cbPressureListContent.Size = new Size(774, 21);
        cbPressureListContent.TabIndex = 0;
        cbPressureListContent.SelectedIndexChanged += cbPressureListContent_SelectedIndexChanged;
        cbPressureListContent.KeyDown += cbPressureListContent_KeyDown;
        cbPressureListContent.MouseDown += cbPressureListContent_MouseDown;
        //
        // btnPressureColumnClearAll
        //
        btnPressureColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnPressureColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPressureColumnClearAll.ImageList = imageList16;
        btnPressureColumnClearAll.Location = new Point(784, 357);
        btnPressureColumnClearAll.Margin = new Padding(2);
        btnPressureColumnClearAll.Name = "btnPressureColumnClearAll";
        btnPressureColumnClearAll.Size = new Size(24, 24);
        btnPressureColumnClearAll.TabIndex = 7;
        btnPressureColumnClearAll.UseVisualStyleBackColor = true;
        btnPressureColumnClearAll.Click += btnPressureColumnClearAll_Click;
        //
        // btnPressureColumnCheckAll
        //
        btnPressureColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnPressureColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPressureColumnCheckAll.ImageList = imageList16;
        btnPressureColumnCheckAll.Location = new Point(784, 329);
        btnPressureColumnCheckAll.Margin = new Padding(2);
        btnPressureColumnCheckAll.Name = "btnPressureColumnCheckAll";
        btnPressureColumnCheckAll.Size = new Size(24, 24);
        btnPressureColumnCheckAll.TabIndex = 6;
        btnPressureColumnCheckAll.UseVisualStyleBackColor = true;
        btnPressureColumnCheckAll.Click += btnPressureColumnCheckAll_Click;
        //
        // lvPressureColumnOrder
        //
        lvPressureColumnOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvPressureColumnOrder.BorderStyle = BorderStyle.FixedSingle;
        lvPressureColumnOrder.CheckBoxes = true;
        lvPressureColumnOrder.Columns.AddRange(new ColumnHeader[] { columnHeader14, columnHeader15 });
        lvPressureColumnOrder.FullRowSelect = true;
        lvPressureColumnOrder.GridLines = true;
        lvPressureColumnOrder.LabelEdit = true;
        lvPressureColumnOrder.Location = new Point(6, 47);
        lvPressureColumnOrder.Margin = new Padding(2);
        lvPressureColumnOrder.Name = "lvPressureColumnOrder";
        lvPressureColumnOrder.Size = new Size(774, 334);
        lvPressureColumnOrder.TabIndex = 1;
        lvPressureColumnOrder.UseCompatibleStateImageBehavior = false;
        lvPressureColumnOrder.View = View.Details;
        lvPressureColumnOrder.MouseClick += lvPressureColumnOrder_MouseClick;
        //
        // columnHeader14
        //
        columnHeader14.Text = "COLUMN";
        columnHeader14.Width = 145;
        //
        // columnHeader15
        //
        columnHeader15.Text = "DESCRIPTION";
        columnHeader15.Width = 150;
        //
        // btnPressureColumnMoveDown
        //
        btnPressureColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnPressureColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPressureColumnMoveDown.ImageList = imageList16;
        btnPressureColumnMoveDown.Location = new Point(784, 103);
        btnPressureColumnMoveDown.Margin = new Padding(2);
        btnPressureColumnMoveDown.Name = "btnPressureColumnMoveDown";
        btnPressureColumnMoveDown.Size = new Size(24, 24);
        btnPressureColumnMoveDown.TabIndex = 4;
        btnPressureColumnMoveDown.UseVisualStyleBackColor = true;
        btnPressureColumnMoveDown.Click += btnPressureColumnMoveDown_Click;
        //
        // btnPressureColumnMoveUp
        //
        btnPressureColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnPressureColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPressureColumnMoveUp.ImageList = imageList16;
        btnPressureColumnMoveUp.Location = new Point(784, 75);
        btnPressureColumnMoveUp.Margin = new Padding(2);
        btnPressureColumnMoveUp.Name = "btnPressureColumnMoveUp";
        btnPressureColumnMoveUp.Size = new Size(24, 24);
        btnPressureColumnMoveUp.TabIndex = 3;
        btnPressureColumnMoveUp.UseVisualStyleBackColor = true;
        btnPressureColumnMoveUp.Click += btnPressureColumnMoveUp_Click;
        //
        // tPageSampleLineGroups
        //
        tPageSampleLineGroups.Controls.Add(gbSampleLineGroups);
        tPageSampleLineGroups.ImageIndex = 8;
        tPageSampleLineGroups.Location = new Point(4, 25);
        tPageSampleLineGroups.Margin = new Padding(2);
        tPageSampleLineGroups.Name = "tPageSampleLineGroups";
        tPageSampleLineGroups.Padding = new Padding(2);
        tPageSampleLineGroups.Size = new Size(817, 447);
        tPageSampleLineGroups.TabIndex = 11;
        tPageSampleLineGroups.Text = "SAMPLE LINES";
        tPageSampleLineGroups.UseVisualStyleBackColor = true;
        //
        // gbSampleLineGroups
        //
        gbSampleLineGroups.Controls.Add(btnSampleLineGroupColumnMoveBottom);
        gbSampleLineGroups.Controls.Add(btnSampleLineGroupColumnMoveTop);
        gbSampleLineGroups.Controls.Add(cbSampleLineGroupListContent);
        gbSampleLineGroups.Controls.Add(btnSampleLineGroupColumnClearAll);
        gbSampleLineGroups.Controls.Add(btnSampleLineGroupColumnCheckAll);
        gbSampleLineGroups.Controls.Add(btnSampleLineGroupColumnMoveDown);
        gbSampleLineGroups.Controls.Add(lvSampleLineGroupColumnOrder);
        gbSampleLineGroups.Controls.Add(btnSampleLineGroupColumnMoveUp);
        gbSampleLineGroups.Dock = DockStyle.Fill;
        gbSampleLineGroups.Location = new Point(2, 2);
        gbSampleLineGroups.Margin = new Padding(2);
        gbSampleLineGroups.Name = "gbSampleLineGroups";
        gbSampleLineGroups.Size = new Size(813, 443);
        gbSampleLineGroups.TabIndex = 0;
        gbSampleLineGroups.TabStop = false;
        gbSampleLineGroups.Text = "SAMPLE LINE GROUP COLUMN CHOOSER";
        //
        // btnSampleLineGroupColumnMoveBottom
        //
        btnSampleLineGroupColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSampleLineGroupColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnSampleLineGroupColumnMoveBottom.ImageList = imageList16;
        btnSampleLineGroupColumnMoveBottom.Location = new Point(784, 131);
        btnSampleLineGroupColumnMoveBottom.Margin = new Padding(2);
        btnSampleLineGroupColumnMoveBottom.Name = "btnSampleLineGroupColumnMoveBottom";
        btnSampleLineGroupColumnMoveBottom.Size = new Size(24, 24);
        btnSampleLineGroupColumnMoveBottom.TabIndex = 5;
        btnSampleLineGroupColumnMoveBottom.UseVisualStyleBackColor = true;
        btnSampleLineGroupColumnMoveBottom.Click += btnSampleLineGroupColumnMoveBottom_Click;
        //
        // btnSampleLineGroupColumnMoveTop
        //
        btnSampleLineGroupColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSampleLineGroupColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnSampleLineGroupColumnMoveTop.ImageList = imageList16;
        btnSampleLineGroupColumnMoveTop.Location = new Point(784, 47);
        btnSampleLineGroupColumnMoveTop.Margin = new Padding(2);
        btnSampleLineGroupColumnMoveTop.Name = "btnSampleLineGroupColumnMoveTop";
        btnSampleLineGroupColumnMoveTop.Size = new Size(24, 24);
        btnSampleLineGroupColumnMoveTop.TabIndex = 2;
        btnSampleLineGroupColumnMoveTop.UseVisualStyleBackColor = true;
        btnSampleLineGroupColumnMoveTop.Click += btnSampleLineGroupColumnMoveTop_Click;
        //
        // cbSampleLineGroupListContent
        //
        cbSampleLineGroupListContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cbSampleLineGroupListContent.DropDownStyle = ComboBoxStyle.DropDownList;
        cbSampleLineGroupListContent.FormattingEnabled = true;
        cbSampleLineGroupListContent.Location = new Point(6, 21);
        cbSampleLineGroupListContent.Name = "cbSampleLineGroupListContent";
        cbSampleLineGroupListContent.Size = new Size(774, 21);
        cbSampleLineGroupListContent.TabIndex = 0;
        cbSampleLineGroupListContent.SelectedIndexChanged += cbSampleLineGroupListContent_SelectedIndexChanged;
        cbSampleLineGroupListContent.KeyDown += cbSampleLineGroupListContent_KeyDown;
        cbSampleLineGroupListContent.MouseDown += cbSampleLineGroupListContent_MouseDown;
        //
        // btnSampleLineGroupColumnClearAll
        //
        btnSampleLineGroupColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnSampleLineGroupColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnSampleLineGroupColumnClearAll.ImageList = imageList16;
        btnSampleLineGroupColumnClearAll.Location = new Point(784, 414);
        btnSampleLineGroupColumnClearAll.Margin = new Padding(2);
        btnSampleLineGroupColumnClearAll.Name = "btnSampleLineGroupColumnClearAll";
        btnSampleLineGroupColumnClearAll.Size = new Size(24, 24);
        btnSampleLineGroupColumnClearAll.TabIndex = 7;
        btnSampleLineGroupColumnClearAll.UseVisualStyleBackColor = true;
        btnSampleLineGroupColumnClearAll.Click += btnSampleLineGroupColumnClearAll_Click;
        //
        // btnSampleLineGroupColumnCheckAll
        //
        btnSampleLineGroupColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnSampleLineGroupColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnSampleLineGroupColumnCheckAll.ImageList = imageList16;
        btnSampleLineGroupColumnCheckAll.Location = new Point(784, 386);
        btnSampleLineGroupColumnCheckAll.Margin = new Padding(2);
        btnSampleLineGroupColumnCheckAll.Name = "btnSampleLineGroupColumnCheckAll";
        btnSampleLineGroupColumnCheckAll.Size = new Size(24, 24);
        btnSampleLineGroupColumnCheckAll.TabIndex = 6;
        btnSampleLineGroupColumnCheckAll.UseVisualStyleBackColor = true;
        btnSampleLineGroupColumnCheckAll.Click += btnSampleLineGroupColumnCheckAll_Click;
        //
        // btnSampleLineGroupColumnMoveDown
        //
        btnSampleLineGroupColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSampleLineGroupColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnSampleLineGroupColumnMoveDown.ImageList = imageList16;
        btnSampleLineGroupColumnMoveDown.Location = new Point(784, 103);
        btnSampleLineGroupColumnMoveDown.Margin = new Padding(2);
        btnSampleLineGroupColumnMoveDown.Name = "btnSampleLineGroupColumnMoveDown";
        btnSampleLineGroupColumnMoveDown.Size = new Size(24, 24);
        btnSampleLineGroupColumnMoveDown.TabIndex = 4;
        btnSampleLineGroupColumnMoveDown.UseVisualStyleBackColor = true;
        btnSampleLineGroupColumnMoveDown.Click += btnSampleLineGroupColumnMoveDown_Click;
        //
        // lvSampleLineGroupColumnOrder
        //
        lvSampleLineGroupColumnOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvSampleLineGroupColumnOrder.BorderStyle = BorderStyle.FixedSingle;
        lvSampleLineGroupColumnOrder.CheckBoxes = true;
        lvSampleLineGroupColumnOrder.Columns.AddRange(new ColumnHeader[] { columnHeader12, columnHeader61 });
        lvSampleLineGroupColumnOrder.FullRowSelect = true;
        lvSampleLineGroupColumnOrder.GridLines = true;
        lvSampleLineGroupColumnOrder.LabelEdit = true;
        lvSampleLineGroupColumnOrder.Location = new Point(6, 47);
        lvSampleLineGroupColumnOrder.Margin = new Padding(2);
        lvSampleLineGroupColumnOrder.Name = "lvSampleLineGroupColumnOrder";
        lvSampleLineGroupColumnOrder.Size = new Size(774, 391);
        lvSampleLineGroupColumnOrder.TabIndex = 1;
        lvSampleLineGroupColumnOrder.UseCompatibleStateImageBehavior = false;
        lvSampleLineGroupColumnOrder.View = View.Details;
        lvSampleLineGroupColumnOrder.MouseClick += lvSampleLineGroupColumnOrder_MouseClick;
        //
        // columnHeader12
        //
        columnHeader12.Text = "COLUMN";
        columnHeader12.Width = 145;
        //
        // columnHeader61
        //
        columnHeader61.Text = "DESCRIPTION";
        columnHeader61.Width = 150;
        //
        // btnSampleLineGroupColumnMoveUp
        //
        btnSampleLineGroupColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSampleLineGroupColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnSampleLineGroupColumnMoveUp.ImageList = imageList16;
        btnSampleLineGroupColumnMoveUp.Location = new Point(784, 75);
        btnSampleLineGroupColumnMoveUp.Margin = new Padding(2);
        btnSampleLineGroupColumnMoveUp.Name = "btnSampleLineGroupColumnMoveUp";
        btnSampleLineGroupColumnMoveUp.Size = new Size(24, 24);
        btnSampleLineGroupColumnMoveUp.TabIndex = 3;
        btnSampleLineGroupColumnMoveUp.UseVisualStyleBackColor = true;
        btnSampleLineGroupColumnMoveUp.Click += btnSampleLineGroupColumnMoveUp_Click;
        //
        // tPageBlocks
        //
        tPageBlocks.Controls.Add(groupBox1);
        tPageBlocks.ImageIndex = 10;
        tPageBlocks.Location = new Point(4, 25);
        tPageBlocks.Margin = new Padding(2);
        tPageBlocks.Name = "tPageBlocks";
        tPageBlocks.Padding = new Padding(2);
        tPageBlocks.Size = new Size(817, 447);
        tPageBlocks.TabIndex = 14;
        tPageBlocks.Text = "AUTOCAD BLOCKS";
        tPageBlocks.UseVisualStyleBackColor = true;
        //
        // groupBox1
        //
        groupBox1.Controls.Add(btnBlockTableColumnMoveBottom);
        groupBox1.Controls.Add(btnBlockTableColumnMoveTop);
        groupBox1.Controls.Add(cbBlockListContent);
        groupBox1.Controls.Add(btnBlockTableColumnClearAll);
        groupBox1.Controls.Add(btnBlockTableColumnCheckAll);
        groupBox1.Controls.Add(btnBlockTableColumnMoveDown);
        groupBox1.Controls.Add(lvBlockTableColumnChooser);
        groupBox1.Controls.Add(btnBlockTableColumnMoveUp);
        groupBox1.Dock = DockStyle.Fill;
        groupBox1.Location = new Point(2, 2);
        groupBox1.Margin = new Padding(2);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(813, 443);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "AUTOCAD BLOCK COLUMN CHOOSER";
        //
        // btnBlockTableColumnMoveBottom
        //
        btnBlockTableColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnBlockTableColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnBlockTableColumnMoveBottom.ImageList = imageList16;
        btnBlockTableColumnMoveBottom.Location = new Point(784, 131);
        btnBlockTableColumnMoveBottom.Margin = new Padding(2);
        btnBlockTableColumnMoveBottom.Name = "btnBlockTableColumnMoveBottom";
        btnBlockTableColumnMoveBottom.Size = new Size(24, 24);
        btnBlockTableColumnMoveBottom.TabIndex = 5;
        btnBlockTableColumnMoveBottom.UseVisualStyleBackColor = true;
        btnBlockTableColumnMoveBottom.Click += btnBlockTableColumnMoveBottom_Click;
        //
        // btnBlockTableColumnMoveTop
        //
        btnBlockTableColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnBlockTableColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnBlockTableColumnMoveTop.ImageList = imageList16;
        btnBlockTableColumnMoveTop.Location = new Point(784, 47);
        btnBlockTableColumnMoveTop.Margin = new Padding(2);
        btnBlockTableColumnMoveTop.Name = "btnBlockTableColumnMoveTop";
        btnBlockTableColumnMoveTop.Size = new Size(24, 24);
        btnBlockTableColumnMoveTop.TabIndex = 2;
        btnBlockTableColumnMoveTop.UseVisualStyleBackColor = true;
        btnBlockTableColumnMoveTop.Click += btnBlockTableColumnMoveTop_Click;
        //
        // cbBlockListContent
        //
        cbBlockListContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cbBlockListContent.DropDownStyle = ComboBoxStyle.DropDownList;
        cbBlockListContent.FormattingEnabled = true;
        cbBlockListContent.Location = new Point(6, 21);
        cbBlockListContent.Name = "cbBlockListContent";
        cbBlockListContent.Size = new Size(774, 21);
        cbBlockListContent.TabIndex = 0;
        cbBlockListContent.SelectedIndexChanged += cbBlockListContent_SelectedIndexChanged;
        cbBlockListContent.KeyDown += cbBlockListContent_KeyDown;
        cbBlockListContent.MouseDown += cbBlockListContent_MouseDown;
        //
        // btnBlockTableColumnClearAll
        //
        btnBlockTableColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnBlockTableColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnBlockTableColumnClearAll.ImageList = imageList16;
        btnBlockTableColumnClearAll.Location = new Point(784, 414);
        btnBlockTableColumnClearAll.Margin = new Padding(2);
        btnBlockTableColumnClearAll.Name = "btnBlockTableColumnClearAll";
        btnBlockTableColumnClearAll.Size = new Size(24, 24);
        btnBlockTableColumnClearAll.TabIndex = 7;
        btnBlockTableColumnClearAll.UseVisualStyleBackColor = true;
        btnBlockTableColumnClearAll.Click += btnBlockTableColumnClearAll_Click;
        //
        // btnBlockTableColumnCheckAll
        //
        btnBlockTableColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnBlockTableColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnBlockTableColumnCheckAll.ImageList = imageList16;
        btnBlockTableColumnCheckAll.Location = new Point(784, 386);
        btnBlockTableColumnCheckAll.Margin = new Padding(2);
        btnBlockTableColumnCheckAll.Name = "btnBlockTableColumnCheckAll";
        btnBlockTableColumnCheckAll.Size = new Size(24, 24);
        btnBlockTableColumnCheckAll.TabIndex = 6;
        btnBlockTableColumnCheckAll.UseVisualStyleBackColor = true;
        btnBlockTableColumnCheckAll.Click += btnBlockTableColumnCheckAll_Click;
        //
        // btnBlockTableColumnMoveDown
        //
        btnBlockTableColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnBlockTableColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnBlockTableColumnMoveDown.ImageList = imageList16;
        btnBlockTableColumnMoveDown.Location = new Point(784, 103);
        btnBlockTableColumnMoveDown.Margin = new Padding(2);
        btnBlockTableColumnMoveDown.Name = "btnBlockTableColumnMoveDown";
        btnBlockTableColumnMoveDown.Size = new Size(24, 24);
        btnBlockTableColumnMoveDown.TabIndex = 4;
        btnBlockTableColumnMoveDown.UseVisualStyleBackColor = true;
        btnBlockTableColumnMoveDown.Click += btnBlockTableColumnMoveDown_Click;
        //
        // lvBlockTableColumnChooser
        //
        lvBlockTableColumnChooser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvBlockTableColumnChooser.BorderStyle = BorderStyle.FixedSingle;
        lvBlockTableColumnChooser.CheckBoxes = true;
        lvBlockTableColumnChooser.Columns.AddRange(new ColumnHeader[] { columnHeader19, columnHeader20 });
        lvBlockTableColumnChooser.FullRowSelect = true;
        lvBlockTableColumnChooser.GridLines = true;
        lvBlockTableColumnChooser.LabelEdit = true;
        lvBlockTableColumnChooser.Location = new Point(6, 47);
        lvBlockTableColumnChooser.Margin = new Padding(2);
        lvBlockTableColumnChooser.Name = "lvBlockTableColumnChooser";
        lvBlockTableColumnChooser.Size = new Size(774, 391);
        lvBlockTableColumnChooser.TabIndex = 1;
        lvBlockTableColumnChooser.UseCompatibleStateImageBehavior = false;
        lvBlockTableColumnChooser.View = View.Details;
        lvBlockTableColumnChooser.MouseClick += lvBlockTableColumnChooser_MouseClick;
        //
        // columnHeader19
        //
        columnHeader19.Text = "COLUMN";
        columnHeader19.Width = 145;
        //
        // columnHeader20
        //
        columnHeader20.Text = "DESCRIPTION";
        columnHeader20.Width = 150;
        //
        // btnBlockTableColumnMoveUp
        //
        btnBlockTableColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnBlockTableColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnBlockTableColumnMoveUp.ImageList = imageList16;
        btnBlockTableColumnMoveUp.Location = new Point(784, 75);
        btnBlockTableColumnMoveUp.Margin = new Padding(2);
        btnBlockTableColumnMoveUp.Name = "btnBlockTableColumnMoveUp";
        btnBlockTableColumnMoveUp.Size = new Size(24, 24);
        btnBlockTableColumnMoveUp.TabIndex = 3;
        btnBlockTableColumnMoveUp.UseVisualStyleBackColor = true;
        btnBlockTableColumnMoveUp.Click += btnBlockTableColumnMoveUp_Click;
        //
        // tPagePropertySetDefs
        //
        tPagePropertySetDefs.Controls.Add(gbPropSetDefs);
        tPagePropertySetDefs.ImageIndex = 28;
        tPagePropertySetDefs.Location = new Point(4, 25);
        tPagePropertySetDefs.Margin = new Padding(2);
        tPagePropertySetDefs.Name = "tPagePropertySetDefs";
        tPagePropertySetDefs.Padding = new Padding(2);
        tPagePropertySetDefs.Size = new Size(817, 447);
        tPagePropertySetDefs.TabIndex = 18;
        tPagePropertySetDefs.Text = "PROPERTY SETS";
        tPagePropertySetDefs.UseVisualStyleBackColor = true;
        //
        // gbPropSetDefs
        //
        gbPropSetDefs.Controls.Add(btnPropSetDefColumnMoveBottom);
        gbPropSetDefs.Controls.Add(btnPropSetDefColumnMoveTop);
        gbPropSetDefs.Controls.Add(cbPropSetDefListContent);
        gbPropSetDefs.Controls.Add(btnPropSetDefColumnClearAll);
        gbPropSetDefs.Controls.Add(btnPropSetDefColumnCheckAll);
        gbPropSetDefs.Controls.Add(btnPropSetDefColumnMoveDown);
        gbPropSetDefs.Controls.Add(lvPropSetDefColumnOrder);
        gbPropSetDefs.Controls.Add(btnPropSetDefColumnMoveUp);
        gbPropSetDefs.Dock = DockStyle.Fill;
        gbPropSetDefs.Location = new Point(2, 2);
        gbPropSetDefs.Margin = new Padding(2);
        gbPropSetDefs.Name = "gbPropSetDefs";
        gbPropSetDefs.Size = new Size(813, 443);
        gbPropSetDefs.TabIndex = 1;
        gbPropSetDefs.TabStop = false;
        gbPropSetDefs.Text = "PROPERTY SET DEFINITIONS COLUMN CHOOSER";
        //
        // btnPropSetDefColumnMoveBottom
        //
        btnPropSetDefColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnPropSetDefColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPropSetDefColumnMoveBottom.ImageList = imageList16;
        btnPropSetDefColumnMoveBottom.Location = new Point(784, 131);
        btnPropSetDefColumnMoveBottom.Margin = new Padding(2);
        btnPropSetDefColumnMoveBottom.Name = "btnPropSetDefColumnMoveBottom";
        btnPropSetDefColumnMoveBottom.Size = new Size(24, 24);
        btnPropSetDefColumnMoveBottom.TabIndex = 5;
        btnPropSetDefColumnMoveBottom.UseVisualStyleBackColor = true;
        btnPropSetDefColumnMoveBottom.Click += btnPropSetDefColumnMoveBottom_Click;
        //
        // btnPropSetDefColumnMoveTop
        //
        btnPropSetDefColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnPropSetDefColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnPropSetDefColumnMoveTop.ImageList = imageList16;
        btnPropSetDefColumnMoveTop.Location = new Point(784, 47);
        btnPropSetDefColumnMoveTop.Margin = new Padding(2);
        btnPropSetDefColumnMoveTop.Name = "btnPropSetDefColumnMoveTop";
        btnPropSetDefColumnMoveTop.Size = new Size(24, 24);
        btnPropSetDefColumnMoveTop.TabIndex = 2;
        btnPropSetDefColumnMoveTop.UseVisualStyleBackColor = true;
        btnPropSetDefColumnMoveTop.Click += btnPropSetDefColumnMoveTop_Click;
        //
        // cbPropSetDefListContent
        //
        cbPropSetDefListContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cbPropSetDefListContent.DropDownStyle = ComboBoxStyle.DropDownList;
        cbPropSetDefListContent.FormattingEnabled = true;
        cbPropSetDefListContent.Location = new Point(6, 21);
    }
}
