namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A curve-reverse-curve alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntityCRC : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.CurveReverseCurve; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntityArc Arc1 { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntityArc Arc2 { get; } = new CivAlignmentSubEntityArc();
	}
}
