namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Which line of a pipe stays in place when the pipe is resized.
	/// </summary>
	public enum CivHoldOnResizeType
	{
		None,
		Centerline,
		Crown,
		Invert
	}
}
