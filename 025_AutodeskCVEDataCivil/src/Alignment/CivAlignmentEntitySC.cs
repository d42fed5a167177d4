namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-curve alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySC : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralCurve; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntitySpiral SpiralIn { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntityArc Arc { get; } = new CivAlignmentSubEntityArc();
	}
}
