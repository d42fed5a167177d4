/*
 * Holds product and build details as string constants on an internal class; none are computed, and
 * because they are const, their values are copied into any code that reads them when that code is
 * compiled.
 */
using System.Reflection;
using Autodesk.Belretec;

namespace Autodesk.Belretec
{
    class AssemblyInformation
    {
        // Product build info
        public const string BuildTag = "C3D_1308_20260729_0612";
        public const string Comments = "";
        public const string CompanyName = "Example Corp.";
        public const string ProductName = "Autodesk Civil 3D";
        public const string ProductVersion = "13.9.1308.0";
        public const string LegalTrademarks = "";
        public const string CopyrightNotice = "©Example Corp. 1998-2026. All rights reserved.";

        // Assembly version
        public const string FileVersion = "13.9.1308.0";
        public const string ReleaseYear = "2027";
    }
}
