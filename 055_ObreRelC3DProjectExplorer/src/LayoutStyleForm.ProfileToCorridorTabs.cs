namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initialise the controls defined in the designer, part II.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // columnHeader5
            columnHeader5.Width = 300;

            // columnHeader8
            columnHeader8.Text = "DESCRIPTION";
            columnHeader8.Width = 300;

            // tPageProfileCodes
            tPageProfileCodes.Controls.Add(lvProfileCodes);
            tPageProfileCodes.ImageIndex = 22;
            tPageProfileCodes.Location = new System.Drawing.Point(4, 26);
            tPageProfileCodes.Margin = new System.Windows.Forms.Padding(2);
            tPageProfileCodes.Name = "tPageProfileCodes";
            tPageProfileCodes.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            tPageProfileCodes.Size = new System.Drawing.Size(805, 167);
            tPageProfileCodes.TabIndex = 2;
            tPageProfileCodes.Text = "PROFILE LOCALISATION";
            tPageProfileCodes.UseVisualStyleBackColor = true;

            // lvProfileCodes
            lvProfileCodes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvProfileCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvProfileCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader4, columnHeader6 });
            lvProfileCodes.FullRowSelect = true;
            lvProfileCodes.GridLines = true;
            lvProfileCodes.LabelEdit = true;
            lvProfileCodes.Location = new System.Drawing.Point(2, 5);
            lvProfileCodes.Margin = new System.Windows.Forms.Padding(2);
            lvProfileCodes.Name = "lvProfileCodes";
            lvProfileCodes.Size = new System.Drawing.Size(801, 160);
            lvProfileCodes.TabIndex = 0;
            lvProfileCodes.UseCompatibleStateImageBehavior = false;
            lvProfileCodes.View = System.Windows.Forms.View.Details;
            lvProfileCodes.MouseClick += lvProfileCodes_MouseClick;

            // columnHeader4
            columnHeader4.Text = "LABEL";
            columnHeader4.Width = 300;

            // columnHeader6
            columnHeader6.Text = "DESCRIPTION";
            columnHeader6.Width = 300;

            // tPageRailOptions
            tPageRailOptions.Controls.Add(tableLayoutPanel3);
            tPageRailOptions.ImageIndex = 25;
            tPageRailOptions.Location = new System.Drawing.Point(4, 26);
            tPageRailOptions.Name = "tPageRailOptions";
            tPageRailOptions.Padding = new System.Windows.Forms.Padding(3);
            tPageRailOptions.Size = new System.Drawing.Size(805, 167);
            tPageRailOptions.TabIndex = 3;
            tPageRailOptions.Text = "RAIL ALIGNMENT OPTIONS";
            tPageRailOptions.UseVisualStyleBackColor = true;

            // tableLayoutPanel3
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            tableLayoutPanel3.Controls.Add(lvCantCodes, 1, 0);
            tableLayoutPanel3.Controls.Add(gbCantOptions, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(799, 161);
            tableLayoutPanel3.TabIndex = 0;

            // lvCantCodes
            lvCantCodes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvCantCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvCantCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader18, columnHeader21 });
            lvCantCodes.FullRowSelect = true;
            lvCantCodes.GridLines = true;
            lvCantCodes.LabelEdit = true;
            lvCantCodes.Location = new System.Drawing.Point(305, 2);
            lvCantCodes.Margin = new System.Windows.Forms.Padding(2);
            lvCantCodes.Name = "lvCantCodes";
            lvCantCodes.Size = new System.Drawing.Size(492, 157);
            lvCantCodes.TabIndex = 1;
            lvCantCodes.UseCompatibleStateImageBehavior = false;
            lvCantCodes.View = System.Windows.Forms.View.Details;
            lvCantCodes.MouseClick += lvCantCodes_MouseClick;

            // columnHeader18
            columnHeader18.Text = "LABEL";
            columnHeader18.Width = 180;

            // columnHeader21
            columnHeader21.Text = "DESCRIPTION";
            columnHeader21.Width = 180;

            // gbCantOptions
            gbCantOptions.Controls.Add(nmCantPlaces);
            gbCantOptions.Controls.Add(lbCantPlaces);
            gbCantOptions.Controls.Add(lbCantGradientDecimalPlaces);
            gbCantOptions.Controls.Add(cbCantGradient);
            gbCantOptions.Controls.Add(nmCantGradientDecimalPlaces);
            gbCantOptions.Controls.Add(lbCantGradient);
            gbCantOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            gbCantOptions.Location = new System.Drawing.Point(3, 3);
            gbCantOptions.Name = "gbCantOptions";
            gbCantOptions.Size = new System.Drawing.Size(297, 155);
            gbCantOptions.TabIndex = 0;
            gbCantOptions.TabStop = false;
            gbCantOptions.Text = "CANT DISPLAY OPTIONS";

            // nmCantPlaces
            nmCantPlaces.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nmCantPlaces.Location = new System.Drawing.Point(242, 102);
            nmCantPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            nmCantPlaces.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            nmCantPlaces.Name = "nmCantPlaces";
            nmCantPlaces.Size = new System.Drawing.Size(49, 22);
            nmCantPlaces.TabIndex = 5;
            nmCantPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nmCantPlaces.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nmCantPlaces.Click += nmGeneric_Click;
            nmCantPlaces.Enter += nmGeneric_Enter;
            nmCantPlaces.KeyDown += nmGeneric_KeyDown;
            nmCantPlaces.KeyUp += nmGeneric_KeyUp;

            // lbCantPlaces
            lbCantPlaces.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbCantPlaces.AutoSize = true;
            lbCantPlaces.Location = new System.Drawing.Point(5, 104);
            lbCantPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            lbCantPlaces.Name = "lbCantPlaces";
            lbCantPlaces.Size = new System.Drawing.Size(161, 13);
            lbCantPlaces.TabIndex = 4;
            lbCantPlaces.Text = "CANT VALUE DECIMAL PLACES:";

            // lbCantGradientDecimalPlaces
            lbCantGradientDecimalPlaces.AutoSize = true;
            lbCantGradientDecimalPlaces.Location = new System.Drawing.Point(5, 72);
            lbCantGradientDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            lbCantGradientDecimalPlaces.Name = "lbCantGradientDecimalPlaces";
            lbCantGradientDecimalPlaces.Size = new System.Drawing.Size(181, 13);
            lbCantGradientDecimalPlaces.TabIndex = 2;
            lbCantGradientDecimalPlaces.Text = "CANT GRADIENT DECIMAL PLACES:";

            // cbCantGradient
            cbCantGradient.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbCantGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCantGradient.FormattingEnabled = true;
            cbCantGradient.Items.AddRange(new object[] { "NORTH AZIMUTH, CLOCKWISE", "NORTH AZIMUTH, ANTI-CLOCKWISE", "SOUTH AZIMUTH, CLOCKWISE", "SOUTH AZIMUTH, ANTI-CLOCKWISE" });
            cbCantGradient.Location = new System.Drawing.Point(8, 42);
            cbCantGradient.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            cbCantGradient.Name = "cbCantGradient";
            cbCantGradient.Size = new System.Drawing.Size(283, 21);
            cbCantGradient.TabIndex = 1;

            // nmCantGradientDecimalPlaces
            nmCantGradientDecimalPlaces.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nmCantGradientDecimalPlaces.Location = new System.Drawing.Point(243, 70);
            nmCantGradientDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            nmCantGradientDecimalPlaces.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            nmCantGradientDecimalPlaces.Name = "nmCantGradientDecimalPlaces";
            nmCantGradientDecimalPlaces.Size = new System.Drawing.Size(48, 22);
            nmCantGradientDecimalPlaces.TabIndex = 3;
            nmCantGradientDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nmCantGradientDecimalPlaces.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nmCantGradientDecimalPlaces.Click += nmGeneric_Click;
            nmCantGradientDecimalPlaces.Enter += nmGeneric_Enter;
            nmCantGradientDecimalPlaces.KeyDown += nmGeneric_KeyDown;
            nmCantGradientDecimalPlaces.KeyUp += nmGeneric_KeyUp;

            // lbCantGradient
            lbCantGradient.AutoSize = true;
            lbCantGradient.Location = new System.Drawing.Point(5, 24);
            lbCantGradient.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            lbCantGradient.Name = "lbCantGradient";
            lbCantGradient.Size = new System.Drawing.Size(122, 13);
            lbCantGradient.TabIndex = 0;
            lbCantGradient.Text = "CANT GRADIENT UNITS";

            // imageList16
            imageList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList16.ImageSize = new System.Drawing.Size(16, 16);
            imageList16.TransparentColor = System.Drawing.Color.Transparent;

            // gbAlignments
            gbAlignments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbAlignments.Controls.Add(cbStationsMode);
            gbAlignments.Controls.Add(btnAlignmentColumnMoveBottom);
            gbAlignments.Controls.Add(btnAlignmentColumnMoveTop);
            gbAlignments.Controls.Add(cbAlignmentListContent);
            gbAlignments.Controls.Add(btnAlignmentColumnClearAll);
            gbAlignments.Controls.Add(btnAlignmentColumnCheckAll);
            gbAlignments.Controls.Add(lvAlignmentColumnOrder);
            gbAlignments.Controls.Add(btnAlignmentColumnMoveDown);
            gbAlignments.Controls.Add(btnAlignmentColumnMoveUp);
            gbAlignments.Location = new System.Drawing.Point(2, 2);
            gbAlignments.Margin = new System.Windows.Forms.Padding(2);
            gbAlignments.Name = "gbAlignments";
            gbAlignments.Size = new System.Drawing.Size(813, 240);
            gbAlignments.TabIndex = 0;
            gbAlignments.TabStop = false;
            gbAlignments.Text = "ALIGNMENT/PROFILE COLUMN CHOOSER";

            // cbStationsMode
            cbStationsMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cbStationsMode.AutoSize = true;
            cbStationsMode.Checked = true;
            cbStationsMode.CheckState = System.Windows.Forms.CheckState.Checked;
            cbStationsMode.Location = new System.Drawing.Point(6, 216);
            cbStationsMode.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            cbStationsMode.Name = "cbStationsMode";
            cbStationsMode.Size = new System.Drawing.Size(349, 17);
            cbStationsMode.TabIndex = 4;
            cbStationsMode.Text = "ALLOW CALCULATED STATIONS LIST TO VARY BY ALIGNMENT TYPE";
            cbStationsMode.UseVisualStyleBackColor = true;
            cbStationsMode.CheckedChanged += cbStationsMode_CheckedChanged;
            cbStationsMode.KeyDown += cbStationMode_KeyDown;
            cbStationsMode.MouseDown += cbStationMode_MouseDown;

            // btnAlignmentColumnMoveBottom
            btnAlignmentColumnMoveBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAlignmentColumnMoveBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAlignmentColumnMoveBottom.ImageList = imageList16;
            btnAlignmentColumnMoveBottom.Location = new System.Drawing.Point(784, 131);
            btnAlignmentColumnMoveBottom.Margin = new System.Windows.Forms.Padding(2);
            btnAlignmentColumnMoveBottom.Name = "btnAlignmentColumnMoveBottom";
            btnAlignmentColumnMoveBottom.Size = new System.Drawing.Size(24, 24);
            btnAlignmentColumnMoveBottom.TabIndex = 5;
            btnAlignmentColumnMoveBottom.UseVisualStyleBackColor = true;
            btnAlignmentColumnMoveBottom.Click += btnAlignmentColumnMoveBottom_Click;

            // btnAlignmentColumnMoveTop
            btnAlignmentColumnMoveTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAlignmentColumnMoveTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAlignmentColumnMoveTop.ImageList = imageList16;
            btnAlignmentColumnMoveTop.Location = new System.Drawing.Point(784, 47);
            btnAlignmentColumnMoveTop.Margin = new System.Windows.Forms.Padding(2);
            btnAlignmentColumnMoveTop.Name = "btnAlignmentColumnMoveTop";
            btnAlignmentColumnMoveTop.Size = new System.Drawing.Size(24, 24);
            btnAlignmentColumnMoveTop.TabIndex = 2;
            btnAlignmentColumnMoveTop.UseVisualStyleBackColor = true;
            btnAlignmentColumnMoveTop.Click += btnAlignmentColumnMoveTop_Click;

            // cbAlignmentListContent
            cbAlignmentListContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbAlignmentListContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAlignmentListContent.FormattingEnabled = true;
            cbAlignmentListContent.Location = new System.Drawing.Point(6, 21);
            cbAlignmentListContent.Name = "cbAlignmentListContent";
            cbAlignmentListContent.Size = new System.Drawing.Size(774, 21);
            cbAlignmentListContent.TabIndex = 0;
            cbAlignmentListContent.SelectedIndexChanged += cbAlignmentListContent_SelectedIndexChanged;
            cbAlignmentListContent.KeyDown += cbAlignmentListContent_KeyDown;
            cbAlignmentListContent.MouseDown += cbAlignmentListContent_MouseDown;

            // btnAlignmentColumnClearAll
            btnAlignmentColumnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAlignmentColumnClearAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAlignmentColumnClearAll.ImageList = imageList16;
            btnAlignmentColumnClearAll.Location = new System.Drawing.Point(784, 211);
            btnAlignmentColumnClearAll.Margin = new System.Windows.Forms.Padding(2);
            btnAlignmentColumnClearAll.Name = "btnAlignmentColumnClearAll";
            btnAlignmentColumnClearAll.Size = new System.Drawing.Size(24, 24);
            btnAlignmentColumnClearAll.TabIndex = 7;
            btnAlignmentColumnClearAll.UseVisualStyleBackColor = true;
            btnAlignmentColumnClearAll.Click += btnAlignmentColumnClearAll_Click;

            // btnAlignmentColumnCheckAll
            btnAlignmentColumnCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAlignmentColumnCheckAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAlignmentColumnCheckAll.ImageList = imageList16;
            btnAlignmentColumnCheckAll.Location = new System.Drawing.Point(784, 183);
            btnAlignmentColumnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            btnAlignmentColumnCheckAll.Name = "btnAlignmentColumnCheckAll";
            btnAlignmentColumnCheckAll.Size = new System.Drawing.Size(24, 24);
            btnAlignmentColumnCheckAll.TabIndex = 6;
            btnAlignmentColumnCheckAll.UseVisualStyleBackColor = true;
            btnAlignmentColumnCheckAll.Click += btnAlignmentColumnCheckAll_Click;

            // lvAlignmentColumnOrder
            lvAlignmentColumnOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvAlignmentColumnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvAlignmentColumnOrder.CheckBoxes = true;
            lvAlignmentColumnOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader17, columnHeader25, columnHeader43 });
            lvAlignmentColumnOrder.FullRowSelect = true;
            lvAlignmentColumnOrder.GridLines = true;
            lvAlignmentColumnOrder.LabelEdit = true;
            lvAlignmentColumnOrder.Location = new System.Drawing.Point(6, 47);
            lvAlignmentColumnOrder.Margin = new System.Windows.Forms.Padding(2);
            lvAlignmentColumnOrder.Name = "lvAlignmentColumnOrder";
            lvAlignmentColumnOrder.Size = new System.Drawing.Size(774, 163);
            lvAlignmentColumnOrder.TabIndex = 1;
            lvAlignmentColumnOrder.UseCompatibleStateImageBehavior = false;
            lvAlignmentColumnOrder.View = System.Windows.Forms.View.Details;
            lvAlignmentColumnOrder.MouseClick += lvAlignmentColumnOrder_MouseClick;

            // columnHeader17
            columnHeader17.Text = "COLUMN LABEL";
            columnHeader17.Width = 145;

            // columnHeader25
            columnHeader25.Text = "LABEL ALIGNMENT";

            // columnHeader43
            columnHeader43.Text = "DESCRIPTION";
            columnHeader43.Width = 150;

            // btnAlignmentColumnMoveDown
            btnAlignmentColumnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAlignmentColumnMoveDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAlignmentColumnMoveDown.ImageList = imageList16;
            btnAlignmentColumnMoveDown.Location = new System.Drawing.Point(784, 103);
            btnAlignmentColumnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            btnAlignmentColumnMoveDown.Name = "btnAlignmentColumnMoveDown";
            btnAlignmentColumnMoveDown.Size = new System.Drawing.Size(24, 24);
            btnAlignmentColumnMoveDown.TabIndex = 4;
            btnAlignmentColumnMoveDown.UseVisualStyleBackColor = true;
            btnAlignmentColumnMoveDown.Click += btnAlignmentColumnMoveDown_Click;

            // btnAlignmentColumnMoveUp
            btnAlignmentColumnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAlignmentColumnMoveUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAlignmentColumnMoveUp.ImageList = imageList16;
            btnAlignmentColumnMoveUp.Location = new System.Drawing.Point(784, 75);
            btnAlignmentColumnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            btnAlignmentColumnMoveUp.Name = "btnAlignmentColumnMoveUp";
            btnAlignmentColumnMoveUp.Size = new System.Drawing.Size(24, 24);
            btnAlignmentColumnMoveUp.TabIndex = 3;
            btnAlignmentColumnMoveUp.UseVisualStyleBackColor = true;
            btnAlignmentColumnMoveUp.Click += btnAlignmentColumnMoveUp_Click;

            // tPageAssemblies
            tPageAssemblies.Controls.Add(gbAssemblies);
            tPageAssemblies.ImageIndex = 9;
            tPageAssemblies.Location = new System.Drawing.Point(4, 25);
            tPageAssemblies.Margin = new System.Windows.Forms.Padding(2);
            tPageAssemblies.Name = "tPageAssemblies";
            tPageAssemblies.Padding = new System.Windows.Forms.Padding(2);
            tPageAssemblies.Size = new System.Drawing.Size(817, 447);
            tPageAssemblies.TabIndex = 13;
            tPageAssemblies.Text = "ASSEMBLIES";
            tPageAssemblies.UseVisualStyleBackColor = true;

            // gbAssemblies
            gbAssemblies.Controls.Add(btnAssemblyColumnMoveBottom);
            gbAssemblies.Controls.Add(btnAssemblyColumnMoveTop);
            gbAssemblies.Controls.Add(cbAssemblyListContent);
            gbAssemblies.Controls.Add(btnAssemblyColumnClearAll);
            gbAssemblies.Controls.Add(btnAssemblyColumnCheckAll);
            gbAssemblies.Controls.Add(lvAssemblyColumnOrder);
            gbAssemblies.Controls.Add(btnAssemblyColumnMoveDown);
            gbAssemblies.Controls.Add(btnAssemblyColumnMoveUp);
            gbAssemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            gbAssemblies.Location = new System.Drawing.Point(2, 2);
            gbAssemblies.Margin = new System.Windows.Forms.Padding(2);
            gbAssemblies.Name = "gbAssemblies";
            gbAssemblies.Size = new System.Drawing.Size(813, 443);
            gbAssemblies.TabIndex = 0;
            gbAssemblies.TabStop = false;
            gbAssemblies.Text = "ASSEMBLY COLUMN CHOOSER";

            // btnAssemblyColumnMoveBottom
            btnAssemblyColumnMoveBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAssemblyColumnMoveBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAssemblyColumnMoveBottom.ImageList = imageList16;
            btnAssemblyColumnMoveBottom.Location = new System.Drawing.Point(784, 131);
            btnAssemblyColumnMoveBottom.Margin = new System.Windows.Forms.Padding(2);
            btnAssemblyColumnMoveBottom.Name = "btnAssemblyColumnMoveBottom";
            btnAssemblyColumnMoveBottom.Size = new System.Drawing.Size(24, 24);
            btnAssemblyColumnMoveBottom.TabIndex = 5;
            btnAssemblyColumnMoveBottom.UseVisualStyleBackColor = true;
            btnAssemblyColumnMoveBottom.Click += btnAssemblyColumnMoveBottom_Click;

            // btnAssemblyColumnMoveTop
            btnAssemblyColumnMoveTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAssemblyColumnMoveTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAssemblyColumnMoveTop.ImageList = imageList16;
            btnAssemblyColumnMoveTop.Location = new System.Drawing.Point(784, 47);
            btnAssemblyColumnMoveTop.Margin = new System.Windows.Forms.Padding(2);
            btnAssemblyColumnMoveTop.Name = "btnAssemblyColumnMoveTop";
            btnAssemblyColumnMoveTop.Size = new System.Drawing.Size(24, 24);
            btnAssemblyColumnMoveTop.TabIndex = 2;
            btnAssemblyColumnMoveTop.UseVisualStyleBackColor = true;
            btnAssemblyColumnMoveTop.Click += btnAssemblyColumnMoveTop_Click;

            // cbAssemblyListContent
            cbAssemblyListContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbAssemblyListContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAssemblyListContent.FormattingEnabled = true;
            cbAssemblyListContent.Location = new System.Drawing.Point(6, 21);
            cbAssemblyListContent.Name = "cbAssemblyListContent";
            cbAssemblyListContent.Size = new System.Drawing.Size(774, 21);
            cbAssemblyListContent.TabIndex = 0;
            cbAssemblyListContent.SelectedIndexChanged += cbAssemblyListContent_SelectedIndexChanged;
            cbAssemblyListContent.KeyDown += cbAssemblyListContent_KeyDown;
            cbAssemblyListContent.MouseDown += cbAssemblyListContent_MouseDown;

            // btnAssemblyColumnClearAll
            btnAssemblyColumnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAssemblyColumnClearAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAssemblyColumnClearAll.ImageList = imageList16;
            btnAssemblyColumnClearAll.Location = new System.Drawing.Point(784, 414);
            btnAssemblyColumnClearAll.Margin = new System.Windows.Forms.Padding(2);
            btnAssemblyColumnClearAll.Name = "btnAssemblyColumnClearAll";
            btnAssemblyColumnClearAll.Size = new System.Drawing.Size(24, 24);
            btnAssemblyColumnClearAll.TabIndex = 7;
            btnAssemblyColumnClearAll.UseVisualStyleBackColor = true;
            btnAssemblyColumnClearAll.Click += btnAssemblyColumnClearAll_Click;

            // btnAssemblyColumnCheckAll
            btnAssemblyColumnCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAssemblyColumnCheckAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAssemblyColumnCheckAll.ImageList = imageList16;
            btnAssemblyColumnCheckAll.Location = new System.Drawing.Point(784, 386);
            btnAssemblyColumnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            btnAssemblyColumnCheckAll.Name = "btnAssemblyColumnCheckAll";
            btnAssemblyColumnCheckAll.Size = new System.Drawing.Size(24, 24);
            btnAssemblyColumnCheckAll.TabIndex = 6;
            btnAssemblyColumnCheckAll.UseVisualStyleBackColor = true;
            btnAssemblyColumnCheckAll.Click += btnAssemblyColumnCheckAll_Click;

            // lvAssemblyColumnOrder
            lvAssemblyColumnOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvAssemblyColumnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvAssemblyColumnOrder.CheckBoxes = true;
            lvAssemblyColumnOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader64, columnHeader27, columnHeader66 });
            lvAssemblyColumnOrder.FullRowSelect = true;
            lvAssemblyColumnOrder.GridLines = true;
            lvAssemblyColumnOrder.LabelEdit = true;
            lvAssemblyColumnOrder.Location = new System.Drawing.Point(6, 47);
            lvAssemblyColumnOrder.Margin = new System.Windows.Forms.Padding(2);
            lvAssemblyColumnOrder.Name = "lvAssemblyColumnOrder";
            lvAssemblyColumnOrder.Size = new System.Drawing.Size(774, 391);
            lvAssemblyColumnOrder.TabIndex = 1;
            lvAssemblyColumnOrder.UseCompatibleStateImageBehavior = false;
            lvAssemblyColumnOrder.View = System.Windows.Forms.View.Details;
            lvAssemblyColumnOrder.MouseClick += lvAssemblyColumnOrder_MouseClick;

            // columnHeader64
            columnHeader64.Text = "COLUMN LABEL";
            columnHeader64.Width = 145;

            // columnHeader27
            columnHeader27.Text = "LABEL ALIGNMENT";

            // columnHeader66
            columnHeader66.Text = "DESCRIPTION";
            columnHeader66.Width = 150;

            // btnAssemblyColumnMoveDown
            btnAssemblyColumnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAssemblyColumnMoveDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAssemblyColumnMoveDown.ImageList = imageList16;
            btnAssemblyColumnMoveDown.Location = new System.Drawing.Point(784, 103);
            btnAssemblyColumnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            btnAssemblyColumnMoveDown.Name = "btnAssemblyColumnMoveDown";
            btnAssemblyColumnMoveDown.Size = new System.Drawing.Size(24, 24);
            btnAssemblyColumnMoveDown.TabIndex = 4;
            btnAssemblyColumnMoveDown.UseVisualStyleBackColor = true;
            btnAssemblyColumnMoveDown.Click += btnAssemblyColumnMoveDown_Click;

            // btnAssemblyColumnMoveUp
            btnAssemblyColumnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAssemblyColumnMoveUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAssemblyColumnMoveUp.ImageList = imageList16;
            btnAssemblyColumnMoveUp.Location = new System.Drawing.Point(784, 75);
            btnAssemblyColumnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            btnAssemblyColumnMoveUp.Name = "btnAssemblyColumnMoveUp";
            btnAssemblyColumnMoveUp.Size = new System.Drawing.Size(24, 24);
            btnAssemblyColumnMoveUp.TabIndex = 3;
            btnAssemblyColumnMoveUp.UseVisualStyleBackColor = true;
            btnAssemblyColumnMoveUp.Click += btnAssemblyColumnMoveUp_Click;

            // tPageBaseSubassemblies
            tPageBaseSubassemblies.Controls.Add(gbSubassemblies);
            tPageBaseSubassemblies.ImageIndex = 6;
            tPageBaseSubassemblies.Location = new System.Drawing.Point(4, 25);
            tPageBaseSubassemblies.Margin = new System.Windows.Forms.Padding(2);
            tPageBaseSubassemblies.Name = "tPageBaseSubassemblies";
            tPageBaseSubassemblies.Padding = new System.Windows.Forms.Padding(2);
            tPageBaseSubassemblies.Size = new System.Drawing.Size(817, 447);
            tPageBaseSubassemblies.TabIndex = 19;
            tPageBaseSubassemblies.Text = "SUBASSEMBLIES";
            tPageBaseSubassemblies.UseVisualStyleBackColor = true;

            // gbSubassemblies
            gbSubassemblies.Controls.Add(btnBaseSubassemblyColumnMoveBottom);
            gbSubassemblies.Controls.Add(btnBaseSubassemblyColumnMoveTop);
            gbSubassemblies.Controls.Add(cbBaseSubassemblyListContent);
            gbSubassemblies.Controls.Add(btnBaseSubassemblyColumnClearAll);
            gbSubassemblies.Controls.Add(btnBaseSubassemblyColumnCheckAll);
            gbSubassemblies.Controls.Add(lvBaseSubassemblyColumnOrder);
            gbSubassemblies.Controls.Add(btnBaseSubassemblyColumnMoveDown);
            gbSubassemblies.Controls.Add(btnBaseSubassemblyColumnMoveUp);
            gbSubassemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            gbSubassemblies.Location = new System.Drawing.Point(2, 2);
            gbSubassemblies.Margin = new System.Windows.Forms.Padding(2);
            gbSubassemblies.Name = "gbSubassemblies";
            gbSubassemblies.Size = new System.Drawing.Size(813, 443);
            gbSubassemblies.TabIndex = 1;
            gbSubassemblies.TabStop = false;
            gbSubassemblies.Text = "SUBASSEMBLY COLUMN CHOOSER";

            // btnBaseSubassemblyColumnMoveBottom
            btnBaseSubassemblyColumnMoveBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBaseSubassemblyColumnMoveBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBaseSubassemblyColumnMoveBottom.ImageList = imageList16;
            btnBaseSubassemblyColumnMoveBottom.Location = new System.Drawing.Point(784, 131);
            btnBaseSubassemblyColumnMoveBottom.Margin = new System.Windows.Forms.Padding(2);
            btnBaseSubassemblyColumnMoveBottom.Name = "btnBaseSubassemblyColumnMoveBottom";
            btnBaseSubassemblyColumnMoveBottom.Size = new System.Drawing.Size(24, 24);
            btnBaseSubassemblyColumnMoveBottom.TabIndex = 5;
            btnBaseSubassemblyColumnMoveBottom.UseVisualStyleBackColor = true;
            btnBaseSubassemblyColumnMoveBottom.Click += btnBaseSubassemblyColumnMoveBottom_Click;

            // btnBaseSubassemblyColumnMoveTop
            btnBaseSubassemblyColumnMoveTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBaseSubassemblyColumnMoveTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBaseSubassemblyColumnMoveTop.ImageList = imageList16;
            btnBaseSubassemblyColumnMoveTop.Location = new System.Drawing.Point(784, 47);
            btnBaseSubassemblyColumnMoveTop.Margin = new System.Windows.Forms.Padding(2);
            btnBaseSubassemblyColumnMoveTop.Name = "btnBaseSubassemblyColumnMoveTop";
            btnBaseSubassemblyColumnMoveTop.Size = new System.Drawing.Size(24, 24);
            btnBaseSubassemblyColumnMoveTop.TabIndex = 2;
            btnBaseSubassemblyColumnMoveTop.UseVisualStyleBackColor = true;
            btnBaseSubassemblyColumnMoveTop.Click += btnBaseSubassemblyColumnMoveTop_Click;

            // cbBaseSubassemblyListContent
            cbBaseSubassemblyListContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbBaseSubassemblyListContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbBaseSubassemblyListContent.FormattingEnabled = true;
            cbBaseSubassemblyListContent.Location = new System.Drawing.Point(6, 21);
            cbBaseSubassemblyListContent.Name = "cbBaseSubassemblyListContent";
            cbBaseSubassemblyListContent.Size = new System.Drawing.Size(774, 21);
            cbBaseSubassemblyListContent.TabIndex = 0;
            cbBaseSubassemblyListContent.SelectedIndexChanged += cbBaseSubassemblyListContent_SelectedIndexChanged;
            cbBaseSubassemblyListContent.KeyDown += cbBaseSubassemblyListContent_KeyDown;
            cbBaseSubassemblyListContent.MouseDown += cbBaseSubassemblyListContent_MouseDown;

            // btnBaseSubassemblyColumnClearAll
            btnBaseSubassemblyColumnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnBaseSubassemblyColumnClearAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBaseSubassemblyColumnClearAll.ImageList = imageList16;
            btnBaseSubassemblyColumnClearAll.Location = new System.Drawing.Point(784, 414);
            btnBaseSubassemblyColumnClearAll.Margin = new System.Windows.Forms.Padding(2);
            btnBaseSubassemblyColumnClearAll.Name = "btnBaseSubassemblyColumnClearAll";
            btnBaseSubassemblyColumnClearAll.Size = new System.Drawing.Size(24, 24);
            btnBaseSubassemblyColumnClearAll.TabIndex = 7;
            btnBaseSubassemblyColumnClearAll.UseVisualStyleBackColor = true;
            btnBaseSubassemblyColumnClearAll.Click += btnBaseSubassemblyColumnClearAll_Click;

            // btnBaseSubassemblyColumnCheckAll
            btnBaseSubassemblyColumnCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnBaseSubassemblyColumnCheckAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBaseSubassemblyColumnCheckAll.ImageList = imageList16;
            btnBaseSubassemblyColumnCheckAll.Location = new System.Drawing.Point(784, 386);
            btnBaseSubassemblyColumnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            btnBaseSubassemblyColumnCheckAll.Name = "btnBaseSubassemblyColumnCheckAll";
            btnBaseSubassemblyColumnCheckAll.Size = new System.Drawing.Size(24, 24);
            btnBaseSubassemblyColumnCheckAll.TabIndex = 6;
            btnBaseSubassemblyColumnCheckAll.UseVisualStyleBackColor = true;
            btnBaseSubassemblyColumnCheckAll.Click += btnBaseSubassemblyColumnCheckAll_Click;

            // lvBaseSubassemblyColumnOrder
            lvBaseSubassemblyColumnOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvBaseSubassemblyColumnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvBaseSubassemblyColumnOrder.CheckBoxes = true;
            lvBaseSubassemblyColumnOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader22, columnHeader23, columnHeader32 });
            lvBaseSubassemblyColumnOrder.FullRowSelect = true;
            lvBaseSubassemblyColumnOrder.GridLines = true;
            lvBaseSubassemblyColumnOrder.LabelEdit = true;
            lvBaseSubassemblyColumnOrder.Location = new System.Drawing.Point(6, 47);
            lvBaseSubassemblyColumnOrder.Margin = new System.Windows.Forms.Padding(2);
            lvBaseSubassemblyColumnOrder.Name = "lvBaseSubassemblyColumnOrder";
            lvBaseSubassemblyColumnOrder.Size = new System.Drawing.Size(774, 391);
            lvBaseSubassemblyColumnOrder.TabIndex = 1;
            lvBaseSubassemblyColumnOrder.UseCompatibleStateImageBehavior = false;
            lvBaseSubassemblyColumnOrder.View = System.Windows.Forms.View.Details;
            lvBaseSubassemblyColumnOrder.MouseClick += lvBaseSubassemblyColumnOrder_MouseClick;

            // columnHeader22
            columnHeader22.Text = "COLUMN LABEL";
            columnHeader22.Width = 145;

            // columnHeader23
            columnHeader23.Text = "LABEL ALIGNMENT";

            // columnHeader32
            columnHeader32.Text = "DESCRIPTION";
            columnHeader32.Width = 150;

            // btnBaseSubassemblyColumnMoveDown
            btnBaseSubassemblyColumnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBaseSubassemblyColumnMoveDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBaseSubassemblyColumnMoveDown.ImageList = imageList16;
            btnBaseSubassemblyColumnMoveDown.Location = new System.Drawing.Point(784, 103);
            btnBaseSubassemblyColumnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            btnBaseSubassemblyColumnMoveDown.Name = "btnBaseSubassemblyColumnMoveDown";
            btnBaseSubassemblyColumnMoveDown.Size = new System.Drawing.Size(24, 24);
            btnBaseSubassemblyColumnMoveDown.TabIndex = 4;
            btnBaseSubassemblyColumnMoveDown.UseVisualStyleBackColor = true;
            btnBaseSubassemblyColumnMoveDown.Click += btnBaseSubassemblyColumnMoveDown_Click;

            // btnBaseSubassemblyColumnMoveUp
            btnBaseSubassemblyColumnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBaseSubassemblyColumnMoveUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBaseSubassemblyColumnMoveUp.ImageList = imageList16;
            btnBaseSubassemblyColumnMoveUp.Location = new System.Drawing.Point(784, 75);
            btnBaseSubassemblyColumnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            btnBaseSubassemblyColumnMoveUp.Name = "btnBaseSubassemblyColumnMoveUp";
            btnBaseSubassemblyColumnMoveUp.Size = new System.Drawing.Size(24, 24);
            btnBaseSubassemblyColumnMoveUp.TabIndex = 3;
            btnBaseSubassemblyColumnMoveUp.UseVisualStyleBackColor = true;
            btnBaseSubassemblyColumnMoveUp.Click += btnBaseSubassemblyColumnMoveUp_Click;

            // tPageCorridors
            tPageCorridors.Controls.Add(gbCorridors);
            tPageCorridors.ImageIndex = 2;
            tPageCorridors.Location = new System.Drawing.Point(4, 25);
            tPageCorridors.Margin = new System.Windows.Forms.Padding(2);
            tPageCorridors.Name = "tPageCorridors";
            tPageCorridors.Padding = new System.Windows.Forms.Padding(2);
            tPageCorridors.Size = new System.Drawing.Size(817, 447);
            tPageCorridors.TabIndex = 4;
            tPageCorridors.Text = "CORRIDORS";
            tPageCorridors.UseVisualStyleBackColor = true;

            // gbCorridors
            gbCorridors.Controls.Add(btnCorridorColumnMoveBottom);
            gbCorridors.Controls.Add(btnCorridorColumnMoveTop);
            gbCorridors.Controls.Add(cbCorridorListContent);
            gbCorridors.Controls.Add(btnCorridorColumnClearAll);
            gbCorridors.Controls.Add(btnCorridorColumnCheckAll);
            gbCorridors.Controls.Add(btnCorridorColumnMoveDown);
            gbCorridors.Controls.Add(btnCorridorColumnMoveUp);
            gbCorridors.Controls.Add(lvCorridorColumnOrder);
            gbCorridors.Dock = System.Windows.Forms.DockStyle.Fill;
            gbCorridors.Location = new System.Drawing.Point(2, 2);
            gbCorridors.Margin = new System.Windows.Forms.Padding(2);
            gbCorridors.Name = "gbCorridors";
            gbCorridors.Size = new System.Drawing.Size(813, 443);
            gbCorridors.TabIndex = 0;
            gbCorridors.TabStop = false;
            gbCorridors.Text = "CORRIDOR COLUMN CHOOSER";

            // btnCorridorColumnMoveBottom
            btnCorridorColumnMoveBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCorridorColumnMoveBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCorridorColumnMoveBottom.ImageList = imageList16;
            btnCorridorColumnMoveBottom.Location = new System.Drawing.Point(784, 131);
            btnCorridorColumnMoveBottom.Margin = new System.Windows.Forms.Padding(2);
            btnCorridorColumnMoveBottom.Name = "btnCorridorColumnMoveBottom";
            btnCorridorColumnMoveBottom.Size = new System.Drawing.Size(24, 24);
            btnCorridorColumnMoveBottom.TabIndex = 5;
            btnCorridorColumnMoveBottom.UseVisualStyleBackColor = true;
            btnCorridorColumnMoveBottom.Click += btnCorridorColumnMoveBottom_Click;

            // btnCorridorColumnMoveTop
            btnCorridorColumnMoveTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCorridorColumnMoveTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCorridorColumnMoveTop.ImageList = imageList16;
            btnCorridorColumnMoveTop.Location = new System.Drawing.Point(784, 47);
            btnCorridorColumnMoveTop.Margin = new System.Windows.Forms.Padding(2);
            btnCorridorColumnMoveTop.Name = "btnCorridorColumnMoveTop";
            btnCorridorColumnMoveTop.Size = new System.Drawing.Size(24, 24);
            btnCorridorColumnMoveTop.TabIndex = 2;
            btnCorridorColumnMoveTop.UseVisualStyleBackColor = true;
            btnCorridorColumnMoveTop.Click += btnCorridorColumnMoveTop_Click;

            // cbCorridorListContent
            cbCorridorListContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbCorridorListContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCorridorListContent.FormattingEnabled = true;
            cbCorridorListContent.Location = new System.Drawing.Point(6, 21);
            cbCorridorListContent.Name = "cbCorridorListContent";
            cbCorridorListContent.Size = new System.Drawing.Size(774, 21);
            cbCorridorListContent.TabIndex = 0;
            cbCorridorListContent.SelectedIndexChanged += cbCorridorListContent_SelectedIndexChanged;
            cbCorridorListContent.KeyDown += cbCorridorListContent_KeyDown;
            cbCorridorListContent.MouseDown += cbCorridorListContent_MouseDown;

            // btnCorridorColumnClearAll
            btnCorridorColumnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCorridorColumnClearAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCorridorColumnClearAll.ImageList = imageList16;
            btnCorridorColumnClearAll.Location = new System.Drawing.Point(784, 414);
            btnCorridorColumnClearAll.Margin = new System.Windows.Forms.Padding(2);
            btnCorridorColumnClearAll.Name = "btnCorridorColumnClearAll";
            btnCorridorColumnClearAll.Size = new System.Drawing.Size(24, 24);
            btnCorridorColumnClearAll.TabIndex = 7;
            btnCorridorColumnClearAll.UseVisualStyleBackColor = true;
            btnCorridorColumnClearAll.Click += btnCorridorColumnClearAll_Click;

            // btnCorridorColumnCheckAll
            btnCorridorColumnCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCorridorColumnCheckAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCorridorColumnCheckAll.ImageList = imageList16;
            btnCorridorColumnCheckAll.Location = new System.Drawing.Point(784, 386);
            btnCorridorColumnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            btnCorridorColumnCheckAll.Name = "btnCorridorColumnCheckAll";
            btnCorridorColumnCheckAll.Size = new System.Drawing.Size(24, 24);
            btnCorridorColumnCheckAll.TabIndex = 6;
            btnCorridorColumnCheckAll.UseVisualStyleBackColor = true;
            btnCorridorColumnCheckAll.Click += btnCorridorColumnCheckAll_Click;

            // btnCorridorColumnMoveDown
            btnCorridorColumnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCorridorColumnMoveDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCorridorColumnMoveDown.ImageList = imageList16;
            btnCorridorColumnMoveDown.Location = new System.Drawing.Point(784, 103);
            btnCorridorColumnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            btnCorridorColumnMoveDown.Name = "btnCorridorColumnMoveDown";
            btnCorridorColumnMoveDown.Size = new System.Drawing.Size(24, 24);
            btnCorridorColumnMoveDown.TabIndex = 4;
            btnCorridorColumnMoveDown.UseVisualStyleBackColor = true;
            btnCorridorColumnMoveDown.Click += btnCorridorColumnMoveDown_Click;

            // btnCorridorColumnMoveUp
            btnCorridorColumnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCorridorColumnMoveUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCorridorColumnMoveUp.ImageList = imageList16;
            btnCorridorColumnMoveUp.Location = new System.Drawing.Point(784, 75);
            btnCorridorColumnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            btnCorridorColumnMoveUp.Name = "btnCorridorColumnMoveUp";
            btnCorridorColumnMoveUp.Size = new System.Drawing.Size(24, 24);
            btnCorridorColumnMoveUp.TabIndex = 3;
            btnCorridorColumnMoveUp.UseVisualStyleBackColor = true;
            btnCorridorColumnMoveUp.Click += btnCorridorColumnMoveUp_Click;
        }
    }
}
