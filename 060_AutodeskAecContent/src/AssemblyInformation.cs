namespace Autodesk.Aec.Content
{
    internal class AssemblyInformation
    {
        public const string BuildTag = "";
        public const string Comments = "";
        public const string CompanyName = "Autodesk, Inc.";
        public const string ProductName = "Utilities Content System";
        /// <summary>
        /// ProductVersion and FileVersion hold the same value, so a version change needs both
        /// edited.
        /// </summary>
        public const string ProductVersion = "1.16.4.194";
        public const string LegalTrademarks = "";
        public const string CopyrightNotice = "© Autodesk, Inc.  All rights reserved.";
        public const string FileVersion = "1.16.4.194";
    }
}
