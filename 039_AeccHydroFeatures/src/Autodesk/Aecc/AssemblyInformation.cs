using Microsoft.VisualBasic.CompilerServices;

namespace AeccHydroFeatures.Autodesk.Aecc;

/// <summary>
/// Lets Visual Basic code use these constants without the class name.
/// </summary>
[StandardModule]
internal sealed class AssemblyInformation
{
	/// <summary>
	/// Const values are compiled into the code that reads them, so a change here takes effect only
	/// after that code is rebuilt.
	/// </summary>
	public const string BuildTag = "C3D_1308_20260729_0612";

	public const string Comments = "";

	public const string CompanyName = "Autodesk, Inc.";

	public const string ProductName = "Autodesk Civil 3D";

	public const string ProductVersion = "13.9.1308.0";

	public const string LegalTrademarks = "";

	public const string CopyrightNotice = "©Autodesk, Inc. 1998-2026. All rights reserved.";

	public const string FileVersion = "13.9.1308.0";

	public const string ReleaseYear = "2027";
}
