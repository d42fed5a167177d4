/*
 * Holds the properties of one text style for export, including its font file names, flag bits,
 * sizes, source id and TrueType font settings. The constructor delegates to initialize, which
 * gives every property a default; the typeface default comes from Localizer rather than a literal
 * string. Dispose resets only SourceId, and the disposed flag makes later calls do nothing.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A class to export Text Style properties.
    /// </summary>
    internal class ExportTextStyle : IDisposable
    {
        #region constructors

        internal ExportTextStyle()
        {
            initialize();
        }
        #endregion

        #region private methods

        private void initialize()
        {
            //-- strings
            this.Name = string.Empty;
            this.BigFontFileName = string.Empty;
            this.FileName = string.Empty;

            //-- unsigned bytes
            this.FlagBits = 0;

            //-- booleans
            this.IsBold = false;
            this.IsItalic = false;
            this.IsShapeFile = false;
            this.IsVertical = false;

            //-- doubles
            this.ObliquingAngle = 0;
            // PriorSize starts at 0, while TextSize and XScale start at 1.
            this.PriorSize = 0;
            this.TextSize = 1;
            this.XScale = 1;

            //-- ObjectIds
            this.SourceId = ObjectId.Null;

            //-- True Type font parameters
            this.TypeFace = Localizer.GetString("EXDWG_Default_TypeFace");
            this.CharacterSet = 0;
            this.PitchAndFamily = 0;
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

            // Only SourceId is reset; names, font file names, flags and sizes stay as they were.
            if (disposing)
            {
                //-- Dispose of any class objects here.
                this.SourceId = ObjectId.Null;
            }

            this.disposed = true;
        }

        #endregion

        #region properties

        internal string Name  { get; set; }

        internal string BigFontFileName  { get; set; }

        internal string FileName  { get; set; }

        /// <summary>
        /// A byte holds only eight flag bits, and initialize starts it with none set.
        /// </summary>
        internal byte FlagBits  { get; set; }

        internal bool IsBold  { get; set; }

        internal bool IsItalic  { get; set; }

        internal bool IsShapeFile  { get; set; }

        internal bool IsVertical  { get; set; }

        internal double ObliquingAngle  { get; set; }

        internal double PriorSize  { get; set; }

        internal double TextSize  { get; set; }

        internal double XScale  { get; set; }

        internal ObjectId SourceId  { get; set; }

        #region  True Type font parameters

        /// <summary>
        /// The default is read through Localizer with the EXDWG_Default_TypeFace key each time an
        /// instance is made, so it holds whatever that resource returns.
        /// </summary>
        internal string TypeFace  { get; set; }

        internal int CharacterSet  { get; set; }

        internal int PitchAndFamily { get; set; }
        #endregion
        #endregion
    }
}
