namespace AeccHydroFeaturesLib
{
    namespace Autodesk.Belretec
    {
        /// <summary>
        /// These constants are the build and product identifiers for this assembly.
        /// </summary>
        internal sealed class AssemblyInformation
        {
            public const string BuildTag = "C3D_1308_20260729_0612";
            public const string Comments = "";
            public const string CompanyName = "Example Corporation";
            public const string ProductName = "Example Civil 3D";
            public const string ProductVersion = "13.9.1308.0";
            public const string LegalTrademarks = "";
            public const string CopyrightNotice = "©Example Corporation 1998-2026. All rights reserved.";
            public const string FileVersion = "13.9.1308.0";
            public const string ReleaseYear = "2027";
        }
    }
}
