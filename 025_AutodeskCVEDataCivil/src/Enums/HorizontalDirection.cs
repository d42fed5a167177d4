namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A side seen along a baseline.
	/// </summary>
	public enum HorizontalDirection
	{
		Left,
		Right
	}
}
