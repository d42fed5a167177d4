/*
 * Lays out the point group, surface, feature line, parcel and catchment column-chooser tabs and
 * wires their events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {
        private void InitializeComponentPart3()
        {
            lvCorridorColumnOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            lvCorridorColumnOrder.BorderStyle = BorderStyle.FixedSingle;
            lvCorridorColumnOrder.CheckBoxes = true;
            lvCorridorColumnOrder.Columns.AddRange(new ColumnHeader[] {this.columnHeader39, this.columnHeader29, this.columnHeader45});
            lvCorridorColumnOrder.FullRowSelect = true;
            lvCorridorColumnOrder.GridLines = true;
            lvCorridorColumnOrder.LabelEdit = true;
            lvCorridorColumnOrder.Location = new Point(6, 47);
            lvCorridorColumnOrder.Margin = new Padding(2);
            lvCorridorColumnOrder.Name = "lvCorridorColumnOrder";
            lvCorridorColumnOrder.Size = new Size(774, 391);
            lvCorridorColumnOrder.TabIndex = 1;
            lvCorridorColumnOrder.UseCompatibleStateImageBehavior = false;
            lvCorridorColumnOrder.View = View.Details;
            lvCorridorColumnOrder.MouseClick += new MouseEventHandler(this.lvCorridorColumnOrder_MouseClick);
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "COLUMN LABEL";
            this.columnHeader39.Width = 145;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "LABEL ALIGNMENT";
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "DESCRIPTION";
            this.columnHeader45.Width = 150;
            // 
            // tPagePointGroups
            // 
            this.tPagePointGroups.Controls.Add(this.gbPointGroups);
            this.tPagePointGroups.ImageIndex = 3;
            this.tPagePointGroups.Location = new Point(4, 25);
            this.tPagePointGroups.Margin = new Padding(2);
            this.tPagePointGroups.Name = "tPagePointGroups";
            this.tPagePointGroups.Padding = new Padding(2);
            this.tPagePointGroups.Size = new Size(817, 447);
            this.tPagePointGroups.TabIndex = 5;
            this.tPagePointGroups.Text = "POINT GROUPS";
            this.tPagePointGroups.UseVisualStyleBackColor = true;
            // 
            // gbPointGroups
            // 
            this.gbPointGroups.Controls.Add(this.btnPointGroupColumnMoveBottom);
            this.gbPointGroups.Controls.Add(this.btnPointGroupColumnMoveTop);
            this.gbPointGroups.Controls.Add(this.cbPointGroupListContent);
            this.gbPointGroups.Controls.Add(this.btnPointGroupColumnClearAll);
            this.gbPointGroups.Controls.Add(this.btnPointGroupColumnCheckAll);
            this.gbPointGroups.Controls.Add(this.btnPointGroupColumnMoveUp);
            this.gbPointGroups.Controls.Add(this.btnPointGroupColumnMoveDown);
            this.gbPointGroups.Controls.Add(this.lvPointGroupColumnOrder);
            this.gbPointGroups.Dock = DockStyle.Fill;
            this.gbPointGroups.Location = new Point(2, 2);
            this.gbPointGroups.Margin = new Padding(2);
            this.gbPointGroups.Name = "gbPointGroups";
            this.gbPointGroups.Size = new Size(813, 443);
            this.gbPointGroups.TabIndex = 0;
            this.gbPointGroups.TabStop = false;
            this.gbPointGroups.Text = "POINT GROUP COLUMN CHOOSER";
            // 
            // btnPointGroupColumnMoveBottom
            // 
            this.btnPointGroupColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPointGroupColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPointGroupColumnMoveBottom.ImageList = this.imageList16;
            this.btnPointGroupColumnMoveBottom.Location = new Point(784, 131);
            this.btnPointGroupColumnMoveBottom.Margin = new Padding(2);
            this.btnPointGroupColumnMoveBottom.Name = "btnPointGroupColumnMoveBottom";
            this.btnPointGroupColumnMoveBottom.Size = new Size(24, 24);
            this.btnPointGroupColumnMoveBottom.TabIndex = 5;
            this.btnPointGroupColumnMoveBottom.UseVisualStyleBackColor = true;
            this.btnPointGroupColumnMoveBottom.Click += new EventHandler(this.btnPointGroupColumnMoveBottom_Click);
            // 
            // btnPointGroupColumnMoveTop
            // 
            this.btnPointGroupColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPointGroupColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPointGroupColumnMoveTop.ImageList = this.imageList16;
            this.btnPointGroupColumnMoveTop.Location = new Point(784, 47);
            this.btnPointGroupColumnMoveTop.Margin = new Padding(2);
            this.btnPointGroupColumnMoveTop.Name = "btnPointGroupColumnMoveTop";
            this.btnPointGroupColumnMoveTop.Size = new Size(24, 24);
            this.btnPointGroupColumnMoveTop.TabIndex = 2;
            this.btnPointGroupColumnMoveTop.UseVisualStyleBackColor = true;
            this.btnPointGroupColumnMoveTop.Click += new EventHandler(this.btnPointGroupColumnMoveTop_Click);
            // 
            // cbPointGroupListContent
            // 
            this.cbPointGroupListContent.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.cbPointGroupListContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPointGroupListContent.FormattingEnabled = true;
            this.cbPointGroupListContent.Location = new Point(6, 21);
            this.cbPointGroupListContent.Name = "cbPointGroupListContent";
            this.cbPointGroupListContent.Size = new Size(774, 21);
            this.cbPointGroupListContent.TabIndex = 0;
            this.cbPointGroupListContent.SelectedIndexChanged += new EventHandler(this.cbPointGroupListContent_SelectedIndexChanged);
            this.cbPointGroupListContent.MouseDown += new MouseEventHandler(this.cbPointGroupListContent_MouseDown);
            this.cbPointGroupListContent.KeyDown += new KeyEventHandler(this.cbPointGroupListContent_KeyDown);
            // 
            // btnPointGroupColumnClearAll
            // 
            this.btnPointGroupColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPointGroupColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPointGroupColumnClearAll.ImageList = this.imageList16;
            this.btnPointGroupColumnClearAll.Location = new Point(784, 414);
            this.btnPointGroupColumnClearAll.Margin = new Padding(2);
            this.btnPointGroupColumnClearAll.Name = "btnPointGroupColumnClearAll";
            this.btnPointGroupColumnClearAll.Size = new Size(24, 24);
            this.btnPointGroupColumnClearAll.TabIndex = 7;
            this.btnPointGroupColumnClearAll.UseVisualStyleBackColor = true;
            this.btnPointGroupColumnClearAll.Click += new EventHandler(this.btnPointGroupColumnClearAll_Click);
            // 
            // btnPointGroupColumnCheckAll
            // 
            this.btnPointGroupColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPointGroupColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPointGroupColumnCheckAll.ImageList = this.imageList16;
            this.btnPointGroupColumnCheckAll.Location = new Point(784, 386);
            this.btnPointGroupColumnCheckAll.Margin = new Padding(2);
            this.btnPointGroupColumnCheckAll.Name = "btnPointGroupColumnCheckAll";
            this.btnPointGroupColumnCheckAll.Size = new Size(24, 24);
            this.btnPointGroupColumnCheckAll.TabIndex = 6;
            this.btnPointGroupColumnCheckAll.UseVisualStyleBackColor = true;
            this.btnPointGroupColumnCheckAll.Click += new EventHandler(this.btnPointGroupColumnCheckAll_Click);
            // 
            // btnPointGroupColumnMoveUp
            // 
            this.btnPointGroupColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPointGroupColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPointGroupColumnMoveUp.ImageList = this.imageList16;
            this.btnPointGroupColumnMoveUp.Location = new Point(784, 75);
            this.btnPointGroupColumnMoveUp.Margin = new Padding(2);
            this.btnPointGroupColumnMoveUp.Name = "btnPointGroupColumnMoveUp";
            this.btnPointGroupColumnMoveUp.Size = new Size(24, 24);
            this.btnPointGroupColumnMoveUp.TabIndex = 3;
            this.btnPointGroupColumnMoveUp.UseVisualStyleBackColor = true;
            this.btnPointGroupColumnMoveUp.Click += new EventHandler(this.btnPointGroupColumnMoveUp_Click);
            // 
            // btnPointGroupColumnMoveDown
            // 
            this.btnPointGroupColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPointGroupColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPointGroupColumnMoveDown.ImageList = this.imageList16;
            this.btnPointGroupColumnMoveDown.Location = new Point(784, 103);
            this.btnPointGroupColumnMoveDown.Margin = new Padding(2);
            this.btnPointGroupColumnMoveDown.Name = "btnPointGroupColumnMoveDown";
            this.btnPointGroupColumnMoveDown.Size = new Size(24, 24);
            this.btnPointGroupColumnMoveDown.TabIndex = 4;
            this.btnPointGroupColumnMoveDown.UseVisualStyleBackColor = true;
            this.btnPointGroupColumnMoveDown.Click += new EventHandler(this.btnPointGroupColumnMoveDown_Click);
            // 
            // lvPointGroupColumnOrder
            // 
            this.lvPointGroupColumnOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.lvPointGroupColumnOrder.BorderStyle = BorderStyle.FixedSingle;
            this.lvPointGroupColumnOrder.CheckBoxes = true;
            this.lvPointGroupColumnOrder.Columns.AddRange(new ColumnHeader[] {this.columnHeader11, this.columnHeader33, this.columnHeader49});
            this.lvPointGroupColumnOrder.FullRowSelect = true;
            this.lvPointGroupColumnOrder.GridLines = true;
            this.lvPointGroupColumnOrder.LabelEdit = true;
            this.lvPointGroupColumnOrder.Location = new Point(6, 47);
            this.lvPointGroupColumnOrder.Margin = new Padding(2);
            this.lvPointGroupColumnOrder.Name = "lvPointGroupColumnOrder";
            this.lvPointGroupColumnOrder.Size = new Size(774, 391);
            this.lvPointGroupColumnOrder.TabIndex = 1;
            this.lvPointGroupColumnOrder.UseCompatibleStateImageBehavior = false;
            this.lvPointGroupColumnOrder.View = View.Details;
            this.lvPointGroupColumnOrder.MouseClick += new MouseEventHandler(this.lvPointGroupColumnOrder_MouseClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "COLUMN LABEL";
            this.columnHeader11.Width = 145;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "LABEL ALIGNMENT";
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "DESCRIPTION";
            this.columnHeader49.Width = 150;
            // 
            // tPageSurfaces
            // 
            this.tPageSurfaces.Controls.Add(this.gbSurfaces);
            this.tPageSurfaces.ImageIndex = 4;
            this.tPageSurfaces.Location = new Point(4, 25);
            this.tPageSurfaces.Margin = new Padding(2);
            this.tPageSurfaces.Name = "tPageSurfaces";
            this.tPageSurfaces.Padding = new Padding(2);
            this.tPageSurfaces.Size = new Size(817, 447);
            this.tPageSurfaces.TabIndex = 6;
            this.tPageSurfaces.Text = "SURFACES";
            this.tPageSurfaces.UseVisualStyleBackColor = true;
            // 
            // gbSurfaces
            // 
            this.gbSurfaces.Controls.Add(this.btnSurfaceColumnMoveBottom);
            this.gbSurfaces.Controls.Add(this.btnSurfaceColumnMoveTop);
            this.gbSurfaces.Controls.Add(this.cbSurfaceListContent);
            this.gbSurfaces.Controls.Add(this.btnSurfaceColumnClearAll);
            this.gbSurfaces.Controls.Add(this.btnSurfaceColumnCheckAll);
            this.gbSurfaces.Controls.Add(this.btnSurfaceColumnMoveDown);
            this.gbSurfaces.Controls.Add(this.lvSurfaceColumnOrder);
            this.gbSurfaces.Controls.Add(this.btnSurfaceColumnMoveUp);
            this.gbSurfaces.Dock = DockStyle.Fill;
            this.gbSurfaces.Location = new Point(2, 2);
            this.gbSurfaces.Margin = new Padding(2);
            this.gbSurfaces.Name = "gbSurfaces";
            this.gbSurfaces.Size = new Size(813, 443);
            this.gbSurfaces.TabIndex = 0;
            this.gbSurfaces.TabStop = false;
            this.gbSurfaces.Text = "SURFACE COLUMN CHOOSER";
            // 
            // btnSurfaceColumnMoveBottom
            // 
            this.btnSurfaceColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSurfaceColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSurfaceColumnMoveBottom.ImageList = this.imageList16;
            this.btnSurfaceColumnMoveBottom.Location = new Point(784, 131);
            this.btnSurfaceColumnMoveBottom.Margin = new Padding(2);
            this.btnSurfaceColumnMoveBottom.Name = "btnSurfaceColumnMoveBottom";
            this.btnSurfaceColumnMoveBottom.Size = new Size(24, 24);
            this.btnSurfaceColumnMoveBottom.TabIndex = 5;
            this.btnSurfaceColumnMoveBottom.UseVisualStyleBackColor = true;
            this.btnSurfaceColumnMoveBottom.Click += new EventHandler(this.btnSurfaceColumnMoveBottom_Click);
            // 
            // btnSurfaceColumnMoveTop
            // 
            this.btnSurfaceColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSurfaceColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSurfaceColumnMoveTop.ImageList = this.imageList16;
            this.btnSurfaceColumnMoveTop.Location = new Point(784, 47);
            this.btnSurfaceColumnMoveTop.Margin = new Padding(2);
            this.btnSurfaceColumnMoveTop.Name = "btnSurfaceColumnMoveTop";
            this.btnSurfaceColumnMoveTop.Size = new Size(24, 24);
            this.btnSurfaceColumnMoveTop.TabIndex = 2;
            this.btnSurfaceColumnMoveTop.UseVisualStyleBackColor = true;
            this.btnSurfaceColumnMoveTop.Click += new EventHandler(this.btnSurfaceColumnMoveTop_Click);
            // 
            // cbSurfaceListContent
            // 
            this.cbSurfaceListContent.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.cbSurfaceListContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSurfaceListContent.FormattingEnabled = true;
            this.cbSurfaceListContent.Location = new Point(6, 21);
            this.cbSurfaceListContent.Name = "cbSurfaceListContent";
            this.cbSurfaceListContent.Size = new Size(774, 21);
            this.cbSurfaceListContent.TabIndex = 0;
            this.cbSurfaceListContent.SelectedIndexChanged += new EventHandler(this.cbSurfaceListContent_SelectedIndexChanged);
            this.cbSurfaceListContent.MouseDown += new MouseEventHandler(this.cbSurfaceListContent_MouseDown);
            this.cbSurfaceListContent.KeyDown += new KeyEventHandler(this.cbSurfaceListContent_KeyDown);
            // 
            // btnSurfaceColumnClearAll
            // 
            this.btnSurfaceColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSurfaceColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSurfaceColumnClearAll.ImageList = this.imageList16;
            this.btnSurfaceColumnClearAll.Location = new Point(784, 414);
            this.btnSurfaceColumnClearAll.Margin = new Padding(2);
            this.btnSurfaceColumnClearAll.Name = "btnSurfaceColumnClearAll";
            this.btnSurfaceColumnClearAll.Size = new Size(24, 24);
            this.btnSurfaceColumnClearAll.TabIndex = 7;
            this.btnSurfaceColumnClearAll.UseVisualStyleBackColor = true;
            this.btnSurfaceColumnClearAll.Click += new EventHandler(this.btnSurfaceColumnClearAll_Click);
            // 
            // btnSurfaceColumnCheckAll
            // 
            this.btnSurfaceColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSurfaceColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSurfaceColumnCheckAll.ImageList = this.imageList16;
            this.btnSurfaceColumnCheckAll.Location = new Point(784, 386);
            this.btnSurfaceColumnCheckAll.Margin = new Padding(2);
            this.btnSurfaceColumnCheckAll.Name = "btnSurfaceColumnCheckAll";
            this.btnSurfaceColumnCheckAll.Size = new Size(24, 24);
            this.btnSurfaceColumnCheckAll.TabIndex = 6;
            this.btnSurfaceColumnCheckAll.UseVisualStyleBackColor = true;
            this.btnSurfaceColumnCheckAll.Click += new EventHandler(this.btnSurfaceColumnCheckAll_Click);
            // 
            // btnSurfaceColumnMoveDown
            // 
            this.btnSurfaceColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSurfaceColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSurfaceColumnMoveDown.ImageList = this.imageList16;
            this.btnSurfaceColumnMoveDown.Location = new Point(784, 103);
            this.btnSurfaceColumnMoveDown.Margin = new Padding(2);
            this.btnSurfaceColumnMoveDown.Name = "btnSurfaceColumnMoveDown";
            this.btnSurfaceColumnMoveDown.Size = new Size(24, 24);
            this.btnSurfaceColumnMoveDown.TabIndex = 4;
            this.btnSurfaceColumnMoveDown.UseVisualStyleBackColor = true;
            this.btnSurfaceColumnMoveDown.Click += new EventHandler(this.btnSurfaceColumnMoveDown_Click);
            // 
            // lvSurfaceColumnOrder
            // 
            this.lvSurfaceColumnOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.lvSurfaceColumnOrder.BorderStyle = BorderStyle.FixedSingle;
            this.lvSurfaceColumnOrder.CheckBoxes = true;
            this.lvSurfaceColumnOrder.Columns.AddRange(new ColumnHeader[] {this.columnHeader7, this.columnHeader35, this.columnHeader51});
            this.lvSurfaceColumnOrder.FullRowSelect = true;
            this.lvSurfaceColumnOrder.GridLines = true;
            this.lvSurfaceColumnOrder.LabelEdit = true;
            this.lvSurfaceColumnOrder.Location = new Point(6, 47);
            this.lvSurfaceColumnOrder.Margin = new Padding(2);
            this.lvSurfaceColumnOrder.Name = "lvSurfaceColumnOrder";
            this.lvSurfaceColumnOrder.Size = new Size(774, 391);
            this.lvSurfaceColumnOrder.TabIndex = 1;
            this.lvSurfaceColumnOrder.UseCompatibleStateImageBehavior = false;
            this.lvSurfaceColumnOrder.View = View.Details;
            this.lvSurfaceColumnOrder.MouseClick += new MouseEventHandler(this.lvSurfaceColumnOrder_MouseClick);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "COLUMN LABEL";
            this.columnHeader7.Width = 145;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "LABEL ALIGNMENT";
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "DESCRIPTION";
            this.columnHeader51.Width = 150;
            // 
            // btnSurfaceColumnMoveUp
            // 
            this.btnSurfaceColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSurfaceColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSurfaceColumnMoveUp.ImageList = this.imageList16;
            this.btnSurfaceColumnMoveUp.Location = new Point(784, 75);
            this.btnSurfaceColumnMoveUp.Margin = new Padding(2);
            this.btnSurfaceColumnMoveUp.Name = "btnSurfaceColumnMoveUp";
            this.btnSurfaceColumnMoveUp.Size = new Size(24, 24);
            this.btnSurfaceColumnMoveUp.TabIndex = 3;
            this.btnSurfaceColumnMoveUp.UseVisualStyleBackColor = true;
            this.btnSurfaceColumnMoveUp.Click += new EventHandler(this.btnSurfaceColumnMoveUp_Click);
            // 
            // tPageFeatureLines
            // 
            this.tPageFeatureLines.Controls.Add(this.gbSiteFeaturelines);
            this.tPageFeatureLines.ImageIndex = 14;
            this.tPageFeatureLines.Location = new Point(4, 25);
            this.tPageFeatureLines.Margin = new Padding(2);
            this.tPageFeatureLines.Name = "tPageFeatureLines";
            this.tPageFeatureLines.Padding = new Padding(2);
            this.tPageFeatureLines.Size = new Size(817, 447);
            this.tPageFeatureLines.TabIndex = 7;
            this.tPageFeatureLines.Text = "FEATURE LINES";
            this.tPageFeatureLines.UseVisualStyleBackColor = true;
            // 
            // gbSiteFeaturelines
            // 
            this.gbSiteFeaturelines.Controls.Add(this.btnFeatureLineColumnMoveBottom);
            this.gbSiteFeaturelines.Controls.Add(this.btnFeatureLineColumnMoveTop);
            this.gbSiteFeaturelines.Controls.Add(this.cbFeatureLineListContent);
            this.gbSiteFeaturelines.Controls.Add(this.btnFeatureLineColumnClearAll);
            this.gbSiteFeaturelines.Controls.Add(this.btnFeatureLineColumnCheckAll);
            this.gbSiteFeaturelines.Controls.Add(this.btnFeatureLineColumnMoveDown);
            this.gbSiteFeaturelines.Controls.Add(this.btnFeatureLineColumnMoveUp);
            this.gbSiteFeaturelines.Controls.Add(this.lvFeatureLinesColumnOrder);
            this.gbSiteFeaturelines.Dock = DockStyle.Fill;
            this.gbSiteFeaturelines.Location = new Point(2, 2);
            this.gbSiteFeaturelines.Margin = new Padding(2);
            this.gbSiteFeaturelines.Name = "gbSiteFeaturelines";
            this.gbSiteFeaturelines.Size = new Size(813, 443);
            this.gbSiteFeaturelines.TabIndex = 0;
            this.gbSiteFeaturelines.TabStop = false;
            this.gbSiteFeaturelines.Text = "SITE FEATURE LINE COLUMN CHOOSER";
            // 
            // btnFeatureLineColumnMoveBottom
            // 
            this.btnFeatureLineColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFeatureLineColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFeatureLineColumnMoveBottom.ImageList = this.imageList16;
            this.btnFeatureLineColumnMoveBottom.Location = new Point(784, 131);
            this.btnFeatureLineColumnMoveBottom.Margin = new Padding(2);
            this.btnFeatureLineColumnMoveBottom.Name = "btnFeatureLineColumnMoveBottom";
            this.btnFeatureLineColumnMoveBottom.Size = new Size(24, 24);
            this.btnFeatureLineColumnMoveBottom.TabIndex = 5;
            this.btnFeatureLineColumnMoveBottom.UseVisualStyleBackColor = true;
            this.btnFeatureLineColumnMoveBottom.Click += new EventHandler(this.btnFeatureLineColumnMoveBottom_Click);
            // 
            // btnFeatureLineColumnMoveTop
            // 
            this.btnFeatureLineColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFeatureLineColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFeatureLineColumnMoveTop.ImageList = this.imageList16;
            this.btnFeatureLineColumnMoveTop.Location = new Point(784, 47);
            this.btnFeatureLineColumnMoveTop.Margin = new Padding(2);
            this.btnFeatureLineColumnMoveTop.Name = "btnFeatureLineColumnMoveTop";
            this.btnFeatureLineColumnMoveTop.Size = new Size(24, 24);
            this.btnFeatureLineColumnMoveTop.TabIndex = 2;
            this.btnFeatureLineColumnMoveTop.UseVisualStyleBackColor = true;
            this.btnFeatureLineColumnMoveTop.Click += new EventHandler(this.btnFeatureLineColumnMoveTop_Click);
            // 
            // cbFeatureLineListContent
            // 
            this.cbFeatureLineListContent.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.cbFeatureLineListContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFeatureLineListContent.FormattingEnabled = true;
            this.cbFeatureLineListContent.Location = new Point(6, 21);
            this.cbFeatureLineListContent.Name = "cbFeatureLineListContent";
            this.cbFeatureLineListContent.Size = new Size(774, 21);
            this.cbFeatureLineListContent.TabIndex = 0;
            this.cbFeatureLineListContent.SelectedIndexChanged += new EventHandler(this.cbSiteListContent_SelectedIndexChanged);
            this.cbFeatureLineListContent.MouseDown += new MouseEventHandler(this.cbSiteListContent_MouseDown);
            this.cbFeatureLineListContent.KeyDown += new KeyEventHandler(this.cbSiteListContent_KeyDown);
            // 
            // btnFeatureLineColumnClearAll
            // 
            this.btnFeatureLineColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnFeatureLineColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFeatureLineColumnClearAll.ImageList = this.imageList16;
            this.btnFeatureLineColumnClearAll.Location = new Point(784, 414);
            this.btnFeatureLineColumnClearAll.Margin = new Padding(2);
            this.btnFeatureLineColumnClearAll.Name = "btnFeatureLineColumnClearAll";
            this.btnFeatureLineColumnClearAll.Size = new Size(24, 24);
            this.btnFeatureLineColumnClearAll.TabIndex = 7;
            this.btnFeatureLineColumnClearAll.UseVisualStyleBackColor = true;
            this.btnFeatureLineColumnClearAll.Click += new EventHandler(this.btnFeatureLineColumnClearAll_Click);
            // 
            // btnFeatureLineColumnCheckAll
            // 
            this.btnFeatureLineColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnFeatureLineColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFeatureLineColumnCheckAll.ImageList = this.imageList16;
            this.btnFeatureLineColumnCheckAll.Location = new Point(784, 386);
            this.btnFeatureLineColumnCheckAll.Margin = new Padding(2);
            this.btnFeatureLineColumnCheckAll.Name = "btnFeatureLineColumnCheckAll";
            this.btnFeatureLineColumnCheckAll.Size = new Size(24, 24);
            this.btnFeatureLineColumnCheckAll.TabIndex = 6;
            this.btnFeatureLineColumnCheckAll.UseVisualStyleBackColor = true;
            this.btnFeatureLineColumnCheckAll.Click += new EventHandler(this.btnFeatureLineColumnCheckAll_Click);
            // 
            // btnFeatureLineColumnMoveDown
            // 
            this.btnFeatureLineColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFeatureLineColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFeatureLineColumnMoveDown.ImageList = this.imageList16;
            this.btnFeatureLineColumnMoveDown.Location = new Point(784, 103);
            this.btnFeatureLineColumnMoveDown.Margin = new Padding(2);
            this.btnFeatureLineColumnMoveDown.Name = "btnFeatureLineColumnMoveDown";
            this.btnFeatureLineColumnMoveDown.Size = new Size(24, 24);
            this.btnFeatureLineColumnMoveDown.TabIndex = 4;
            this.btnFeatureLineColumnMoveDown.UseVisualStyleBackColor = true;
            this.btnFeatureLineColumnMoveDown.Click += new EventHandler(this.btnFeatureLineColumnMoveDown_Click);
            // 
            // btnFeatureLineColumnMoveUp
            // 
            this.btnFeatureLineColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFeatureLineColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFeatureLineColumnMoveUp.ImageList = this.imageList16;
            this.btnFeatureLineColumnMoveUp.Location = new Point(784, 75);
            this.btnFeatureLineColumnMoveUp.Margin = new Padding(2);
            this.btnFeatureLineColumnMoveUp.Name = "btnFeatureLineColumnMoveUp";
            this.btnFeatureLineColumnMoveUp.Size = new Size(24, 24);
            this.btnFeatureLineColumnMoveUp.TabIndex = 3;
            this.btnFeatureLineColumnMoveUp.UseVisualStyleBackColor = true;
            this.btnFeatureLineColumnMoveUp.Click += new EventHandler(this.btnFeatureLineColumnMoveUp_Click);
            // 
            // lvFeatureLinesColumnOrder
            // 
            this.lvFeatureLinesColumnOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.lvFeatureLinesColumnOrder.BorderStyle = BorderStyle.FixedSingle;
            this.lvFeatureLinesColumnOrder.CheckBoxes = true;
            this.lvFeatureLinesColumnOrder.Columns.AddRange(new ColumnHeader[] {this.columnHeader16, this.columnHeader40, this.columnHeader54});
            this.lvFeatureLinesColumnOrder.FullRowSelect = true;
            this.lvFeatureLinesColumnOrder.GridLines = true;
            this.lvFeatureLinesColumnOrder.LabelEdit = true;
            this.lvFeatureLinesColumnOrder.Location = new Point(6, 47);
            this.lvFeatureLinesColumnOrder.Margin = new Padding(2);
            this.lvFeatureLinesColumnOrder.Name = "lvFeatureLinesColumnOrder";
            this.lvFeatureLinesColumnOrder.Size = new Size(774, 391);
            this.lvFeatureLinesColumnOrder.TabIndex = 1;
            this.lvFeatureLinesColumnOrder.UseCompatibleStateImageBehavior = false;
            this.lvFeatureLinesColumnOrder.View = View.Details;
            this.lvFeatureLinesColumnOrder.MouseClick += new MouseEventHandler(this.lvSiteFeatureLinesColumnOrder_MouseClick);
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "COLUMN LABEL";
            this.columnHeader16.Width = 145;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "LABEL ALIGNMENT";
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "DESCRIPTION";
            this.columnHeader54.Width = 150;
            // 
            // tPageParcels
            // 
            this.tPageParcels.Controls.Add(this.gbParcels);
            this.tPageParcels.ImageIndex = 13;
            this.tPageParcels.Location = new Point(4, 25);
            this.tPageParcels.Margin = new Padding(2);
            this.tPageParcels.Name = "tPageParcels";
            this.tPageParcels.Padding = new Padding(2);
            this.tPageParcels.Size = new Size(817, 447);
            this.tPageParcels.TabIndex = 15;
            this.tPageParcels.Text = "PARCELS";
            this.tPageParcels.UseVisualStyleBackColor = true;
            // 
            // gbParcels
            // 
            this.gbParcels.Controls.Add(this.btnParcelColumnMoveBottom);
            this.gbParcels.Controls.Add(this.btnParcelColumnMoveTop);
            this.gbParcels.Controls.Add(this.cbParcelListContent);
            this.gbParcels.Controls.Add(this.btnParcelColumnClearAll);
            this.gbParcels.Controls.Add(this.btnParcelColumnCheckAll);
            this.gbParcels.Controls.Add(this.btnParcelColumnMoveDown);
            this.gbParcels.Controls.Add(this.btnParcelColumnMoveUp);
            this.gbParcels.Controls.Add(this.lvParcelsColumnOrder);
            this.gbParcels.Dock = DockStyle.Fill;
            this.gbParcels.Location = new Point(2, 2);
            this.gbParcels.Margin = new Padding(2);
            this.gbParcels.Name = "gbParcels";
            this.gbParcels.Size = new Size(813, 443);
            this.gbParcels.TabIndex = 0;
            this.gbParcels.TabStop = false;
            this.gbParcels.Text = "SITE FEATURE LINE COLUMN CHOOSER";
            // 
            // btnParcelColumnMoveBottom
            // 
            this.btnParcelColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnParcelColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnParcelColumnMoveBottom.ImageList = this.imageList16;
            this.btnParcelColumnMoveBottom.Location = new Point(784, 131);
            this.btnParcelColumnMoveBottom.Margin = new Padding(2);
            this.btnParcelColumnMoveBottom.Name = "btnParcelColumnMoveBottom";
            this.btnParcelColumnMoveBottom.Size = new Size(24, 24);
            this.btnParcelColumnMoveBottom.TabIndex = 5;
            this.btnParcelColumnMoveBottom.UseVisualStyleBackColor = true;
            this.btnParcelColumnMoveBottom.Click += new EventHandler(this.btnParcelColumnMoveBottom_Click);
            // 
            // btnParcelColumnMoveTop
            // 
            this.btnParcelColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnParcelColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnParcelColumnMoveTop.ImageList = this.imageList16;
            this.btnParcelColumnMoveTop.Location = new Point(784, 47);
            this.btnParcelColumnMoveTop.Margin = new Padding(2);
            this.btnParcelColumnMoveTop.Name = "btnParcelColumnMoveTop";
            this.btnParcelColumnMoveTop.Size = new Size(24, 24);
            this.btnParcelColumnMoveTop.TabIndex = 2;
            this.btnParcelColumnMoveTop.UseVisualStyleBackColor = true;
            this.btnParcelColumnMoveTop.Click += new EventHandler(this.btnParcelColumnMoveTop_Click);
            // 
            // cbParcelListContent
            // 
            this.cbParcelListContent.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.cbParcelListContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParcelListContent.FormattingEnabled = true;
            this.cbParcelListContent.Location = new Point(6, 21);
            this.cbParcelListContent.Name = "cbParcelListContent";
            this.cbParcelListContent.Size = new Size(774, 21);
            this.cbParcelListContent.TabIndex = 0;
            this.cbParcelListContent.SelectedIndexChanged += new EventHandler(this.cbParcelListContent_SelectedIndexChanged);
            this.cbParcelListContent.MouseDown += new MouseEventHandler(this.cbParcelListContent_MouseDown);
            this.cbParcelListContent.KeyDown += new KeyEventHandler(this.cbParcelListContent_KeyDown);
            // 
            // btnParcelColumnClearAll
            // 
            this.btnParcelColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnParcelColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnParcelColumnClearAll.ImageList = this.imageList16;
            this.btnParcelColumnClearAll.Location = new Point(784, 414);
            this.btnParcelColumnClearAll.Margin = new Padding(2);
            this.btnParcelColumnClearAll.Name = "btnParcelColumnClearAll";
            this.btnParcelColumnClearAll.Size = new Size(24, 24);
            this.btnParcelColumnClearAll.TabIndex = 7;
            this.btnParcelColumnClearAll.UseVisualStyleBackColor = true;
            this.btnParcelColumnClearAll.Click += new EventHandler(this.btnParcelColumnClearAll_Click);
            // 
            // btnParcelColumnCheckAll
            // 
            this.btnParcelColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnParcelColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnParcelColumnCheckAll.ImageList = this.imageList16;
            this.btnParcelColumnCheckAll.Location = new Point(784, 386);
            this.btnParcelColumnCheckAll.Margin = new Padding(2);
            this.btnParcelColumnCheckAll.Name = "btnParcelColumnCheckAll";
            this.btnParcelColumnCheckAll.Size = new Size(24, 24);
            this.btnParcelColumnCheckAll.TabIndex = 6;
            this.btnParcelColumnCheckAll.UseVisualStyleBackColor = true;
            this.btnParcelColumnCheckAll.Click += new EventHandler(this.btnParcelColumnCheckAll_Click);
            // 
            // btnParcelColumnMoveDown
            // 
            this.btnParcelColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnParcelColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnParcelColumnMoveDown.ImageList = this.imageList16;
            this.btnParcelColumnMoveDown.Location = new Point(784, 103);
            this.btnParcelColumnMoveDown.Margin = new Padding(2);
            this.btnParcelColumnMoveDown.Name = "btnParcelColumnMoveDown";
            this.btnParcelColumnMoveDown.Size = new Size(24, 24);
            this.btnParcelColumnMoveDown.TabIndex = 4;
            this.btnParcelColumnMoveDown.UseVisualStyleBackColor = true;
            this.btnParcelColumnMoveDown.Click += new EventHandler(this.btnParcelColumnMoveDown_Click);
            // 
            // btnParcelColumnMoveUp
            // 
            this.btnParcelColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnParcelColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnParcelColumnMoveUp.ImageList = this.imageList16;
            this.btnParcelColumnMoveUp.Location = new Point(784, 75);
            this.btnParcelColumnMoveUp.Margin = new Padding(2);
            this.btnParcelColumnMoveUp.Name = "btnParcelColumnMoveUp";
            this.btnParcelColumnMoveUp.Size = new Size(24, 24);
            this.btnParcelColumnMoveUp.TabIndex = 3;
            this.btnParcelColumnMoveUp.UseVisualStyleBackColor = true;
            this.btnParcelColumnMoveUp.Click += new EventHandler(this.btnParcelColumnMoveUp_Click);
            // 
            // lvParcelsColumnOrder
            // 
            this.lvParcelsColumnOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.lvParcelsColumnOrder.BorderStyle = BorderStyle.FixedSingle;
            this.lvParcelsColumnOrder.CheckBoxes = true;
            this.lvParcelsColumnOrder.Columns.AddRange(new ColumnHeader[] {this.columnHeader1, this.columnHeader2, this.columnHeader3});
            this.lvParcelsColumnOrder.FullRowSelect = true;
            this.lvParcelsColumnOrder.GridLines = true;
            this.lvParcelsColumnOrder.LabelEdit = true;
            this.lvParcelsColumnOrder.Location = new Point(6, 47);
            this.lvParcelsColumnOrder.Margin = new Padding(2);
            this.lvParcelsColumnOrder.Name = "lvParcelsColumnOrder";
            this.lvParcelsColumnOrder.Size = new Size(774, 391);
            this.lvParcelsColumnOrder.TabIndex = 1;
            this.lvParcelsColumnOrder.UseCompatibleStateImageBehavior = false;
            this.lvParcelsColumnOrder.View = View.Details;
            this.lvParcelsColumnOrder.MouseClick += new MouseEventHandler(this.lvParcelsColumnOrder_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "COLUMN LABEL";
            this.columnHeader1.Width = 145;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "LABEL ALIGNMENT";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "DESCRIPTION";
            this.columnHeader3.Width = 150;
            // 
            // tPageCatchments
            // 
            this.tPageCatchments.Controls.Add(this.gbCatchments);
            this.tPageCatchments.ImageIndex = 29;
            this.tPageCatchments.Location = new Point(4, 25);
            this.tPageCatchments.Margin = new Padding(2);
            this.tPageCatchments.Name = "tPageCatchments";
            this.tPageCatchments.Padding = new Padding(2);
            this.tPageCatchments.Size = new Size(817, 447);
            this.tPageCatchments.TabIndex = 17;
            this.tPageCatchments.Text = "CATCHMENTS";
            this.tPageCatchments.UseVisualStyleBackColor = true;
            // 
            // gbCatchments
            // 
            this.gbCatchments.Controls.Add(this.btnCatchmentColumnMoveBottom);
            this.gbCatchments.Controls.Add(this.btnCatchmentColumnMoveTop);
            this.gbCatchments.Controls.Add(this.cbCatchmentListContent);
            this.gbCatchments.Controls.Add(this.btnCatchmentColumnClearAll);
            this.gbCatchments.Controls.Add(this.btnCatchmentColumnCheckAll);
            this.gbCatchments.Controls.Add(this.btnCatchmentColumnMoveDown);
            this.gbCatchments.Controls.Add(this.btnCatchmentColumnMoveUp);
            this.gbCatchments.Controls.Add(this.lvCatchmentsColumnOrder);
            this.gbCatchments.Dock = DockStyle.Fill;
            this.gbCatchments.Location = new Point(2, 2);
            this.gbCatchments.Margin = new Padding(2);
            this.gbCatchments.Name = "gbCatchments";
            this.gbCatchments.Size = new Size(813, 443);
            this.gbCatchments.TabIndex = 1;
            this.gbCatchments.TabStop = false;
            this.gbCatchments.Text = "CATCHMENT COLUMN CHOOSER";
            // 
            // btnCatchmentColumnMoveBottom
            // 
            this.btnCatchmentColumnMoveBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCatchmentColumnMoveBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCatchmentColumnMoveBottom.ImageList = this.imageList16;
            this.btnCatchmentColumnMoveBottom.Location = new Point(784, 131);
            this.btnCatchmentColumnMoveBottom.Margin = new Padding(2);
            this.btnCatchmentColumnMoveBottom.Name = "btnCatchmentColumnMoveBottom";
            this.btnCatchmentColumnMoveBottom.Size = new Size(24, 24);
            this.btnCatchmentColumnMoveBottom.TabIndex = 5;
            this.btnCatchmentColumnMoveBottom.UseVisualStyleBackColor = true;
            this.btnCatchmentColumnMoveBottom.Click += new EventHandler(this.btnCatchmentColumnMoveBottom_Click);
            // 
            // btnCatchmentColumnMoveTop
            // 
            this.btnCatchmentColumnMoveTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCatchmentColumnMoveTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCatchmentColumnMoveTop.ImageList = this.imageList16;
            this.btnCatchmentColumnMoveTop.Location = new Point(784, 47);
            this.btnCatchmentColumnMoveTop.Margin = new Padding(2);
            this.btnCatchmentColumnMoveTop.Name = "btnCatchmentColumnMoveTop";
            this.btnCatchmentColumnMoveTop.Size = new Size(24, 24);
            this.btnCatchmentColumnMoveTop.TabIndex = 2;
            this.btnCatchmentColumnMoveTop.UseVisualStyleBackColor = true;
            this.btnCatchmentColumnMoveTop.Click += new EventHandler(this.btnCatchmentColumnMoveTop_Click);
            // 
            // cbCatchmentListContent
            // 
            this.cbCatchmentListContent.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.cbCatchmentListContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCatchmentListContent.FormattingEnabled = true;
            this.cbCatchmentListContent.Location = new Point(6, 21);
            this.cbCatchmentListContent.Name = "cbCatchmentListContent";
            this.cbCatchmentListContent.Size = new Size(774, 21);
            this.cbCatchmentListContent.TabIndex = 0;
            this.cbCatchmentListContent.SelectedIndexChanged += new EventHandler(this.cbCatchmentListContent_SelectedIndexChanged);
            this.cbCatchmentListContent.MouseDown += new MouseEventHandler(this.cbCatchmentListContent_MouseDown);
            this.cbCatchmentListContent.KeyDown += new KeyEventHandler(this.cbCatchmentListContent_KeyDown);
            // 
            // btnCatchmentColumnClearAll
            // 
            this.btnCatchmentColumnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCatchmentColumnClearAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCatchmentColumnClearAll.ImageList = this.imageList16;
            this.btnCatchmentColumnClearAll.Location = new Point(784, 414);
            this.btnCatchmentColumnClearAll.Margin = new Padding(2);
            this.btnCatchmentColumnClearAll.Name = "btnCatchmentColumnClearAll";
            this.btnCatchmentColumnClearAll.Size = new Size(24, 24);
            this.btnCatchmentColumnClearAll.TabIndex = 7;
            this.btnCatchmentColumnClearAll.UseVisualStyleBackColor = true;
            this.btnCatchmentColumnClearAll.Click += new EventHandler(this.btnCatchmentColumnClearAll_Click);
            // 
            // btnCatchmentColumnCheckAll
            // 
            this.btnCatchmentColumnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCatchmentColumnCheckAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCatchmentColumnCheckAll.ImageList = this.imageList16;
            this.btnCatchmentColumnCheckAll.Location = new Point(784, 386);
            this.btnCatchmentColumnCheckAll.Margin = new Padding(2);
            this.btnCatchmentColumnCheckAll.Name = "btnCatchmentColumnCheckAll";
            this.btnCatchmentColumnCheckAll.Size = new Size(24, 24);
            this.btnCatchmentColumnCheckAll.TabIndex = 6;
            this.btnCatchmentColumnCheckAll.UseVisualStyleBackColor = true;
            this.btnCatchmentColumnCheckAll.Click += new EventHandler(this.btnCatchmentColumnCheckAll_Click);
            // 
            // btnCatchmentColumnMoveDown
            // 
            this.btnCatchmentColumnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCatchmentColumnMoveDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCatchmentColumnMoveDown.ImageList = this.imageList16;
            this.btnCatchmentColumnMoveDown.Location = new Point(784, 103);
            this.btnCatchmentColumnMoveDown.Margin = new Padding(2);
            this.btnCatchmentColumnMoveDown.Name = "btnCatchmentColumnMoveDown";
            this.btnCatchmentColumnMoveDown.Size = new Size(24, 24);
            this.btnCatchmentColumnMoveDown.TabIndex = 4;
            this.btnCatchmentColumnMoveDown.UseVisualStyleBackColor = true;
            this.btnCatchmentColumnMoveDown.Click += new EventHandler(this.btnCatchmentColumnMoveDown_Click);
            // 
            // btnCatchmentColumnMoveUp
            // 
            this.btnCatchmentColumnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCatchmentColumnMoveUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCatchmentColumnMoveUp.ImageList = this.imageList16;
            this.btnCatchmentColumnMoveUp.Location = new Point(784, 75);
            this.btnCatchmentColumnMoveUp.Margin = new Padding(2);
            this.btnCatchmentColumnMoveUp.Name = "btnCatchmentColumnMoveUp";
            this.btnCatchmentColumnMoveUp.Size = new Size(24, 24);
            this.btnCatchmentColumnMoveUp.TabIndex = 3;
            this.btnCatchmentColumnMoveUp.UseVisualStyleBackColor = true;
            this.btnCatchmentColumnMoveUp.Click += new EventHandler(this.btnCatchmentColumnMoveUp_Click);
            // 
            // lvCatchmentsColumnOrder
            // 
            this.lvCatchmentsColumnOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.lvCatchmentsColumnOrder.BorderStyle = BorderStyle.FixedSingle;
            this.lvCatchmentsColumnOrder.CheckBoxes = true;
            this.lvCatchmentsColumnOrder.Columns.AddRange(new ColumnHeader[] {this.columnHeader24, this.columnHeader26, this.columnHeader28});
            this.lvCatchmentsColumnOrder.FullRowSelect = true;
            this.lvCatchmentsColumnOrder.GridLines = true;
            this.lvCatchmentsColumnOrder.LabelEdit = true;
            this.lvCatchmentsColumnOrder.Location = new Point(6, 47);
            this.lvCatchmentsColumnOrder.Margin = new Padding(2);
            this.lvCatchmentsColumnOrder.Name = "lvCatchmentsColumnOrder";
            this.lvCatchmentsColumnOrder.Size = new Size(774, 391);
        }
    }
}
