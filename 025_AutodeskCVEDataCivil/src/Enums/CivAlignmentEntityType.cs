namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The kind of an alignment entity, named by its sub-entities in order.
	/// </summary>
	public enum CivAlignmentEntityType
	{
		Undefined,
		Line,
		Arc,
		Spiral,
		SpiralCurveSpiral,
		SpiralLineSpiral,
		SpiralLine,
		LineSpiral,
		SpiralCurve,
		CurveSpiral,
		SpiralSpiralCurveSpiralSpiral,
		SpiralCurveSpiralCurveSpiral,
		SpiralCurveSpiralSpiralCurveSpiral,
		SpiralSpiral,
		SpiralSpiralCurve,
		CurveSpiralSpiral,
		MultipleSegments,
		CurveLineCurve,
		CurveReverseCurve,
		CurveCurveReverseCurve
	}
}
