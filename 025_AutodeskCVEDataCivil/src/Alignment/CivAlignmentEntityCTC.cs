namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A curve-line-curve alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntityCTC : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.CurveLineCurve; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntityArc Arc1 { get; } = new CivAlignmentSubEntityArc();
		public CivAlignmentSubEntityLine Tangent { get; } = new CivAlignmentSubEntityLine();
		public CivAlignmentSubEntityArc Arc2 { get; } = new CivAlignmentSubEntityArc();
	}
}
