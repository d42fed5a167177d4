namespace Autodesk.CVE.Data.Vesper {
    using System;
    
    /// <summary>
    /// This EventArgs derived class represents arguments for the Vesper 
    /// read index event.  See C# coding standards sec. 30.0 Events.
    /// </summary>
    public class VesperReadIndexEventArgs : EventArgs {
        #region PROPERTIES

        #region PROPERTY - ElementType
        /// <summary>
        /// Specifies the specific VesperElement.ElementType that is to be read.
        /// </summary>
        public string ElementType { get; set; }
        #endregion

        #region PROPERTY - VersionInfo
        /// <summary>
        /// Specifies the version info.
        /// </summary>
        public int VersionInfo { get; set; }
        #endregion

        #region PROPERTY - SubItemCount
        /// <summary>
        /// Specifies the sub-item count.
        /// </summary>
        public int SubItemCount { get; set; }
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
        public VesperReadIndexEventArgs() {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperReadIndexEventArgs(string elementType, int versionInfo, int subItemCount, long filePosition) {
            // ElementType is carried as a string rather than the enum, so callers must parse or
            // compare it themselves.
            ElementType = elementType;
            VersionInfo = versionInfo;
            // SubItemCount and VersionInfo are passed through as given. Nothing here checks them
            // against the element.
            SubItemCount = subItemCount;
            FilePosition = filePosition;
        }

        #endregion
    }
}
