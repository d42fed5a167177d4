namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How a profile was made.
	/// </summary>
	public enum CivProfileType
	{
		Undefined,
		Surface,
		Layout,
		Offset,
		Superimposed,
		Corridor,
		File
	}
}
