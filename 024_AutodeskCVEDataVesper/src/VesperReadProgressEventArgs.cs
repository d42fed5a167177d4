namespace Autodesk.CVE.Data.Vesper {
    using System;
    
    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper 
    /// read progress event.  See C# coding standards sec. 30.0 Events.
    /// </summary>
    public class VesperReadProgressEventArgs : EventArgs {
        #region PROPERTIES

        #region PROPERTY - Element
        /// <summary>
        /// Specifies the specific VesperElement that is to be read.
        /// </summary>
        public VesperElement Element { get; set; }
        #endregion

        #region PROPERTY - Percentage
        /// <summary>
        /// Specifies the progress percentage.
        /// </summary>
        public int Percentage { get; set; }
        #endregion

        #region PROPERTY - FilePosition
        /// <summary>
        /// Specifies the file offset position of the current element.
        /// </summary>
        public long FilePosition { get; set; }
        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesperReadProgressEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperReadProgressEventArgs(VesperElement element, long filePosition, int percentage) {
            // Percentage is stored as given. Nothing here clamps it to the range 0 to 100.
            Element = element;
            FilePosition = filePosition;
            Percentage = percentage;
        }

        #endregion
    }
}
