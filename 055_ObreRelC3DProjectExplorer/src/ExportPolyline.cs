/*
 * Holds one polyline's vertices, bulge values, closed flag and constant width for export, with the
 * closed flag set by the caller at construction. Dispose disposes the point collection and empties
 * the bulge list, once, guarded by the disposed flag.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A class to export Polyline properties.
    /// </summary>
    internal class ExportPolyline : IDisposable
    {
        #region constructors

        internal ExportPolyline(ExportDisplayStyle xStyle, bool isClosed)
        {
            this.DisplayStyle = xStyle;
            this.IsClosed = isClosed;
            this.ConstantWidth = 0;
            // Points and Bulges are independent collections; nothing here keeps their counts
            // equal.
            this.Points = new Point3dCollection();
            this.Bulges = new List<double>();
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

            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.Points.Dispose();
                // Clear empties the same list object, so a caller still holding Bulges sees it
                // empty. Points is disposed but not replaced, so reading it afterwards gives the
                // disposed collection.
                this.Bulges.Clear();
            }

            this.disposed = true;
        }

        #endregion

        #region properties

        internal Point3dCollection Points { get; set; }

        internal List<double> Bulges { get; set; }

        internal bool IsClosed { get; set; }

        internal double ConstantWidth { get; set; }

        /// <summary>
        /// The display properties of the polyline.
        /// </summary>
        internal ExportDisplayStyle DisplayStyle { get; set; }

        #endregion
    }
}
