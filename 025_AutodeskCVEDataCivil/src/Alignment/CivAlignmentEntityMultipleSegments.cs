namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A multiple-segment alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntityMultipleSegments : CivAlignmentEntityConstrained
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.MultipleSegments; } }
	}
}
