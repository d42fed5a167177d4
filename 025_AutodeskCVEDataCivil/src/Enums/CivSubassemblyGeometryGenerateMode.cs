namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How a subassembly's geometry is generated.
	/// </summary>
	public enum CivSubassemblyGeometryGenerateMode
	{
		Undefined,
		MacroBased,
		DotNetCode
	}
}
