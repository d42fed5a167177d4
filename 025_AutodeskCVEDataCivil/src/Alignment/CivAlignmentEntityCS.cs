namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A curve-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntityCS : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.CurveSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntityArc Arc { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntitySpiral SpiralOut { get; } = new CivAlignmentSubEntitySpiral();
	}
}
