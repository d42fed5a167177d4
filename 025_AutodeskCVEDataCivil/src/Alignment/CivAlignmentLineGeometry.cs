/*
 * Shared helpers that give every ICivAlignmentLineGeometry one stored layout: a double for the
 * direction, then the midpoint and the two pass-through points as Vec2D values. Line entities and
 * line sub-entities call these after their own fields. Changing the order here changes both
 * layouts at once, and Reset, Read, Write and AppendText must keep the same four values.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Reads, writes and lists the values of <see cref="ICivAlignmentLineGeometry"/> in their file order.
	/// </summary>
	internal static class CivAlignmentLineGeometry
	{
		/// <summary>Sets the values to zero.</summary>
		public static void Reset(ICivAlignmentLineGeometry line)
		{
			line.Direction = 0.0;
			line.MidPoint = Vec2D.Zero;
			line.PassThroughPoint1 = Vec2D.Zero;
			line.PassThroughPoint2 = Vec2D.Zero;
		}

		public static void Read(ICivAlignmentLineGeometry line, BinaryReader br)
		{
			// The reader must already sit just past the caller's own fields; the direction takes 8
			// bytes before the three points.
			line.Direction = br.ReadDouble();
			line.MidPoint = IoHelper.ReadVec2D(br);
			line.PassThroughPoint1 = IoHelper.ReadVec2D(br);
			line.PassThroughPoint2 = IoHelper.ReadVec2D(br);
		}

		public static void Write(ICivAlignmentLineGeometry line, BinaryWriter bw)
		{
			// Same sequence as Read: direction first, then midpoint, then pass-through points 1
			// and 2.
			bw.Write(line.Direction);
			IoHelper.Write(bw, line.MidPoint);
			IoHelper.Write(bw, line.PassThroughPoint1);
			IoHelper.Write(bw, line.PassThroughPoint2);
		}

		public static void AppendText(ICivAlignmentLineGeometry line, StringBuilder sb)
		{
			sb.AppendFormat("Direction                : {0}\n", line.Direction);
			sb.AppendFormat("MidPoint                 : {0}\n", line.MidPoint);
			sb.AppendFormat("PassThroughPoint1        : {0}\n", line.PassThroughPoint1);
			sb.AppendFormat("PassThroughPoint2        : {0}\n", line.PassThroughPoint2);
		}
	}
}
