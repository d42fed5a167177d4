namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Whether a vertical curve is a crest or a sag.
	/// </summary>
	public enum CivProfileEntityVerticalCurveType
	{
		Undefined,
		Crest,
		Sag
	}
}
