namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-spiral-curve-spiral-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySSCSS : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralSpiralCurveSpiralSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntityArc Arc { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntitySpiral Spiral1 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral Spiral2 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral Spiral3 { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral Spiral4 { get; } = new CivAlignmentSubEntitySpiral();
	}
}
