namespace Autodesk.CVE.Data.Vesper {
    using System;

    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper
    /// read index progress event. See C# coding standards sec. 30.0 Events.
    /// </summary>
    public class VesperReadIndexProgressEventArgs : EventArgs {
        #region PROPERTIES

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
        public VesperReadIndexProgressEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperReadIndexProgressEventArgs(long filePosition, int percentage) {
            // The constructor takes the position before the percentage, an order that differs from
            // the Read progress constructor's argument list shape.
            FilePosition = filePosition;
            Percentage = percentage;
        }

        #endregion
    }
}
