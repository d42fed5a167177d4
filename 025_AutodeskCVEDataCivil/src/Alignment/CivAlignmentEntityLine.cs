using System;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A line (tangent) alignment entity.
	/// </summary>
	public class CivAlignmentEntityLine : CivAlignmentEntity
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.Line; } }

		public CivAlignmentEntityConstraintType Constraint2 { get; set; }
		public int CurveGroupIndex { get; set; }
		public int CurveGroupSubEntityIndex { get; set; }
		public double Direction { get; set; }
		public Vec2D MidPoint { get; set; }
		public Vec2D PassThroughPoint1 { get; set; }
		public Vec2D PassThroughPoint2 { get; set; }

		public CivAlignmentEntityLine()
		{
			Constraint2 = CivAlignmentEntityConstraintType.Undefined;
			CurveGroupIndex = 0;
			CurveGroupSubEntityIndex = 0;
			Direction = 0.0;
			MidPoint = Vec2D.Zero;
			PassThroughPoint1 = Vec2D.Zero;
			PassThroughPoint2 = Vec2D.Zero;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			Constraint2 = (CivAlignmentEntityConstraintType)Enum.Parse(typeof(CivAlignmentEntityConstraintType), IoHelper.ReadString(br));
			CurveGroupIndex = br.ReadInt32();
			CurveGroupSubEntityIndex = br.ReadInt32();
			Direction = br.ReadDouble();
			MidPoint = IoHelper.ReadVec2D(br);
			PassThroughPoint1 = IoHelper.ReadVec2D(br);
			PassThroughPoint2 = IoHelper.ReadVec2D(br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			IoHelper.Write(bw, Constraint2.ToString());
			bw.Write(CurveGroupIndex);
			bw.Write(CurveGroupSubEntityIndex);
			bw.Write(Direction);
			IoHelper.Write(bw, MidPoint);
			IoHelper.Write(bw, PassThroughPoint1);
			IoHelper.Write(bw, PassThroughPoint2);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("Constraint2              : {0}\n", Constraint2);
			sb.AppendFormat("CurveGroupIndex          : {0}\n", CurveGroupIndex);
			sb.AppendFormat("CurveGroupSubEntityIndex : {0}\n", CurveGroupSubEntityIndex);
			sb.AppendFormat("Direction                : {0}\n", Direction);
			sb.AppendFormat("MidPoint                 : {0}\n", MidPoint);
			sb.AppendFormat("PassThroughPoint1        : {0}\n", PassThroughPoint1);
			sb.AppendFormat("PassThroughPoint2        : {0}\n", PassThroughPoint2);

			return sb.ToString();
		}
	}
}
