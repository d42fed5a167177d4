/*
 * Holds build and product metadata as compile-time string constants. C# copies constant values
 * into any code that reads them, so changing one here means rebuilding that code too.
 */
namespace Autodesk.Belretec
{
    internal class AssemblyInformation
    {
        public const string BuildTag = @"C3D_1308_20260729_0612";
        public const string Comments = @"";
        public const string CompanyName = @"Autodesk, Inc.";
        public const string ProductName = @"Autodesk Civil 3D";
        public const string ProductVersion = @"13.9.1308.0";
        public const string LegalTrademarks = @"";
        public const string CopyrightNotice = @"©Autodesk, Inc. 1998-2026. All rights reserved.";
        public const string FileVersion = @"13.9.1308.0";
        public const string ReleaseYear = @"2027";
    }
}
