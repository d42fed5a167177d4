namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-curve-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySCS : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralCurveSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntitySpiral SpiralIn { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntityArc Arc { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntitySpiral SpiralOut { get; } = new CivAlignmentSubEntitySpiral();
	}
}
