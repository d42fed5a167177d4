using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The spiral values a spiral alignment entity and a spiral sub-entity both carry.
	/// </summary>
	internal interface ICivAlignmentSpiralGeometry
	{
		bool Compound { get; set; }
		double AValue { get; set; }
		double KValue { get; set; }
		double PValue { get; set; }
		double ShortTangent { get; set; }
		double LongTangent { get; set; }
		double RadiusIn { get; set; }
		double RadiusOut { get; set; }
		double StartDirection { get; set; }
		double EndDirection { get; set; }
		double TotalX { get; set; }
		double TotalY { get; set; }
		double Delta { get; set; }
		double MinimumTransitionLength { get; set; }
		double SPIAngle { get; set; }
		double SPIStation { get; set; }
		Vec2D RadialPoint { get; set; }
		Vec2D SPIPoint { get; set; }
	}
}
