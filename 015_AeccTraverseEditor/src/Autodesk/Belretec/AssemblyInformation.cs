namespace Autodesk.Belretec;

using System.Resources;

internal class AssemblyInformation
{

	public const string ReleaseYear = "2027";
	/// <summary>
	/// As const fields, these values are copied into any referencing code when it compiles, so
	/// changing them requires rebuilding every user.
	/// </summary>
	public const string ProductVersion = "13.9.1308.0";
	public const string FileVersion = "13.9.1308.0";
	/// <summary>
	/// Product Info
	/// </summary>
	public const string ProductName = "Autodesk Civil 3D";

	public const string CompanyName = "Autodesk, Inc.";
	public const string Comments = "";
	public const string LegalTrademarks = "";
	public const string BuildTag = "C3D_1308_20260729_0612";
	public const string CopyrightNotice = "©Autodesk, Inc. 1998-2026. All rights reserved.";

}
