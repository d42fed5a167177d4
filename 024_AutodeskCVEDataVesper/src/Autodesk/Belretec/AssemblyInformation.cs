namespace Autodesk.Belretec {
    /// <summary>
    /// Generally used for copyright.
    /// </summary>
    internal class AssemblyInformation {
        #region Fields
        /// <summary>
        /// A build tag is central to the Civil 3D build and packaging environment.
        /// The build tag indicates the Civil 3D version, release candidate number, and month/day and time
        /// of the build.
        /// It also appears as part of the AboutBox, and is buried in the development assemblies.
        /// Each build is tagged in the Civil 3D source code repository as well.
        /// </summary>
        public const string BuildTag = "C3D_1308_20260729_0612";
        /// <summary>
        /// These values are compile-time constants, so any assembly that references them keeps the
        /// copy baked in when it was built until it is rebuilt.
        /// </summary>
        public const string Comments = "";
        public const string CompanyName = "Autodesk, Inc.";
        public const string ProductName = "Autodesk Civil 3D";
        public const string ProductVersion = "13.9.1308.0";
        public const string LegalTrademarks = "";
        public const string CopyrightNotice = "©Autodesk, Inc. 1998-2026. All rights reserved.";
#pragma warning disable 169
        public const string FileVersion = "13.9.1308.0";
        public const string ReleaseYear = "2027";
#pragma warning restore 169
        #endregion
    }
}
