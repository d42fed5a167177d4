namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How a profile entity is held to the entity after it.
	/// </summary>
	public enum CivProfileEntityVerticalConstraintType
	{
		Undefined,
		Fixed,
		Floating,
		Free
	}
}
