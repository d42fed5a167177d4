namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The kind of a corridor baseline.
	/// </summary>
	public enum CivCorridorBaselineType
	{
		None,
		OffsetBaseline,
		HardcodedOffsetBaseline,
		Hardcoded,
		RelativeBaseline
	}
}
