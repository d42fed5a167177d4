/*
 * Collects everything gathered for one DWG export in a single object: the output mode, a
 * drawing-level ExportDatabase, lookup tables for layers, linetypes and text styles, a list of
 * block ids, draw-order handles and one list per exported entity kind. The constructor stores the
 * mode and creates the ExportDatabase, then calls Initialize, so every collection exists and is
 * empty before any caller adds to it. Callers fill the publicly settable collections directly, and
 * the container adds nothing itself. Dispose swaps most collections for fresh empty ones, disposes
 * the block id collection and drops the database reference.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A container to export DWG Database objects.
    /// </summary>
    internal class DwgExportContainer : IDisposable
    {
        #region constructors

        internal DwgExportContainer(DwgOutputMode outputMode)
        {
            this.OutputMode = outputMode;
            this.DbStyle = new ExportDatabase();
            // Initialize sets only the collections and leaves DbStyle and OutputMode as the
            // constructor set them.
            this.Initialize();
        }
        #endregion

        #region private methods

        private void Initialize()
        {
            //-- collections
            this.Layers = new Dictionary<string, ExportLayerStyle>();
            // Both string-keyed dictionaries use the default comparer, so names that differ only
            // in case, such as "Walls" and "WALLS", become two separate entries.
            this.LineTypes = new Dictionary<string, ExportLinetypeStyle>();
            this.BlockTableList = new ObjectIdCollection();
            // Text styles are keyed by ObjectId, not by name as layers and linetypes are, so two
            // styles with the same name but different ids are kept apart.
            this.TextStyles = new Dictionary<ObjectId, ExportTextStyle>();
            // Handles are stored as strings; nothing here checks them or removes duplicates.
            this.DrawOrderHandles = new List<string>();

            //-- database entities
            this.Lines = new List<ExportLine>();
            this.Faces = new List<ExportFace>();
            this.Circles = new List<ExportCircle>();
            this.Arcs = new List<ExportArc>();
            this.Hatches = new List<ExportHatch>();
            this.Leaders = new List<ExportLeader>();
            this.BlockReferences = new List<ExportBlockReference>();
            this.MTexts = new List<ExportMText>();
            this.Polylines = new List<ExportPolyline>();
            // Polylines2d holds the same ExportPolyline type as Polylines, so the list an item is
            // put in is the only thing that marks it as 2D here.
            this.Polylines2d = new List<ExportPolyline>();
        }
        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Set at the end of the first Dispose call; any later call returns at once, so
        /// BlockTableList is disposed at most once through this method.
        /// </summary>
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

            // When disposing is false no member is touched and only the flag is set. When it is
            // true, DbStyle is set to null, so code reading it after Dispose gets null rather than
            // the old database.
            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.Layers = new Dictionary<string, ExportLayerStyle>();
                // The collections are replaced, not cleared, so a reference a caller kept to an
                // old list or dictionary still holds its items, while the properties read as empty
                // rather than null after Dispose.
                this.LineTypes = new Dictionary<string, ExportLinetypeStyle>();
                // BlockTableList is disposed and left in place rather than replaced, so reading it
                // after Dispose gives the disposed collection.
                this.BlockTableList.Dispose();
                this.TextStyles = new Dictionary<ObjectId, ExportTextStyle>();
                this.DrawOrderHandles = new List<string>();
                //-- database entities
                this.DbStyle = null;
                this.Lines = new List<ExportLine>();
                this.Faces = new List<ExportFace>();
                this.Circles = new List<ExportCircle>();
                this.Arcs = new List<ExportArc>();
                this.Hatches = new List<ExportHatch>();
                this.Leaders = new List<ExportLeader>();
                this.BlockReferences = new List<ExportBlockReference>();
                this.MTexts = new List<ExportMText>();
                this.Polylines = new List<ExportPolyline>();
                this.Polylines2d = new List<ExportPolyline>();
            }

            this.disposed = true;
        }
        #endregion

        #region properties

        /// <summary>
        /// Gets/sets the DWG output mode.
        /// </summary>
        internal DwgOutputMode OutputMode { get; set; }

        /// <summary>
        /// Layers
        /// </summary>
        internal Dictionary<string, ExportLayerStyle> Layers { get; set; }

        /// <summary>
        /// Linetypes.
        /// </summary>
        internal Dictionary<string, ExportLinetypeStyle> LineTypes { get; set; }

        /// <summary>
        /// To add 1 BlockReference, add 1 Block to this list at the same index.
        /// </summary>
        internal ObjectIdCollection BlockTableList { get; set; }

        internal Dictionary<ObjectId, ExportTextStyle> TextStyles { get; set; }

        internal List<string> DrawOrderHandles { get; set; }

        /// <summary>
        /// Properties of the drawing.
        /// </summary>
        internal ExportDatabase DbStyle { get; set; }

        #region database entities

        internal List<ExportLine> Lines { get; set; }
        internal List<ExportFace> Faces { get; set; }
        internal List<ExportCircle> Circles { get; set; }
        internal List<ExportArc> Arcs { get; set; }
        internal List<ExportHatch> Hatches { get; set; }
        internal List<ExportLeader> Leaders { get; set; }
        internal List<ExportBlockReference> BlockReferences { get; set; }
        internal List<ExportMText> MTexts { get; set; }
        internal List<ExportPolyline> Polylines { get; set; }
        internal List<ExportPolyline> Polylines2d { get; set; }
        #endregion
        #endregion
    }
}
