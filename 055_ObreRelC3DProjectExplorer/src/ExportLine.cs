using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A class to export Line properties.
    /// </summary>
    internal class ExportLine : IDisposable
    {
        #region constructors

        /// <summary>
        /// Both points start at the origin, so a line whose points are never set is exported with
        /// zero length.
        /// </summary>
        internal ExportLine(ExportDisplayStyle xStyle)
        {
            this.DisplayStyle = xStyle;
            this.StartPoint = new Point3d(0,0,0);
            this.EndPoint = new Point3d(0, 0, 0);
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

            // Disposing only moves both points back to the origin; DisplayStyle still holds the
            // same object afterwards.
            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.StartPoint = new Point3d(0, 0, 0);
                this.EndPoint = new Point3d(0, 0, 0);
            }

            this.disposed = true;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets/sets the start point.
        /// </summary>
        internal Point3d StartPoint { get; set; }

        /// <summary>
        /// Gets/sets the end point.
        /// </summary>
        internal Point3d EndPoint { get; set; }

        /// <summary>
        /// The display properties of the line.
        /// </summary>
        internal ExportDisplayStyle DisplayStyle { get; set; }
        #endregion
    }
}
