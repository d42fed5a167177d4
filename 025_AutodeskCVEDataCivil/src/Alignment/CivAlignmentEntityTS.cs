namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A line-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntityTS : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.LineSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntityLine Tangent { get; } = new CivAlignmentSubEntityLine();
		public CivAlignmentSubEntitySpiral SpiralOut { get; } = new CivAlignmentSubEntitySpiral();
	}
}
