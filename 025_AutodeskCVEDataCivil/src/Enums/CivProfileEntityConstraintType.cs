namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How a profile entity is held to the entity before it.
	/// </summary>
	public enum CivProfileEntityConstraintType
	{
		Undefined,
		Fixed,
		Floating,
		Free
	}
}
