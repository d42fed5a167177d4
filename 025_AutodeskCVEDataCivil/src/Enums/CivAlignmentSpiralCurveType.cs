namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Whether a spiral runs into or out of its curve.
	/// </summary>
	public enum CivAlignmentSpiralCurveType
	{
		Undefined,
		InCurve,
		OutCurve
	}
}
