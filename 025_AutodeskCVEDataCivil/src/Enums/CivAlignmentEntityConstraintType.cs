namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How an alignment entity is held to its neighbours.
	/// </summary>
	public enum CivAlignmentEntityConstraintType
	{
		Undefined,
		Fixed,
		Floating,
		Free
	}
}
