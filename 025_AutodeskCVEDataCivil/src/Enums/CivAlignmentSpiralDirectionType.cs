namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The turning direction of a spiral.
	/// </summary>
	public enum CivAlignmentSpiralDirectionType
	{
		Undefined,
		Left,
		Right
	}
}
