namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-line alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntityST : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralLine; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntitySpiral SpiralIn { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntityLine Tangent { get; } = new CivAlignmentSubEntityLine();
	}
}
