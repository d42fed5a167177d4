namespace Autodesk.CVE.Data.Vesper {
    using System;

    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper
    /// write index progress event. See C# coding standards sec. 30.0 Events.
    /// </summary>
    public class VesperWriteIndexProgressEventArgs : EventArgs {
        #region PROPERTIES

        #region PROPERTY - Element
        /// <summary>
        /// Specifies the specific VesperElement that is to be written.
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
        public VesperWriteIndexProgressEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperWriteIndexProgressEventArgs(VesperElement element, long filePosition, int percentage) {
            // Percentage is an int with no range check. Callers decide the scale, and handlers
            // should not assume it is bounded.
            Element = element;
            FilePosition = filePosition;
            Percentage = percentage;
        }

        #endregion
    }
}
