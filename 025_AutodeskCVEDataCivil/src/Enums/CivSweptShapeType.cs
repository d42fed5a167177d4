namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The cross-section shape of a pipe.
	/// </summary>
	public enum CivSweptShapeType
	{
		Undefined,
		Circular,
		Elliptical,
		EggShaped,
		Rectangular,
		Arched,
		HorizontalElliptical,
		CustomShape
	}
}
