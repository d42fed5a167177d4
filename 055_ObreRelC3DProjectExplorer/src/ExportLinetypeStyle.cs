using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A class to export Linetype properties.
    /// </summary>
    internal class ExportLinetypeStyle : IDisposable
    {
        #region constructors

        /// <summary>
        /// All defaults are set in initialize so the constructor and any later reset start from the
        /// same values.
        /// </summary>
        internal ExportLinetypeStyle()
        {
            initialize();
        }
        #endregion

        #region private methods

        private void initialize()
        {
            //-- strings
            this.Name = string.Empty;
            this.Comments = string.Empty;

            //-- booleans
            this.IsScaledToFit = false;

            //-- ints
            this.NumDashes = 1;

            //-- doubles
            this.PatternLength = 1;

            //-- ObjectIds
            this.SourceId = ObjectId.Null;

            //-- collections
            this.DashStyles = new List<ExportDashStyle>();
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

            // Only SourceId is reset; Name, Comments and DashStyles still hold their values after
            // Dispose.
            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.SourceId = ObjectId.Null;
            }

            this.disposed = true;
        }

        #endregion

        #region properties
        /// <summary>
        /// Gets/sets the Name.
        /// </summary>
        internal string Name { get; set; }

        /// <summary>
        /// Gets/sets the Comments field.
        /// </summary>
        internal string Comments { get; set; }

        /// <summary>
        /// Gets/sets the IsScaledToFit flag.
        /// </summary>
        internal bool IsScaledToFit { get; set; }

        /// <summary>
        /// Gets/sets the NumDashes parameter.
        /// </summary>
        internal int NumDashes { get; set; }

        /// <summary>
        /// The pattern length defaults to 1 rather than 0 so a linetype that is never filled in
        /// still has a nonzero length.
        /// </summary>
        internal double PatternLength { get; set; }

        internal ObjectId SourceId { get; set; }

        internal List<ExportDashStyle> DashStyles { get; set; }
        #endregion
    }

}
