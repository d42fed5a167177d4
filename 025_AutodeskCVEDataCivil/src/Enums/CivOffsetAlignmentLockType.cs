namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// What an offset alignment's ends are locked to.
	/// </summary>
	public enum CivOffsetAlignmentLockType
	{
		Undefined,
		ByStation,
		ByPercentage
	}
}
