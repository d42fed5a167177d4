using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The line values a line alignment entity and a line sub-entity both carry.
	/// </summary>
	internal interface ICivAlignmentLineGeometry
	{
		double Direction { get; set; }
		Vec2D MidPoint { get; set; }
		Vec2D PassThroughPoint1 { get; set; }
		Vec2D PassThroughPoint2 { get; set; }
	}
}
