/*
 * A line part stored as the common sub-entity fields followed by the line geometry block from
 * CivAlignmentLineGeometry, the same block line entities write after their own fields.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A line sub-entity of an alignment entity.
	/// </summary>
	public class CivAlignmentSubEntityLine : CivAlignmentSubEntity, ICivAlignmentLineGeometry
	{
		public override CivAlignmentSubEntityType SubEntityType { get { return CivAlignmentSubEntityType.Line; } }

		public double Direction { get; set; }
		public Vec2D MidPoint { get; set; }
		public Vec2D PassThroughPoint1 { get; set; }
		public Vec2D PassThroughPoint2 { get; set; }

		public CivAlignmentSubEntityLine()
		{
			// Direction and the three points start at zero; the base fields keep their defaults.
			CivAlignmentLineGeometry.Reset(this);
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			CivAlignmentLineGeometry.Read(this, br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			CivAlignmentLineGeometry.Write(this, bw);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			CivAlignmentLineGeometry.AppendText(this, sb);

			return sb.ToString();
		}
	}
}
