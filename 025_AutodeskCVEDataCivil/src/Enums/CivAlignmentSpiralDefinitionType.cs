namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The mathematical definition of a spiral.
	/// </summary>
	public enum CivAlignmentSpiralDefinitionType
	{
		Undefined,
		Clothoid,
		SineHalfWave,
		JapaneseCubic,
		Bloss,
		CubicParabola,
		Sinusoidal,
		Cosinusoidal,
		OffsetHalfWave,
		OffsetClothoid,
		OffsetCubic,
		OffsetBloss
	}
}
