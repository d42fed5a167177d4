namespace Autodesk.CVE.Data.Vesper {
    using System;

    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper write event.
    /// See C# coding standards sec. 30.0 Events.
    /// </summary>
    public sealed class VesperWriteEventArgs : EventArgs {
        #region PROPERTIES

        #region PROPERTY - Element
        /// <summary>
        /// Specifies the specific VesperElement that is to be written.
        /// </summary>
        public VesperElement Element { get; set; }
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
        public VesperWriteEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperWriteEventArgs(VesperElement element, long filePosition) {
            // FilePosition is whatever the caller supplies. Elements set their own FilePosition
            // only after a successful write.
            Element = element;
            FilePosition = filePosition;
        }

        #endregion
    }
}
