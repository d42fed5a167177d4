/*
 * A spiral part stored as the common sub-entity fields followed by the spiral geometry block from
 * CivAlignmentSpiralGeometry: one boolean, fifteen doubles and two points. Nothing is written
 * after the block, so this layout matches the spiral entity's only within the block itself.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral sub-entity of an alignment entity.
	/// </summary>
	public class CivAlignmentSubEntitySpiral : CivAlignmentSubEntity, ICivAlignmentSpiralGeometry
	{
		public override CivAlignmentSubEntityType SubEntityType { get { return CivAlignmentSubEntityType.Spiral; } }

		public bool Compound { get; set; }
		public double AValue { get; set; }
		public double KValue { get; set; }
		public double PValue { get; set; }
		public double ShortTangent { get; set; }
		public double LongTangent { get; set; }
		public double RadiusIn { get; set; }
		public double RadiusOut { get; set; }
		public double StartDirection { get; set; }
		public double EndDirection { get; set; }
		public double TotalX { get; set; }
		public double TotalY { get; set; }
		public double Delta { get; set; }
		public double MinimumTransitionLength { get; set; }
		public double SPIAngle { get; set; }
		public double SPIStation { get; set; }
		public Vec2D RadialPoint { get; set; }
		public Vec2D SPIPoint { get; set; }
		// Kind, turn and definition of the spiral; kept in memory, not written.
		public CivAlignmentSpiralCurveType CurveType { get; set; }
		public CivAlignmentSpiralDirectionType Direction { get; set; }
		public CivAlignmentSpiralDefinitionType SpiralDefinition { get; set; }

		public CivAlignmentSubEntitySpiral()
		{
			// Only the geometry values are reset; CurveType, Direction and SpiralDefinition keep
			// their enums' zero value.
			CivAlignmentSpiralGeometry.Reset(this);
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			// The block follows the base fields directly, the same order Write uses.
			CivAlignmentSpiralGeometry.Read(this, br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			CivAlignmentSpiralGeometry.Write(this, bw);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			CivAlignmentSpiralGeometry.AppendText(this, sb);

			return sb.ToString();
		}
	}
}
