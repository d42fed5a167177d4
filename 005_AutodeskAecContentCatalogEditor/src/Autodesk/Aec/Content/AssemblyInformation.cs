namespace Autodesk.Aec.Content {
    
    
    /// <summary>
    /// AssemblyInformation
    /// </summary>
    internal class AssemblyInformation {
        
        /// <summary>
        /// BuildTag
        /// </summary>
        public const string BuildTag = "";
        
        /// <summary>
        /// Comments
        /// </summary>
        public const string Comments = "";
        
        /// <summary>
        /// CompanyName
        /// </summary>
        public const string CompanyName = "Autodesk, Inc.";
        
        /// <summary>
        /// ProductName
        /// </summary>
        public const string ProductName = "Utilities Content System";
        
        /// <summary>
        /// ProductVersion
        /// </summary>
        public const string ProductVersion = "1.16.4.194";
        
        /// <summary>
        /// LegalTrademarks
        /// </summary>
        public const string LegalTrademarks = "";
        
        /// <summary>
        /// CopyrightNotice
        /// </summary>
        public const string CopyrightNotice = "© Autodesk, Inc.  All rights reserved.";
        
        /// <summary>
        /// FileVersion
        /// </summary>
        public const string FileVersion = "1.16.4.194";
    }
}
