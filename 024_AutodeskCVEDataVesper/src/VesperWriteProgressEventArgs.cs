namespace Autodesk.CVE.Data.Vesper {
    using System;

    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper 
    /// write progress event. See C# coding standards sec. 30.0 Events.
    /// </summary>
    public class VesperWriteProgressEventArgs : EventArgs {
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
        public VesperWriteProgressEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperWriteProgressEventArgs(VesperElement element, long filePosition, int percentage) {
            // All three values are plain settable properties. A handler can change them and later
            // handlers will see the change.
            Element = element;
            FilePosition = filePosition;
            Percentage = percentage;
        }

        #endregion
    }
}
