namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The kind of an alignment sub-entity.
	/// </summary>
	public enum CivAlignmentSubEntityType
	{
		Undefined,
		Line,
		Arc,
		Spiral
	}
}
