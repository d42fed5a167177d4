namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-curve-spiral-curve-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySCSCS : CivAlignmentEntity
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralCurveSpiralCurveSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntityArc Arc1 { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntityArc Arc2 { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntitySpiral Spiral1 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral Spiral2 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral Spiral3 { get; } = new CivAlignmentSubEntitySpiral();
	}
}
