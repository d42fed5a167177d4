using System;

namespace Autodesk.Belretec
{
	/// <summary>
	/// const values are compiled into every assembly that reads them, so changing one needs those
	/// assemblies rebuilt.
	/// </summary>
	internal class AssemblyInformation
	{
		public const String BuildTag = "C3D_1308_20260729_0612";
		public const String Comments = "";
		public const String CompanyName = "Example Company, Inc.";
		public const String ProductName = "Example Company Civil 3D";
		public const String ProductVersion = "13.9.1308.0";
		public const String LegalTrademarks = "";
		public const String CopyrightNotice = "©Example Company, Inc. 1998-2026. All rights reserved.";
		public const String FileVersion = "13.9.1308.0";
		public const String ReleaseYear = "2027";
	}
}
