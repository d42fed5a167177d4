namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-line-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySTS : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralLineSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntitySpiral SpiralIn { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntityLine Tangent { get; } = new CivAlignmentSubEntityLine();
		public CivAlignmentSubEntitySpiral SpiralOut { get; } = new CivAlignmentSubEntitySpiral();
	}
}
