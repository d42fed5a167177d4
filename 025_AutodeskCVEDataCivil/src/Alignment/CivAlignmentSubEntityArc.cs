/*
 * An arc part that adds full arc geometry and a PI point to the common sub-entity fields. Read,
 * Write and AsText call the base first, then the start and end halves of CivAlignmentArcGeometry,
 * and the PI point last. All three methods must keep this sequence so the binary layout and the
 * text stay aligned.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// An arc sub-entity of an alignment entity.
	/// </summary>
	public class CivAlignmentSubEntityArc : CivAlignmentSubEntity, ICivAlignmentArcGeometry
	{
		public override CivAlignmentSubEntityType SubEntityType { get { return CivAlignmentSubEntityType.Arc; } }

		public bool ReverseCurve { get; set; }
		public double DirectionAtPoint1 { get; set; }
		public double DirectionAtPoint2 { get; set; }
		public Vec2D PassThroughPoint1 { get; set; }
		public Vec2D PassThroughPoint2 { get; set; }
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
		public Vec2D PIPoint { get; set; }

		public CivAlignmentSubEntityArc()
		{
			// PIPoint is set here too; it is read and written outside the helper's start and end
			// steps.
			CivAlignmentArcGeometry.Reset(this);
			PIPoint = Vec2D.Zero;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			// Start half before end half, as in Write; swapping them would load end values into
			// the start fields.
			CivAlignmentArcGeometry.ReadStart(this, br);
			CivAlignmentArcGeometry.ReadEnd(this, br);
			// PIPoint is the final value of an arc part, after both helper halves.
			PIPoint = IoHelper.ReadVec2D(br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			CivAlignmentArcGeometry.WriteStart(this, bw);
			CivAlignmentArcGeometry.WriteEnd(this, bw);
			IoHelper.Write(bw, PIPoint);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			CivAlignmentArcGeometry.AppendTextStart(this, sb);
			CivAlignmentArcGeometry.AppendTextEnd(this, sb);
			sb.AppendFormat("PIPoint                  : {0}\n", PIPoint);

			return sb.ToString();
		}
	}
}
