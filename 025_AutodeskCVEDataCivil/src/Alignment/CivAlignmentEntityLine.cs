/*
 * A line entity stored as the constrained-entity data, then two Int32 curve-group indexes, then
 * the shared line geometry block. Read, Write and AsText call the base first and then
 * CivAlignmentLineGeometry. Line sub-entities use the same helper, so direction, midpoint and the
 * two pass-through points have one layout in both.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A line (tangent) alignment entity.
	/// </summary>
	public class CivAlignmentEntityLine : CivAlignmentEntityConstrained, ICivAlignmentLineGeometry
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.Line; } }

		public int CurveGroupIndex { get; set; }
		public int CurveGroupSubEntityIndex { get; set; }
		public double Direction { get; set; }
		public Vec2D MidPoint { get; set; }
		public Vec2D PassThroughPoint1 { get; set; }
		public Vec2D PassThroughPoint2 { get; set; }

		public CivAlignmentEntityLine()
		{
			CurveGroupIndex = 0;
			CurveGroupSubEntityIndex = 0;
			// Zeroes direction and the three points through the shared helper.
			CivAlignmentLineGeometry.Reset(this);
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			// Must match Write step for step: two 4-byte integers before the geometry block, or
			// every later value is read from the wrong offset.
			CurveGroupIndex = br.ReadInt32();
			CurveGroupSubEntityIndex = br.ReadInt32();
			CivAlignmentLineGeometry.Read(this, br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			bw.Write(CurveGroupIndex);
			bw.Write(CurveGroupSubEntityIndex);
			CivAlignmentLineGeometry.Write(this, bw);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("CurveGroupIndex          : {0}\n", CurveGroupIndex);
			sb.AppendFormat("CurveGroupSubEntityIndex : {0}\n", CurveGroupSubEntityIndex);
			CivAlignmentLineGeometry.AppendText(this, sb);

			return sb.ToString();
		}
	}
}
