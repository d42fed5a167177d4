/*
 * Stores an arc alignment entity: the shared arc geometry members plus curve group indices, a
 * third pass-through point and a PI station. Read, Write and AsText all follow one order. That
 * order is the base entity data, the two group indices, the geometry start block,
 * PassThroughPoint3 and PIStation, then the geometry end block.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// An arc (curve) alignment entity.
	/// </summary>
	public class CivAlignmentEntityArc : CivAlignmentEntityConstrained, ICivAlignmentArcGeometry
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.Arc; } }

		public int CurveGroupIndex { get; set; }
		public int CurveGroupSubEntityIndex { get; set; }
		public bool ReverseCurve { get; set; }
		public double DirectionAtPoint1 { get; set; }
		public double DirectionAtPoint2 { get; set; }
		public Vec2D PassThroughPoint1 { get; set; }
		public Vec2D PassThroughPoint2 { get; set; }
		public Vec2D PassThroughPoint3 { get; set; }
		public double PIStation { get; set; }
		public bool ClockWise { get; set; }
		public bool GreaterThan180 { get; set; }
		public double ChordDirection { get; set; }
		public double ChordLength { get; set; }
		public double DeflectedAngle { get; set; }
		public double Delta { get; set; }
		public double MidOrdinate { get; set; }
		public double MinimumRadius { get; set; }
		public double Radius { get; set; }
		public double ExternalSecant { get; set; }
		public double ExternalTangent { get; set; }
		public double StartDirection { get; set; }
		public double EndDirection { get; set; }
		public Vec2D CenterPoint { get; set; }

		public CivAlignmentEntityArc()
		{
			CurveGroupIndex = 0;
			CurveGroupSubEntityIndex = 0;
			// Reset clears only the interface members, so PassThroughPoint3 and PIStation are
			// zeroed separately on the next lines.
			CivAlignmentArcGeometry.Reset(this);
			PassThroughPoint3 = Vec2D.Zero;
			PIStation = 0.0;
		}

		public override void Read(BinaryReader br)
		{
			// The base entity's data comes first in the stream, so it has to be read before the
			// group indices.
			base.Read(br);

			CurveGroupIndex = br.ReadInt32();
			CurveGroupSubEntityIndex = br.ReadInt32();
			CivAlignmentArcGeometry.ReadStart(this, br);
			// These two values sit between the shared blocks, in the same place Write puts them.
			// Moving them before ReadStart or after ReadEnd would misread every stream that Write
			// produced.
			PassThroughPoint3 = IoHelper.ReadVec2D(br);
			PIStation = br.ReadDouble();
			CivAlignmentArcGeometry.ReadEnd(this, br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			bw.Write(CurveGroupIndex);
			bw.Write(CurveGroupSubEntityIndex);
			CivAlignmentArcGeometry.WriteStart(this, bw);
			IoHelper.Write(bw, PassThroughPoint3);
			bw.Write(PIStation);
			CivAlignmentArcGeometry.WriteEnd(this, bw);
		}

		public override string AsText()
		{
			// Starts from the base text, so the arc's lines follow the inherited ones in the same
			// padded label format.
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("CurveGroupIndex          : {0}\n", CurveGroupIndex);
			sb.AppendFormat("CurveGroupSubEntityIndex : {0}\n", CurveGroupSubEntityIndex);
			CivAlignmentArcGeometry.AppendTextStart(this, sb);
			sb.AppendFormat("PassThroughPoint3        : {0}\n", PassThroughPoint3);
			sb.AppendFormat("PIStation                : {0}\n", PIStation);
			CivAlignmentArcGeometry.AppendTextEnd(this, sb);

			return sb.ToString();
		}
	}
}
