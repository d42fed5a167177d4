namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The kind of a profile entity.
	/// </summary>
	public enum CivProfileEntityType
	{
		Undefined,
		Tangent,
		Circular,
		ParabolaSymmetric,
		ParabolaAsymmetric,
		SymmetricParabola
	}
}
