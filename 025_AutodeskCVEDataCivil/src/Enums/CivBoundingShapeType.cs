namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The bounding shape of a pipe-network structure.
	/// </summary>
	public enum CivBoundingShapeType
	{
		Undefined,
		Box,
		Cylinder,
		Sphere
	}
}
