namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-curve-spiral-curve-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySCSCS : CivAlignmentEntity
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralCurveSpiralCurveSpiral; } }
	}
}
