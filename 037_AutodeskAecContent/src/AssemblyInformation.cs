/*
 * Holds fixed assembly metadata strings as constants, which the compiler copies into each place
 * that references them.
 */
namespace Autodesk.Aec.Content
{

    /// <summary>
    /// Container for assembly information
    /// </summary>
    internal class AssemblyInformation
    {
        public const string BuildTag = "";
        public const string Comments = "";
        public const string CompanyName = "Autodesk, Inc.";
        public const string ProductName = "Utilities Content System";
        /// <summary>
        /// ProductVersion and FileVersion currently hold the same value, but they are separate
        /// constants, so changing one does not change the other.
        /// </summary>
        public const string ProductVersion = "1.16.4.194";
        public const string LegalTrademarks = "";
        public const string CopyrightNotice = "© Autodesk, Inc.  All rights reserved.";
        public const string FileVersion = "1.16.4.194";
    }

}
