namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));
            this.lbIntervalSpirals.Margin = new System.Windows.Forms.Padding(6, 1, 6, 2);
            this.lbIntervalSpirals.Name = "lbIntervalSpirals";
            this.lbIntervalSpirals.Size = new System.Drawing.Size(0, 23);
            this.nmIntervalSpirals.DecimalPlaces = 1;
            this.nmIntervalSpirals.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmIntervalSpirals.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.nmIntervalSpirals.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nmIntervalSpirals.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmIntervalSpirals.Name = "nmIntervalSpirals";
            this.nmIntervalSpirals.Size = new System.Drawing.Size(68, 22);
            this.nmIntervalSpirals.Text = "0.0";
            this.nmIntervalSpirals.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmIntervalSpirals.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmIntervalSpirals.ValueChanged += new System.EventHandler(this.nmIntervalSpirals_ValueChanged);
            this.nmIntervalSpirals.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmIntervalSpirals.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmIntervalSpirals.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            this.nmIntervalSpirals.Click += new System.EventHandler(this.nmGeneric_Click);
            // 
            // cbStationLock
            // 
            this.cbStationLock.CheckOnClick = true;
            this.cbStationLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cbStationLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cbStationLock.Margin = new System.Windows.Forms.Padding(5, 1, 2, 2);
            this.cbStationLock.Name = "cbStationLock";
            this.cbStationLock.Size = new System.Drawing.Size(23, 23);
            this.cbStationLock.Text = "toolStripButton1";
            this.cbStationLock.CheckedChanged += new System.EventHandler(this.cbStationLock_CheckedChanged);
            // 
            // toolStripSeparator110
            // 
            this.toolStripSeparator110.Name = "toolStripSeparator110";
            this.toolStripSeparator110.Size = new System.Drawing.Size(6, 26);
            // 
            // lbFilterStationsBySLG
            // 
            this.lbFilterStationsBySLG.Name = "lbFilterStationsBySLG";
            this.lbFilterStationsBySLG.Size = new System.Drawing.Size(56, 23);
            this.lbFilterStationsBySLG.Text = "FILTER BY:";
            // 
            // ddFilterStationsBySLG
            // 
            this.ddFilterStationsBySLG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddFilterStationsBySLG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddFilterStationsBySLG.Name = "ddFilterStationsBySLG";
            this.ddFilterStationsBySLG.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddFilterStationsBySLG.Size = new System.Drawing.Size(126, 23);
            this.ddFilterStationsBySLG.Text = "SAMPLE LINE GROUP";
            this.ddFilterStationsBySLG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddFilterStationsBySLG.DropDownOpening += new System.EventHandler(this.ddFilterStationsBySLG_DropDownOpening);
            this.ddFilterStationsBySLG.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddFilterStationsBySLG.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
            // 
            // tPageAlignmentDesignSubEntities
            // 
            this.tPageAlignmentDesignSubEntities.Controls.Add(this.lvAlignmentDesignSubEntities);
            this.tPageAlignmentDesignSubEntities.Controls.Add(this.ssAlignmentEntities);
            this.tPageAlignmentDesignSubEntities.Location = new System.Drawing.Point(4, 26);
            this.tPageAlignmentDesignSubEntities.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentDesignSubEntities.Name = "tPageAlignmentDesignSubEntities";
            this.tPageAlignmentDesignSubEntities.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentDesignSubEntities.Size = new System.Drawing.Size(600, 286);
            this.tPageAlignmentDesignSubEntities.TabIndex = 1;
            this.tPageAlignmentDesignSubEntities.Text = "ALIGNMENT ENTITIES (X)";
            this.tPageAlignmentDesignSubEntities.UseVisualStyleBackColor = true;
            // 
            // lvAlignmentDesignSubEntities
            // 
            this.lvAlignmentDesignSubEntities.AllowColumnReorder = true;
            this.lvAlignmentDesignSubEntities.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAlignmentDesignSubEntities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlignmentDesignSubEntities.FullRowSelect = true;
            this.lvAlignmentDesignSubEntities.Location = new System.Drawing.Point(2, 2);
            this.lvAlignmentDesignSubEntities.Margin = new System.Windows.Forms.Padding(2);
            this.lvAlignmentDesignSubEntities.Name = "lvAlignmentDesignSubEntities";
            this.lvAlignmentDesignSubEntities.Size = new System.Drawing.Size(596, 260);
            this.lvAlignmentDesignSubEntities.SmallImageList = imageList_16;
            this.lvAlignmentDesignSubEntities.TabIndex = 0;
            this.lvAlignmentDesignSubEntities.UseCompatibleStateImageBehavior = false;
            this.lvAlignmentDesignSubEntities.View = System.Windows.Forms.View.Details;
            this.lvAlignmentDesignSubEntities.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvAlignmentDesignSubEntities.SelectedIndexChanged += new System.EventHandler(this.lvAlignmentDesignEntities_SelectedIndexChanged);
            this.lvAlignmentDesignSubEntities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvAlignmentDesignSubEntities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvAlignmentDesignSubEntities.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvAlignmentDesignSubEntities.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvAlignmentDesignSubEntities.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssAlignmentEntities
            // 
            this.ssAlignmentEntities.Location = new System.Drawing.Point(2, 262);
            this.ssAlignmentEntities.Name = "ssAlignmentEntities";
            this.ssAlignmentEntities.Size = new System.Drawing.Size(596, 22);
            this.ssAlignmentEntities.TabIndex = 1;
            this.ssAlignmentEntities.Text = "statusStrip1";
            // 
            // tPageAlignmentDesignPIs
            // 
            this.tPageAlignmentDesignPIs.Controls.Add(this.lvAlignmentDesignPIs);
            this.tPageAlignmentDesignPIs.Controls.Add(this.tsAlignmentDesignPIs);
            this.tPageAlignmentDesignPIs.Controls.Add(this.ssAlignmentPis);
            this.tPageAlignmentDesignPIs.Location = new System.Drawing.Point(4, 26);
            this.tPageAlignmentDesignPIs.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentDesignPIs.Name = "tPageAlignmentDesignPIs";
            this.tPageAlignmentDesignPIs.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentDesignPIs.Size = new System.Drawing.Size(600, 286);
            this.tPageAlignmentDesignPIs.TabIndex = 5;
            this.tPageAlignmentDesignPIs.Text = "ALIGNMENT PIS (X)";
            this.tPageAlignmentDesignPIs.UseVisualStyleBackColor = true;
            // 
            // lvAlignmentDesignPIs
            // 
            this.lvAlignmentDesignPIs.AllowColumnReorder = true;
            this.lvAlignmentDesignPIs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAlignmentDesignPIs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlignmentDesignPIs.FullRowSelect = true;
            this.lvAlignmentDesignPIs.Location = new System.Drawing.Point(2, 27);
            this.lvAlignmentDesignPIs.Margin = new System.Windows.Forms.Padding(2);
            this.lvAlignmentDesignPIs.Name = "lvAlignmentDesignPIs";
            this.lvAlignmentDesignPIs.Size = new System.Drawing.Size(596, 235);
            this.lvAlignmentDesignPIs.SmallImageList = imageList_16;
            this.lvAlignmentDesignPIs.TabIndex = 0;
            this.lvAlignmentDesignPIs.UseCompatibleStateImageBehavior = false;
            this.lvAlignmentDesignPIs.View = System.Windows.Forms.View.Details;
            this.lvAlignmentDesignPIs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvAlignmentDesignPIs.SelectedIndexChanged += new System.EventHandler(this.lvAlignmentDesignPIs_SelectedIndexChanged);
            this.lvAlignmentDesignPIs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvAlignmentDesignPIs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvAlignmentDesignPIs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvAlignmentDesignPIs.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvAlignmentDesignPIs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // tsAlignmentDesignPIs
            // 
            this.tsAlignmentDesignPIs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAlignmentDesignPIs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbAlignmentPiFilter,
            this.cbAlignmentPiFilter});
            this.tsAlignmentDesignPIs.Location = new System.Drawing.Point(2, 2);
            this.tsAlignmentDesignPIs.Name = "tsAlignmentDesignPIs";
            this.tsAlignmentDesignPIs.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsAlignmentDesignPIs.Size = new System.Drawing.Size(596, 25);
            this.tsAlignmentDesignPIs.TabIndex = 3;
            this.tsAlignmentDesignPIs.Text = "toolStrip1";
            // 
            // lbAlignmentPiFilter
            // 
            this.lbAlignmentPiFilter.Name = "lbAlignmentPiFilter";
            this.lbAlignmentPiFilter.Size = new System.Drawing.Size(57, 22);
            this.lbAlignmentPiFilter.Text = "PI FILTER:";
            // 
            // cbAlignmentPiFilter
            // 
            this.cbAlignmentPiFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlignmentPiFilter.DropDownWidth = 60;
            this.cbAlignmentPiFilter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbAlignmentPiFilter.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.cbAlignmentPiFilter.Name = "cbAlignmentPiFilter";
            this.cbAlignmentPiFilter.Size = new System.Drawing.Size(250, 24);
            // 
            // ssAlignmentPis
            // 
            this.ssAlignmentPis.Location = new System.Drawing.Point(2, 262);
            this.ssAlignmentPis.Name = "ssAlignmentPis";
            this.ssAlignmentPis.Size = new System.Drawing.Size(596, 22);
            this.ssAlignmentPis.TabIndex = 1;
            this.ssAlignmentPis.Text = "statusStrip1";
            // 
            // tPageProfileDesignEntities
            // 
            this.tPageProfileDesignEntities.Controls.Add(this.lvProfileDesignEntities);
            this.tPageProfileDesignEntities.Controls.Add(this.ssProfileEntities);
            this.tPageProfileDesignEntities.Location = new System.Drawing.Point(4, 26);
            this.tPageProfileDesignEntities.Margin = new System.Windows.Forms.Padding(2);
            this.tPageProfileDesignEntities.Name = "tPageProfileDesignEntities";
            this.tPageProfileDesignEntities.Padding = new System.Windows.Forms.Padding(2);
            this.tPageProfileDesignEntities.Size = new System.Drawing.Size(600, 286);
            this.tPageProfileDesignEntities.TabIndex = 2;
            this.tPageProfileDesignEntities.Text = "PROFILE ENTITIES (X)";
            this.tPageProfileDesignEntities.UseVisualStyleBackColor = true;
            // 
            // lvProfileDesignEntities
            // 
            this.lvProfileDesignEntities.AllowColumnReorder = true;
            this.lvProfileDesignEntities.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvProfileDesignEntities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProfileDesignEntities.FullRowSelect = true;
            this.lvProfileDesignEntities.Location = new System.Drawing.Point(2, 2);
            this.lvProfileDesignEntities.Margin = new System.Windows.Forms.Padding(2);
            this.lvProfileDesignEntities.Name = "lvProfileDesignEntities";
            this.lvProfileDesignEntities.Size = new System.Drawing.Size(596, 260);
            this.lvProfileDesignEntities.SmallImageList = imageList_16;
            this.lvProfileDesignEntities.TabIndex = 0;
            this.lvProfileDesignEntities.UseCompatibleStateImageBehavior = false;
            this.lvProfileDesignEntities.View = System.Windows.Forms.View.Details;
            this.lvProfileDesignEntities.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvProfileDesignEntities.SelectedIndexChanged += new System.EventHandler(this.lvProfileDesignEntities_SelectedIndexChanged);
            this.lvProfileDesignEntities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvProfileDesignEntities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvProfileDesignEntities.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvProfileDesignEntities.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvProfileDesignEntities.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssProfileEntities
            // 
            this.ssProfileEntities.Location = new System.Drawing.Point(2, 262);
            this.ssProfileEntities.Name = "ssProfileEntities";
            this.ssProfileEntities.Size = new System.Drawing.Size(596, 22);
            this.ssProfileEntities.TabIndex = 1;
            this.ssProfileEntities.Text = "statusStrip1";
            // 
            // tPageProfileDesignPVIs
            // 
            this.tPageProfileDesignPVIs.Controls.Add(this.lvProfileDesignPVIs);
            this.tPageProfileDesignPVIs.Controls.Add(this.ssProfilePvis);
            this.tPageProfileDesignPVIs.Location = new System.Drawing.Point(4, 26);
            this.tPageProfileDesignPVIs.Margin = new System.Windows.Forms.Padding(2);
            this.tPageProfileDesignPVIs.Name = "tPageProfileDesignPVIs";
            this.tPageProfileDesignPVIs.Padding = new System.Windows.Forms.Padding(2);
            this.tPageProfileDesignPVIs.Size = new System.Drawing.Size(600, 286);
            this.tPageProfileDesignPVIs.TabIndex = 4;
            this.tPageProfileDesignPVIs.Text = "PROFILE PVIS (X)";
            this.tPageProfileDesignPVIs.UseVisualStyleBackColor = true;
            // 
            // lvProfileDesignPVIs
            // 
            this.lvProfileDesignPVIs.AllowColumnReorder = true;
            this.lvProfileDesignPVIs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvProfileDesignPVIs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProfileDesignPVIs.FullRowSelect = true;
            this.lvProfileDesignPVIs.Location = new System.Drawing.Point(2, 2);
            this.lvProfileDesignPVIs.Margin = new System.Windows.Forms.Padding(2);
            this.lvProfileDesignPVIs.Name = "lvProfileDesignPVIs";
            this.lvProfileDesignPVIs.Size = new System.Drawing.Size(596, 260);
            this.lvProfileDesignPVIs.SmallImageList = imageList_16;
            this.lvProfileDesignPVIs.TabIndex = 0;
            this.lvProfileDesignPVIs.UseCompatibleStateImageBehavior = false;
            this.lvProfileDesignPVIs.View = System.Windows.Forms.View.Details;
            this.lvProfileDesignPVIs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvProfileDesignPVIs.SelectedIndexChanged += new System.EventHandler(this.lvProfileDesignPVIs_SelectedIndexChanged);
            this.lvProfileDesignPVIs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvProfileDesignPVIs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvProfileDesignPVIs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvProfileDesignPVIs.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvProfileDesignPVIs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssProfilePvis
            // 
            this.ssProfilePvis.Location = new System.Drawing.Point(2, 262);
            this.ssProfilePvis.Name = "ssProfilePvis";
            this.ssProfilePvis.Size = new System.Drawing.Size(596, 22);
            this.ssProfilePvis.TabIndex = 1;
            this.ssProfilePvis.Text = "statusStrip1";
            // 
            // tPageSuperelevation
            // 
            this.tPageSuperelevation.Controls.Add(this.lvSuperelevation);
            this.tPageSuperelevation.Controls.Add(this.ssSuperelevationStations);
            this.tPageSuperelevation.Location = new System.Drawing.Point(4, 26);
            this.tPageSuperelevation.Margin = new System.Windows.Forms.Padding(2);
            this.tPageSuperelevation.Name = "tPageSuperelevation";
            this.tPageSuperelevation.Padding = new System.Windows.Forms.Padding(2);
            this.tPageSuperelevation.Size = new System.Drawing.Size(600, 286);
            this.tPageSuperelevation.TabIndex = 3;
            this.tPageSuperelevation.Text = "SUPERELEVATION";
            this.tPageSuperelevation.UseVisualStyleBackColor = true;
            // 
            // lvSuperelevation
            // 
            this.lvSuperelevation.AllowColumnReorder = true;
            this.lvSuperelevation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvSuperelevation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSuperelevation.FullRowSelect = true;
            this.lvSuperelevation.Location = new System.Drawing.Point(2, 2);
            this.lvSuperelevation.Margin = new System.Windows.Forms.Padding(2);
            this.lvSuperelevation.Name = "lvSuperelevation";
            this.lvSuperelevation.Size = new System.Drawing.Size(596, 260);
            this.lvSuperelevation.SmallImageList = imageList_16;
            this.lvSuperelevation.TabIndex = 0;
            this.lvSuperelevation.UseCompatibleStateImageBehavior = false;
            this.lvSuperelevation.View = System.Windows.Forms.View.Details;
            this.lvSuperelevation.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvSuperelevation.SelectedIndexChanged += new System.EventHandler(this.lvSuperelevation_SelectedIndexChanged);
            this.lvSuperelevation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvSuperelevation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvSuperelevation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvSuperelevation.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvSuperelevation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssSuperelevationStations
            // 
            this.ssSuperelevationStations.Location = new System.Drawing.Point(2, 262);
            this.ssSuperelevationStations.Name = "ssSuperelevationStations";
            this.ssSuperelevationStations.Size = new System.Drawing.Size(596, 22);
            this.ssSuperelevationStations.TabIndex = 1;
            this.ssSuperelevationStations.Text = "statusStrip1";
            // 
            // tPageCantCurves
            // 
            this.tPageCantCurves.Controls.Add(this.lvCantCurves);
            this.tPageCantCurves.Controls.Add(this.ssCantCurves);
            this.tPageCantCurves.Location = new System.Drawing.Point(4, 26);
            this.tPageCantCurves.Margin = new System.Windows.Forms.Padding(2);
            this.tPageCantCurves.Name = "tPageCantCurves";
            this.tPageCantCurves.Padding = new System.Windows.Forms.Padding(2);
            this.tPageCantCurves.Size = new System.Drawing.Size(600, 286);
            this.tPageCantCurves.TabIndex = 3;
            this.tPageCantCurves.Text = "CANT CURVES";
            this.tPageCantCurves.UseVisualStyleBackColor = true;
            // 
            // lvCantCurves
            // 
            this.lvCantCurves.AllowColumnReorder = true;
            this.lvCantCurves.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvCantCurves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCantCurves.FullRowSelect = true;
            this.lvCantCurves.Location = new System.Drawing.Point(2, 2);
            this.lvCantCurves.Margin = new System.Windows.Forms.Padding(2);
            this.lvCantCurves.Name = "lvCantCurves";
            this.lvCantCurves.Size = new System.Drawing.Size(596, 260);
            this.lvCantCurves.SmallImageList = imageList_16;
            this.lvCantCurves.TabIndex = 0;
            this.lvCantCurves.UseCompatibleStateImageBehavior = false;
            this.lvCantCurves.View = System.Windows.Forms.View.Details;
            this.lvCantCurves.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvCantCurves.SelectedIndexChanged += new System.EventHandler(this.lvCantCurves_SelectedIndexChanged);
            this.lvCantCurves.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvCantCurves.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvCantCurves.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvCantCurves.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvCantCurves.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssCantCurves
            // 
            this.ssCantCurves.Location = new System.Drawing.Point(2, 262);
            this.ssCantCurves.Name = "ssCantCurves";
            this.ssCantCurves.Size = new System.Drawing.Size(596, 22);
            this.ssCantCurves.TabIndex = 1;
            this.ssCantCurves.Text = "statusStrip1";
            // 
            // tPageAlignmentPropertySets
            // 
            this.tPageAlignmentPropertySets.Controls.Add(this.lvPropertySets);
            this.tPageAlignmentPropertySets.Controls.Add(this.tsPropertySets);
            this.tPageAlignmentPropertySets.Location = new System.Drawing.Point(4, 26);
            this.tPageAlignmentPropertySets.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentPropertySets.Name = "tPageAlignmentPropertySets";
            this.tPageAlignmentPropertySets.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentPropertySets.Size = new System.Drawing.Size(600, 286);
            this.tPageAlignmentPropertySets.TabIndex = 6;
            this.tPageAlignmentPropertySets.Text = "PROPERTY SETS";
            this.tPageAlignmentPropertySets.UseVisualStyleBackColor = true;
            // 
            // lvPropertySets
            // 
            this.lvPropertySets.AllowColumnReorder = true;
            this.lvPropertySets.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvPropertySets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPropertySets.FullRowSelect = true;
            this.lvPropertySets.Location = new System.Drawing.Point(2, 27);
            this.lvPropertySets.Margin = new System.Windows.Forms.Padding(2);
            this.lvPropertySets.Name = "lvPropertySets";
            this.lvPropertySets.Size = new System.Drawing.Size(596, 257);
            this.lvPropertySets.SmallImageList = imageList_16;
            this.lvPropertySets.TabIndex = 1;
            this.lvPropertySets.UseCompatibleStateImageBehavior = false;
            this.lvPropertySets.View = System.Windows.Forms.View.Details;
            this.lvPropertySets.SelectedIndexChanged += new System.EventHandler(this.lvPropertySets_SelectedIndexChanged);
            this.lvPropertySets.DoubleClick += new System.EventHandler(this.lvPropertySets_DoubleClick);
            this.lvPropertySets.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            // 
            // tsPropertySets
            // 
            this.tsPropertySets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPropertySets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnManagePropertySets,
            this.toolStripSeparator102,
            this.btnPropertySetAdd,
            this.btnPropertySetRemove,
            this.toolStripSeparator89,
            this.lblPropertySetFind,
            this.ddPropertySetFindBy,
            this.tbPropertySetSearch,
            this.toolStripSeparator96});
            this.tsPropertySets.Location = new System.Drawing.Point(2, 2);
            this.tsPropertySets.Name = "tsPropertySets";
            this.tsPropertySets.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsPropertySets.Size = new System.Drawing.Size(596, 25);
            this.tsPropertySets.TabIndex = 2;
            this.tsPropertySets.Text = "toolStrip1";
            // 
            // btnManagePropertySets
            // 
            this.btnManagePropertySets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnManagePropertySets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnManagePropertySets.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnManagePropertySets.Name = "btnManagePropertySets";
            this.btnManagePropertySets.Size = new System.Drawing.Size(23, 22);
            this.btnManagePropertySets.Text = "toolStripButton8";
            this.btnManagePropertySets.Click += new System.EventHandler(this.btnManagePropertySets_Click);
            // 
            // toolStripSeparator102
            // 
            this.toolStripSeparator102.Name = "toolStripSeparator102";
            this.toolStripSeparator102.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPropertySetAdd
            // 
            this.btnPropertySetAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPropertySetAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPropertySetAdd.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnPropertySetAdd.Name = "btnPropertySetAdd";
            this.btnPropertySetAdd.Size = new System.Drawing.Size(23, 22);
            this.btnPropertySetAdd.Text = "toolStripButton8";
            this.btnPropertySetAdd.Click += new System.EventHandler(this.btnPropertySetAdd_Click);
            // 
            // btnPropertySetRemove
            // 
            this.btnPropertySetRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPropertySetRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPropertySetRemove.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnPropertySetRemove.Name = "btnPropertySetRemove";
            this.btnPropertySetRemove.Size = new System.Drawing.Size(23, 22);
            this.btnPropertySetRemove.Text = "toolStripButton8";
            this.btnPropertySetRemove.Click += new System.EventHandler(this.btnPropertySetRemove_Click);
            // 
            // toolStripSeparator89
            // 
            this.toolStripSeparator89.Name = "toolStripSeparator89";
            this.toolStripSeparator89.Size = new System.Drawing.Size(6, 25);
            // 
            // lblPropertySetFind
            // 
            this.lblPropertySetFind.Name = "lblPropertySetFind";
            this.lblPropertySetFind.Size = new System.Drawing.Size(36, 22);
            this.lblPropertySetFind.Text = "FIND:";
            // 
            // ddPropertySetFindBy
            // 
            this.ddPropertySetFindBy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddPropertySetFindBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddPropertySetFindBy.Name = "ddPropertySetFindBy";
            this.ddPropertySetFindBy.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddPropertySetFindBy.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.ddPropertySetFindBy.Size = new System.Drawing.Size(69, 22);
            this.ddPropertySetFindBy.Text = "FIND BY";
            this.ddPropertySetFindBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPropertySetSearch
            // 
            this.tbPropertySetSearch.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tbPropertySetSearch.Name = "tbPropertySetSearch";
            this.tbPropertySetSearch.Size = new System.Drawing.Size(200, 23);
            this.tbPropertySetSearch.TextChanged += new System.EventHandler(this.tbPropertySetSearch_TextChanged);
            // 
            // toolStripSeparator96
            // 
            this.toolStripSeparator96.Name = "toolStripSeparator96";
            this.toolStripSeparator96.Size = new System.Drawing.Size(6, 25);
            // 
            // tsAlignments
            // 
            this.tsAlignments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsAlignments.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAlignments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddCreateAlignment,
            this.ddCreateProfile,
            this.toolStripSeparator44,
            this.btnShowFgProfiles,
            this.btnShowEgProfiles,
            this.btnShowCurbReturnProfiles,
            this.btnShowFileProfiles,
            this.btnShowOffsetProfiles,
            this.btnShowCorridorProfiles,
            this.btnShowSuperimposedProfiles,
            this.toolStripSeparator43,
            this.ddAlignmentsTabLayout,
            this.sepAlignmentPanes,
            this.btnSearchAlignments,
            this.lbAlignmentCompareTo,
            this.ddAlignmentCompareTo});
            this.tsAlignments.Location = new System.Drawing.Point(2, 2);
            this.tsAlignments.Name = "tsAlignments";
            this.tsAlignments.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsAlignments.Size = new System.Drawing.Size(910, 25);
            this.tsAlignments.TabIndex = 0;
            this.tsAlignments.Text = "toolStrip1";
            // 
            // ddCreateAlignment
            // 
            this.ddCreateAlignment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddCreateAlignment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAlignCreateTools,
            this.mnAlignBestFit,
            this.toolStripSeparator56,
            this.mnAlignFromObjects,
            this.mnAlignFromCorridor,
            this.mnAlignFromNetwork,
            this.mnAlignFromPressureNetwork,
            this.mnAlignFromExisting,
            this.toolStripSeparator57,
            this.mnAlignOffset,
            this.mnAlignWidening});
            this.ddCreateAlignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddCreateAlignment.Name = "ddCreateAlignment";
            this.ddCreateAlignment.Size = new System.Drawing.Size(13, 22);
            this.ddCreateAlignment.Text = "toolStripDropDownButton1";
            // 
            // mnAlignCreateTools
            // 
            this.mnAlignCreateTools.Name = "mnAlignCreateTools";
            this.mnAlignCreateTools.Size = new System.Drawing.Size(224, 22);
            this.mnAlignCreateTools.Text = "ALIGNMENT CREATION TOOLS";
            this.mnAlignCreateTools.Click += new System.EventHandler(this.mnAlignCreateTools_Click);
            // 
            // mnAlignBestFit
            // 
            this.mnAlignBestFit.Name = "mnAlignBestFit";
            this.mnAlignBestFit.Size = new System.Drawing.Size(224, 22);
            this.mnAlignBestFit.Click += new System.EventHandler(this.mnAlignBestFit_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            this.toolStripSeparator56.Size = new System.Drawing.Size(221, 6);
            // 
            // mnAlignFromObjects
            // 
            this.mnAlignFromObjects.Name = "mnAlignFromObjects";
            this.mnAlignFromObjects.Size = new System.Drawing.Size(224, 22);
            this.mnAlignFromObjects.Click += new System.EventHandler(this.mnAlignFromObjects_Click);
            // 
            // mnAlignFromCorridor
            // 
            this.mnAlignFromCorridor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAlignFromCorridor.Name = "mnAlignFromCorridor";
            this.mnAlignFromCorridor.Size = new System.Drawing.Size(224, 22);
            this.mnAlignFromCorridor.Click += new System.EventHandler(this.mnAlignFromCorridor_Click);
            // 
            // mnAlignFromNetwork
            // 
            this.mnAlignFromNetwork.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAlignFromNetwork.Name = "mnAlignFromNetwork";
            this.mnAlignFromNetwork.Size = new System.Drawing.Size(224, 22);
            this.mnAlignFromNetwork.Click += new System.EventHandler(this.mnAlignFromNetwork_Click);
            // 
            // mnAlignFromPressureNetwork
            // 
            this.mnAlignFromPressureNetwork.Name = "mnAlignFromPressureNetwork";
            this.mnAlignFromPressureNetwork.Size = new System.Drawing.Size(224, 22);
            this.mnAlignFromPressureNetwork.Click += new System.EventHandler(this.mnAlignFromPressureNetwork_Click);
            // 
            // mnAlignFromExisting
            // 
            this.mnAlignFromExisting.Name = "mnAlignFromExisting";
            this.mnAlignFromExisting.Size = new System.Drawing.Size(224, 22);
            this.mnAlignFromExisting.Click += new System.EventHandler(this.mnAlignFromExisting_Click);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            this.toolStripSeparator57.Size = new System.Drawing.Size(221, 6);
            // 
            // mnAlignOffset
            // 
            this.mnAlignOffset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAlignOffset.Name = "mnAlignOffset";
            this.mnAlignOffset.Size = new System.Drawing.Size(224, 22);
            this.mnAlignOffset.Click += new System.EventHandler(this.mnAlignOffset_Click);
            // 
            // mnAlignWidening
            // 
            this.mnAlignWidening.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAlignWidening.Name = "mnAlignWidening";
            this.mnAlignWidening.Size = new System.Drawing.Size(224, 22);
            this.mnAlignWidening.Click += new System.EventHandler(this.mnAlignWidening_Click);
            // 
            // ddCreateProfile
            // 
            this.ddCreateProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddCreateProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCreateSurfaceProfile,
            this.toolStripSeparator68,
            this.mnCreateProfileFromFile,
            this.toolStripSeparator69,
            this.mnCreateProfileFromCorridor});
            this.ddCreateProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddCreateProfile.Name = "ddCreateProfile";
            this.ddCreateProfile.Size = new System.Drawing.Size(13, 22);
            this.ddCreateProfile.Text = "toolStripDropDownButton2";
            // 
            // mnCreateSurfaceProfile
            // 
            this.mnCreateSurfaceProfile.Name = "mnCreateSurfaceProfile";
            this.mnCreateSurfaceProfile.Size = new System.Drawing.Size(67, 22);
            this.mnCreateSurfaceProfile.Click += new System.EventHandler(this.mnCreateProfileFromSurface_Click);
            // 
            // toolStripSeparator68
            // 
            this.toolStripSeparator68.Name = "toolStripSeparator68";
            this.toolStripSeparator68.Size = new System.Drawing.Size(64, 6);
            // 
            // mnCreateProfileFromFile
            // 
            this.mnCreateProfileFromFile.Name = "mnCreateProfileFromFile";
            this.mnCreateProfileFromFile.Size = new System.Drawing.Size(67, 22);
            this.mnCreateProfileFromFile.Click += new System.EventHandler(this.mnCreateProfileFromFile_Click);
            // 
            // toolStripSeparator69
            // 
            this.toolStripSeparator69.Name = "toolStripSeparator69";
            this.toolStripSeparator69.Size = new System.Drawing.Size(64, 6);
            // 
            // mnCreateProfileFromCorridor
            // 
            this.mnCreateProfileFromCorridor.Name = "mnCreateProfileFromCorridor";
            this.mnCreateProfileFromCorridor.Size = new System.Drawing.Size(67, 22);
            this.mnCreateProfileFromCorridor.Click += new System.EventHandler(this.mnCreateProfileFromCorridor_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            this.toolStripSeparator44.Size = new System.Drawing.Size(6, 25);
            // 
            // btnShowFgProfiles
            // 
            this.btnShowFgProfiles.CheckOnClick = true;
            this.btnShowFgProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowFgProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowFgProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowFgProfiles.Name = "btnShowFgProfiles";
            this.btnShowFgProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowFgProfiles.Text = "toolStripButton1";
            this.btnShowFgProfiles.CheckedChanged += new System.EventHandler(this.btnShowFgProfiles_CheckedChanged);
            // 
            // btnShowEgProfiles
            // 
            this.btnShowEgProfiles.CheckOnClick = true;
            this.btnShowEgProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowEgProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowEgProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowEgProfiles.Name = "btnShowEgProfiles";
            this.btnShowEgProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowEgProfiles.Text = "toolStripButton7";
            this.btnShowEgProfiles.CheckedChanged += new System.EventHandler(this.btnShowEgProfiles_CheckedChanged);
            // 
            // btnShowCurbReturnProfiles
            // 
            this.btnShowCurbReturnProfiles.CheckOnClick = true;
            this.btnShowCurbReturnProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowCurbReturnProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowCurbReturnProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowCurbReturnProfiles.Name = "btnShowCurbReturnProfiles";
            this.btnShowCurbReturnProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowCurbReturnProfiles.Text = "toolStripButton2";
            this.btnShowCurbReturnProfiles.CheckedChanged += new System.EventHandler(this.btnShowCurbReturnProfiles_CheckedChanged);
            // 
            // btnShowFileProfiles
            // 
            this.btnShowFileProfiles.CheckOnClick = true;
            this.btnShowFileProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowFileProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowFileProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowFileProfiles.Name = "btnShowFileProfiles";
            this.btnShowFileProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowFileProfiles.Text = "toolStripButton3";
            this.btnShowFileProfiles.CheckedChanged += new System.EventHandler(this.btnShowFileProfiles_CheckedChanged);
            // 
            // btnShowOffsetProfiles
            // 
            this.btnShowOffsetProfiles.CheckOnClick = true;
            this.btnShowOffsetProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowOffsetProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowOffsetProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowOffsetProfiles.Name = "btnShowOffsetProfiles";
            this.btnShowOffsetProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowOffsetProfiles.Text = "toolStripButton4";
            this.btnShowOffsetProfiles.CheckedChanged += new System.EventHandler(this.btnShowOffsetProfiles_CheckedChanged);
            // 
            // btnShowCorridorProfiles
            // 
            this.btnShowCorridorProfiles.CheckOnClick = true;
            this.btnShowCorridorProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowCorridorProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowCorridorProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowCorridorProfiles.Name = "btnShowCorridorProfiles";
            this.btnShowCorridorProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowCorridorProfiles.Text = "toolStripButton8";
            this.btnShowCorridorProfiles.CheckedChanged += new System.EventHandler(this.btnShowCorridorProfiles_CheckedChanged);
            // 
            // btnShowSuperimposedProfiles
            // 
            this.btnShowSuperimposedProfiles.CheckOnClick = true;
            this.btnShowSuperimposedProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowSuperimposedProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowSuperimposedProfiles.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.btnShowSuperimposedProfiles.Name = "btnShowSuperimposedProfiles";
            this.btnShowSuperimposedProfiles.Size = new System.Drawing.Size(23, 21);
            this.btnShowSuperimposedProfiles.Text = "toolStripButton1";
            this.btnShowSuperimposedProfiles.CheckedChanged += new System.EventHandler(this.btnShowSuperimposedProfiles_CheckedChanged);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(6, 25);
            // 
            // ddAlignmentsTabLayout
            // 
            this.ddAlignmentsTabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ddAlignmentsTabLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddAlignmentsTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddAlignmentsTabLayout.Name = "ddAlignmentsTabLayout";
            this.ddAlignmentsTabLayout.Size = new System.Drawing.Size(13, 22);
            this.ddAlignmentsTabLayout.Text = "toolStripDropDownButton1";
            this.ddAlignmentsTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddAlignmentsTabLayout.DropDownOpened += new System.EventHandler(this.ddAlignmentsTabLayout_DropDownOpened);
            this.ddAlignmentsTabLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddAlignmentsTabLayout_DropDownItemClicked);
            // 
            // sepAlignmentPanes
            // 
            this.sepAlignmentPanes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.sepAlignmentPanes.Name = "sepAlignmentPanes";
            this.sepAlignmentPanes.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSearchAlignments
            // 
            this.btnSearchAlignments.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSearchAlignments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearchAlignments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchAlignments.Name = "btnSearchAlignments";
            this.btnSearchAlignments.Size = new System.Drawing.Size(23, 22);
            this.btnSearchAlignments.Text = "toolStripButton2";
            this.btnSearchAlignments.Click += new System.EventHandler(this.btnSearchGeneric_Click);
            // 
            // lbAlignmentCompareTo
            // 
            this.lbAlignmentCompareTo.Name = "lbAlignmentCompareTo";
            this.lbAlignmentCompareTo.Size = new System.Drawing.Size(77, 22);
            this.lbAlignmentCompareTo.Text = "COMPARE TO:";
            // 
            // ddAlignmentCompareTo
            // 
            this.ddAlignmentCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddAlignmentCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddAlignmentCompareTo.Name = "ddAlignmentCompareTo";
            this.ddAlignmentCompareTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddAlignmentCompareTo.Size = new System.Drawing.Size(128, 22);
            this.ddAlignmentCompareTo.Text = "REFERENCE SURFACE";
            this.ddAlignmentCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddAlignmentCompareTo.DropDownOpening += new System.EventHandler(this.ddAlignmentCompareTo_DropDownOpening);
            this.ddAlignmentCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddAlignmentCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
            // 
            // tPageAssemblies
            // 
            this.tPageAssemblies.Controls.Add(this.splAssemblies1);
            this.tPageAssemblies.Controls.Add(this.tsAssemblies);
            this.tPageAssemblies.Location = new System.Drawing.Point(4, 25);
            this.tPageAssemblies.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAssemblies.Name = "tPageAssemblies";
            this.tPageAssemblies.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAssemblies.Size = new System.Drawing.Size(914, 519);
            this.tPageAssemblies.TabIndex = 10;
            this.tPageAssemblies.Text = "ASSEMBLIES";
            this.tPageAssemblies.UseVisualStyleBackColor = true;
            // 
            // splAssemblies1
            // 
            this.splAssemblies1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splAssemblies1.Location = new System.Drawing.Point(2, 27);
            this.splAssemblies1.Margin = new System.Windows.Forms.Padding(2);
            this.splAssemblies1.Name = "splAssemblies1";
            this.splAssemblies1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splAssemblies1.Panel1.Controls.Add(this.pnAssemblies);
            this.splAssemblies1.Panel2.Controls.Add(this.splAssemblies2);
            this.splAssemblies1.Size = new System.Drawing.Size(910, 490);
            this.splAssemblies1.SplitterDistance = 171;
            this.splAssemblies1.SplitterWidth = 3;
            this.splAssemblies1.TabIndex = 0;
            // 
            // pnAssemblies
            // 
            this.pnAssemblies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnAssemblies.Controls.Add(this.pBoxAssemblyView);
            this.pnAssemblies.Controls.Add(this.ssAssemblyView);
            this.pnAssemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAssemblies.Location = new System.Drawing.Point(0, 0);
            this.pnAssemblies.Name = "pnAssemblies";
            this.pnAssemblies.Size = new System.Drawing.Size(910, 171);
            this.pnAssemblies.TabIndex = 0;
            // 
            // pBoxAssemblyView
            // 
            this.pBoxAssemblyView.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBoxAssemblyView.ContextMenuStrip = this.menu_pBoxAssemblyView;
            this.pBoxAssemblyView.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pBoxAssemblyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBoxAssemblyView.Location = new System.Drawing.Point(0, 0);
            this.pBoxAssemblyView.Margin = new System.Windows.Forms.Padding(2);
            this.pBoxAssemblyView.Name = "pBoxAssemblyView";
            this.pBoxAssemblyView.Size = new System.Drawing.Size(908, 145);
            this.pBoxAssemblyView.TabIndex = 3;
            this.pBoxAssemblyView.TabStop = false;
            this.pBoxAssemblyView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxAssemblyView_MouseDown);
            this.pBoxAssemblyView.MouseEnter += new System.EventHandler(this.pBoxAssemblyView_MouseEnter);
            this.pBoxAssemblyView.MouseLeave += new System.EventHandler(this.pBoxAssemblyView_MouseLeave);
            this.pBoxAssemblyView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBoxAssemblyView_MouseMove);
            this.pBoxAssemblyView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBoxAssemblyView_MouseUp);
            // 
            // ssAssemblyView
            // 
            this.ssAssemblyView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ssAssemblyView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddAvScaleFactor,
            this.toolStripSeparator28,
            this.ddbtnAvZoomMode,
            this.toolStripSeparator29,
            this.btnAvShowGrid,
            this.btnAvShowAxis,
            this.btnAvShowText,
            this.btnAvShowIcon,
            this.btnAvShowPoints,
            this.btnAvShowShading,
            this.toolStripSeparator30,
            this.lblAssemblyTestCoordsGreen,
            this.lblAssemblyTestCoordsChery,
            this.lblAvCursorCoords});
            this.ssAssemblyView.Location = new System.Drawing.Point(0, 145);
            this.ssAssemblyView.Name = "ssAssemblyView";
            this.ssAssemblyView.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this.ssAssemblyView.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ssAssemblyView.ShowItemToolTips = true;
            this.ssAssemblyView.Size = new System.Drawing.Size(908, 24);
            this.ssAssemblyView.SizingGrip = false;
            this.ssAssemblyView.TabIndex = 0;
            this.ssAssemblyView.Text = "statusStrip2";
            // 
            // ddAvScaleFactor
            // 
            this.ddAvScaleFactor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddAvScaleFactor.Image = ((System.Drawing.Image)(resources.GetObject("ddAvScaleFactor.Image")));
            this.ddAvScaleFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddAvScaleFactor.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.ddAvScaleFactor.Name = "ddAvScaleFactor";
            this.ddAvScaleFactor.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
        }
    }
}
