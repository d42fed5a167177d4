namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How an alignment was created.
	/// </summary>
	public enum CivAlignmentCreationType
	{
		Undefined,
		OffsetAlignmentAtDistance
	}
}
