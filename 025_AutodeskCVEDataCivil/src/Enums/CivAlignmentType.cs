namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The use of an alignment.
	/// </summary>
	public enum CivAlignmentType
	{
		Undefined,
		Centerline,
		Offset,
		CurbReturn,
		Rail,
		Utility,
		Miscellaneous,
		Curbs,
		Ditches,
		Breaklines,
		BreaklineWalls
	}
}
