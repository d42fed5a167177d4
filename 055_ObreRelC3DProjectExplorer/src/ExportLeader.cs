/*
 * Holds the geometry and dimension-style settings of one leader for export. The constructor gives
 * every property a default, so a fresh instance is complete before a caller copies real values in.
 * Dispose resets the two ids to ObjectId.Null and the two points and the normal to zero, and a
 * flag makes repeated calls do nothing.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A class to export Leader properties.
    /// </summary>
    internal class ExportLeader : IDisposable
    {
        #region constructors

        internal ExportLeader(ExportDisplayStyle xStyle)
        {
            // xStyle is stored as given, with no null check.
            this.DisplayStyle = xStyle;
            this.Dimasz = 1;
            // The default leader color follows the layer (ColorMethod.ByLayer), and the line
            // weight below does the same with LineWeight.ByLayer.
            this.Dimclrd = Autodesk.AutoCAD.Colors.Color.FromColorIndex(ColorMethod.ByLayer, 0);
            // DimensionStyle and DimensionStyleName are separate properties that both start empty;
            // nothing here keeps the id and the name in step.
            this.DimensionStyle = ObjectId.Null;
            this.DimensionStyleName = string.Empty;
            this.Dimgap = 1;
            this.Dimldrblk = ObjectId.Null;
            this.Dimlwd = LineWeight.ByLayer;
            this.Dimsah = true; // 0 = no; 1 = yes.
            this.Dimscale = 1;
            this.Dimtad = 0; // 0 = middle of dim line; 1 = above dim line; 4 below dim line.
            this.Dimtxt = 1;
            this.FirstVertex = new Point3d(0, 0, 0);
            this.HasArrowHead = true;
            this.HasHookLine = true;
            this.IsSplined = true;
            this.LastVertex = new Point3d(0, 0, 0);
            this.Normal = new Vector3d(0, 0, 1);
            // NumVertices is stored apart from Vertices and is not updated when points are added
            // to the list, so callers set both.
            this.NumVertices = 0;
            this.Vertices = new List<Point3d>();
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

            // Only the ids, the two points and the normal are reset; Vertices, NumVertices,
            // DisplayStyle and the Dim values keep what they held.
            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.DimensionStyle = ObjectId.Null;
                this.Dimldrblk = ObjectId.Null;
                this.FirstVertex = new Point3d(0, 0, 0);
                this.LastVertex = new Point3d(0, 0, 0);
                // The normal becomes the zero vector, not the (0, 0, 1) the constructor gives, so
                // a disposed leader has a zero-length normal.
                this.Normal = new Vector3d(0, 0, 0);
            }

            this.disposed = true;
        }

        #endregion

        #region properties

        internal double Dimasz { get; set; }

        internal Autodesk.AutoCAD.Colors.Color Dimclrd { get; set; }

        internal ObjectId DimensionStyle { get; set; }

        internal string DimensionStyleName { get; set; }

        internal double Dimgap { get; set; }

        internal ObjectId Dimldrblk { get; set; }

        internal LineWeight Dimlwd { get; set; }

        internal bool Dimsah { get; set; }

        internal double Dimscale { get; set; }

        internal int Dimtad { get; set; }

        internal double Dimtxt { get; set; }

        internal Point3d FirstVertex { get; set; }

        internal bool HasArrowHead { get; set; }

        internal bool HasHookLine { get; set; }

        internal bool IsSplined { get; set; }

        internal Point3d LastVertex { get; set; }

        internal Vector3d Normal { get; set; }

        internal int NumVertices { get; set; }

        internal List<Point3d> Vertices { get; set; }

        /// <summary>
        /// The display properties of the leader.
        /// </summary>
        internal ExportDisplayStyle DisplayStyle { get; set; }
        #endregion
    }
}
