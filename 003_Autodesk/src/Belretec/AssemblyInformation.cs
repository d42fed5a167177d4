namespace Autodesk.Belretec
{
    /// <summary>
    /// Constants so they can be used in attributes at compile time. ProductVersion and FileVersion
    /// carry the same value here.
    /// </summary>
    class AssemblyInformation
    {
        public const string BuildTag ="C3D_3893.0";
        public const string Comments = "";
        public const string CompanyName = "Autodesk, Inc.";
        public const string ProductName = "Autodesk Civil 3D";
        public const string ProductVersion = "13.2.3893.0";
        public const string LegalTrademarks = "";
        public const string CopyrightNotice = "©Autodesk, Inc. 1998-2021. All rights reserved.";
        public const string FileVersion = "13.2.3893.0";
    }

}
