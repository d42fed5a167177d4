using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A line sub-entity of an alignment entity.
	/// </summary>
	public class CivAlignmentSubEntityLine : CivAlignmentSubEntity
	{
		public override CivAlignmentSubEntityType SubEntityType { get { return CivAlignmentSubEntityType.Line; } }

		public double Direction { get; set; }
		public Vec2D MidPoint { get; set; }
		public Vec2D PassThroughPoint1 { get; set; }
		public Vec2D PassThroughPoint2 { get; set; }

		public CivAlignmentSubEntityLine()
		{
			Direction = 0.0;
			MidPoint = Vec2D.Zero;
			PassThroughPoint1 = Vec2D.Zero;
			PassThroughPoint2 = Vec2D.Zero;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			Direction = br.ReadDouble();
			MidPoint = IoHelper.ReadVec2D(br);
			PassThroughPoint1 = IoHelper.ReadVec2D(br);
			PassThroughPoint2 = IoHelper.ReadVec2D(br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			bw.Write(Direction);
			IoHelper.Write(bw, MidPoint);
			IoHelper.Write(bw, PassThroughPoint1);
			IoHelper.Write(bw, PassThroughPoint2);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("Direction                : {0}\n", Direction);
			sb.AppendFormat("MidPoint                 : {0}\n", MidPoint);
			sb.AppendFormat("PassThroughPoint1        : {0}\n", PassThroughPoint1);
			sb.AppendFormat("PassThroughPoint2        : {0}\n", PassThroughPoint2);

			return sb.ToString();
		}
	}
}
