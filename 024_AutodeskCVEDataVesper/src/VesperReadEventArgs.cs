namespace Autodesk.CVE.Data.Vesper {
    using System;

    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper read event.
    /// See C# coding standards sec. 30.0 Events.
    /// </summary>
    public sealed class VesperReadEventArgs : EventArgs {
        #region PROPERTIES

        #region PROPERTY - Element
        /// <summary>
        /// Specifies the specific VesperElement that is to be read.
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
        public VesperReadEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperReadEventArgs(VesperElement element, long filePosition) {
            // Both properties stay settable, so a handler can observe a value changed by another
            // subscriber.
            Element = element;
            FilePosition = filePosition;
        }

        #endregion
    }
}
