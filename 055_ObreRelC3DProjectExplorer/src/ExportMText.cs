/*
 * Holds the properties of one multiline text entity for export: placement, text content, text
 * style, column layout, line spacing and background fill. The constructor gives every property a
 * default, so a fresh instance is usable before real values are copied in. Dispose resets the text
 * style id to ObjectId.Null and the direction, location and normal to zero, once, guarded by the
 * disposed flag.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A class to export MText properties.
    /// </summary>
    internal class ExportMText : IDisposable
    {
        #region constructors

        internal ExportMText(ExportDisplayStyle xStyle)
        {
            this.DisplayStyle = xStyle;
            // Attachment, ColumnType, FlowDirection and LineSpacingStyle are plain ints starting
            // at 0; nothing here checks that a value set later is in any range.
            this.Attachment = 0;
            this.BackgroundFill = false;
            // Both the background fill color and its transparency follow the layer by default,
            // while BackgroundFill and UseBackgroundColor start false.
            this.BackgroundFillColor = Autodesk.AutoCAD.Colors.Color.FromColorIndex(ColorMethod.ByLayer, 0);
            this.BackgroundScaleFactor = 1;
            this.BackgroundTransparency = new Autodesk.AutoCAD.Colors.Transparency(TransparencyMethod.ByLayer);
            this.ColumnAutoHeight = true;
            this.ColumnCount = 1;
            this.ColumnFlowReversed = false;
            this.ColumnGutterWidth = 1;
            this.ColumnType = 0;
            this.ColumnWidth = 1;
            // Direction starts as (0, 0, 1), the same vector as Normal below.
            this.Direction = new Vector3d(0, 0, 1);
            this.FlowDirection = 0;
            // Height, TextHeight and Width are three separate properties, each starting at 1;
            // nothing here derives one from another.
            this.Height = 1;
            this.LineSpaceDistance = 1;
            this.LineSpacingFactor = 1;
            this.LineSpacingStyle = 0;
            this.Location = new Point3d(0, 0, 0);
            this.Normal = new Vector3d(0, 0, 1);
            this.Rotation = 0;
            this.ShowBorders = false;
            this.Text = string.Empty;
            this.TextHeight = 1;
            // TextStyleId and TextStyleName are stored apart and both start empty; nothing here
            // keeps them in step.
            this.TextStyleId = ObjectId.Null;
            this.TextStyleName = string.Empty;
            this.UseBackgroundColor = false;
            this.Width = 1;
        }
        #endregion

        #region IDisposable implementation

        private bool disposed = false;

        /// <summary>
        /// Standard Dispose pattern.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected Dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            // Only the style id and the three geometric values are reset; Text, colors, column and
            // spacing settings keep their values after Dispose.
            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.TextStyleId = ObjectId.Null;
                this.Direction = new Vector3d(0,0,0);
                this.Location = new Point3d(0, 0, 0);
                // Direction and Normal both end as the zero vector, not the (0, 0, 1) the
                // constructor gives.
                this.Normal = new Vector3d(0, 0, 0);
            }

            this.disposed = true;
        }

        #endregion

        #region properties

        internal int Attachment { get; set; }

        internal bool BackgroundFill { get; set; }

        internal Autodesk.AutoCAD.Colors.Color BackgroundFillColor { get; set; }

        internal double BackgroundScaleFactor { get; set; }

        internal Autodesk.AutoCAD.Colors.Transparency BackgroundTransparency { get; set; }

        internal bool ColumnAutoHeight { get; set; }

        internal int ColumnCount { get; set; }

        internal bool ColumnFlowReversed { get; set; }

        internal double ColumnGutterWidth { get; set; }

        internal int ColumnType { get; set; }

        internal double ColumnWidth { get; set; }

        internal Vector3d Direction { get; set; }

        internal int FlowDirection { get; set; }

        internal double Height { get; set; }

        internal double LineSpaceDistance { get; set; }

        internal double LineSpacingFactor { get; set; }

        internal int LineSpacingStyle { get; set; }

        internal Point3d Location { get; set; }

        internal Vector3d Normal { get; set; }

        internal double Rotation { get; set; }

        internal bool ShowBorders { get; set; }

        internal string Text { get; set; }

        internal double TextHeight { get; set; }

        internal ObjectId TextStyleId { get; set; }

        internal string TextStyleName { get; set; }

        internal bool UseBackgroundColor { get; set; }

        internal double Width { get; set; }

        internal ExportDisplayStyle DisplayStyle { get; set; }


        #endregion
    }
}
