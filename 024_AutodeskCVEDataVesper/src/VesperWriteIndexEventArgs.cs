namespace Autodesk.CVE.Data.Vesper {
    using System;
    
    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper 
    /// write index event.  See C# coding standards sec. 30.0 Events.
    /// </summary>
    public class VesperWriteIndexEventArgs : EventArgs {
        #region PROPERTIES

        #region PROPERTY - Element
        /// <summary>
        /// Specifies the specific VesperElement that is to have its index written.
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
        public VesperWriteIndexEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperWriteIndexEventArgs(VesperElement element, long filePosition) {
            // Element is not checked for null. Handlers must tolerate whatever the raiser passes.
            Element = element;
            FilePosition = filePosition;
        }

        #endregion
    }
}
