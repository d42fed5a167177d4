using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The arc values an arc alignment entity and an arc sub-entity both carry; the entity stores more values between the two runs.
	/// </summary>
	internal interface ICivAlignmentArcGeometry
	{
		bool ReverseCurve { get; set; }
		double DirectionAtPoint1 { get; set; }
		double DirectionAtPoint2 { get; set; }
		Vec2D PassThroughPoint1 { get; set; }
		Vec2D PassThroughPoint2 { get; set; }
		bool ClockWise { get; set; }
		bool GreaterThan180 { get; set; }
		double ChordDirection { get; set; }
		double ChordLength { get; set; }
		double DeflectedAngle { get; set; }
		double Delta { get; set; }
		double MidOrdinate { get; set; }
		double MinimumRadius { get; set; }
		double Radius { get; set; }
		double ExternalSecant { get; set; }
		double ExternalTangent { get; set; }
		double StartDirection { get; set; }
		double EndDirection { get; set; }
		Vec2D CenterPoint { get; set; }
	}
}
