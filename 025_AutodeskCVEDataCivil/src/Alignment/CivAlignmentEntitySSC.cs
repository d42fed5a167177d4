namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-spiral-curve alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySSC : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralSpiralCurve; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntitySpiral Spiral1 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral Spiral2 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntityArc Arc { get; } = new CivAlignmentSubEntityArc();
	}
}
