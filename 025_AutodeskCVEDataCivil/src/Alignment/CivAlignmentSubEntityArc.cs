using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// An arc sub-entity of an alignment entity.
	/// </summary>
	public class CivAlignmentSubEntityArc : CivAlignmentSubEntity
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
			ReverseCurve = false;
			DirectionAtPoint1 = 0.0;
			DirectionAtPoint2 = 0.0;
			PassThroughPoint1 = Vec2D.Zero;
			PassThroughPoint2 = Vec2D.Zero;
			ClockWise = false;
			GreaterThan180 = false;
			ChordDirection = 0.0;
			ChordLength = 0.0;
			DeflectedAngle = 0.0;
			Delta = 0.0;
			MidOrdinate = 0.0;
			MinimumRadius = 0.0;
			Radius = 0.0;
			ExternalSecant = 0.0;
			ExternalTangent = 0.0;
			StartDirection = 0.0;
			EndDirection = 0.0;
			CenterPoint = Vec2D.Zero;
			PIPoint = Vec2D.Zero;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			ReverseCurve = br.ReadBoolean();
			DirectionAtPoint1 = br.ReadDouble();
			DirectionAtPoint2 = br.ReadDouble();
			PassThroughPoint1 = IoHelper.ReadVec2D(br);
			PassThroughPoint2 = IoHelper.ReadVec2D(br);
			ClockWise = br.ReadBoolean();
			GreaterThan180 = br.ReadBoolean();
			ChordDirection = br.ReadDouble();
			ChordLength = br.ReadDouble();
			DeflectedAngle = br.ReadDouble();
			Delta = br.ReadDouble();
			MidOrdinate = br.ReadDouble();
			MinimumRadius = br.ReadDouble();
			Radius = br.ReadDouble();
			ExternalSecant = br.ReadDouble();
			ExternalTangent = br.ReadDouble();
			StartDirection = br.ReadDouble();
			EndDirection = br.ReadDouble();
			CenterPoint = IoHelper.ReadVec2D(br);
			PIPoint = IoHelper.ReadVec2D(br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			bw.Write(ReverseCurve);
			bw.Write(DirectionAtPoint1);
			bw.Write(DirectionAtPoint2);
			IoHelper.Write(bw, PassThroughPoint1);
			IoHelper.Write(bw, PassThroughPoint2);
			bw.Write(ClockWise);
			bw.Write(GreaterThan180);
			bw.Write(ChordDirection);
			bw.Write(ChordLength);
			bw.Write(DeflectedAngle);
			bw.Write(Delta);
			bw.Write(MidOrdinate);
			bw.Write(MinimumRadius);
			bw.Write(Radius);
			bw.Write(ExternalSecant);
			bw.Write(ExternalTangent);
			bw.Write(StartDirection);
			bw.Write(EndDirection);
			IoHelper.Write(bw, CenterPoint);
			IoHelper.Write(bw, PIPoint);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("ReverseCurve             : {0}\n", ReverseCurve);
			sb.AppendFormat("DirectionAtPoint1        : {0}\n", DirectionAtPoint1);
			sb.AppendFormat("DirectionAtPoint2        : {0}\n", DirectionAtPoint2);
			sb.AppendFormat("PassThroughPoint1        : {0}\n", PassThroughPoint1);
			sb.AppendFormat("PassThroughPoint2        : {0}\n", PassThroughPoint2);
			sb.AppendFormat("ClockWise                : {0}\n", ClockWise);
			sb.AppendFormat("GreaterThan180           : {0}\n", GreaterThan180);
			sb.AppendFormat("ChordDirection           : {0}\n", ChordDirection);
			sb.AppendFormat("ChordLength              : {0}\n", ChordLength);
			sb.AppendFormat("DeflectedAngle           : {0}\n", DeflectedAngle);
			sb.AppendFormat("Delta                    : {0}\n", Delta);
			sb.AppendFormat("MidOrdinate              : {0}\n", MidOrdinate);
			sb.AppendFormat("MinimumRadius            : {0}\n", MinimumRadius);
			sb.AppendFormat("Radius                   : {0}\n", Radius);
			sb.AppendFormat("ExternalSecant           : {0}\n", ExternalSecant);
			sb.AppendFormat("ExternalTangent          : {0}\n", ExternalTangent);
			sb.AppendFormat("StartDirection           : {0}\n", StartDirection);
			sb.AppendFormat("EndDirection             : {0}\n", EndDirection);
			sb.AppendFormat("CenterPoint              : {0}\n", CenterPoint);
			sb.AppendFormat("PIPoint                  : {0}\n", PIPoint);

			return sb.ToString();
		}
	}
}
