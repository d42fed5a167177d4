/*
 * Gives every implementer of ICivAlignmentArcGeometry the same code to clear, read, write and list
 * its arc values. The stream work is split into a start block and an end block, so an implementer
 * can place its own fields between them. CivAlignmentEntityArc does this with PassThroughPoint3
 * and PIStation. For each block, the Read, Write and AppendText methods visit the same members in
 * the same order, and Reset covers every member of both blocks.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Reads, writes and lists the values of <see cref="ICivAlignmentArcGeometry"/> in their file order.
	/// </summary>
	internal static class CivAlignmentArcGeometry
	{
		/// <summary>Sets the values to zero.</summary>
		public static void Reset(ICivAlignmentArcGeometry arc)
		{
			// Only interface members are cleared. Any field an implementer keeps between the
			// blocks has to be reset by that implementer.
			arc.ReverseCurve = false;
			arc.DirectionAtPoint1 = 0.0;
			arc.DirectionAtPoint2 = 0.0;
			arc.PassThroughPoint1 = Vec2D.Zero;
			arc.PassThroughPoint2 = Vec2D.Zero;
			arc.ClockWise = false;
			arc.GreaterThan180 = false;
			arc.ChordDirection = 0.0;
			arc.ChordLength = 0.0;
			arc.DeflectedAngle = 0.0;
			arc.Delta = 0.0;
			arc.MidOrdinate = 0.0;
			arc.MinimumRadius = 0.0;
			arc.Radius = 0.0;
			arc.ExternalSecant = 0.0;
			arc.ExternalTangent = 0.0;
			arc.StartDirection = 0.0;
			arc.EndDirection = 0.0;
			arc.CenterPoint = Vec2D.Zero;
		}

		public static void ReadStart(ICivAlignmentArcGeometry arc, BinaryReader br)
		{
			// Layout: a 1-byte bool and two 8-byte doubles, 17 bytes in all, then two points in
			// IoHelper's Vec2D format.
			arc.ReverseCurve = br.ReadBoolean();
			arc.DirectionAtPoint1 = br.ReadDouble();
			arc.DirectionAtPoint2 = br.ReadDouble();
			arc.PassThroughPoint1 = IoHelper.ReadVec2D(br);
			arc.PassThroughPoint2 = IoHelper.ReadVec2D(br);
		}

		public static void WriteStart(ICivAlignmentArcGeometry arc, BinaryWriter bw)
		{
			// Must emit exactly what ReadStart consumes, in the same order.
			bw.Write(arc.ReverseCurve);
			bw.Write(arc.DirectionAtPoint1);
			bw.Write(arc.DirectionAtPoint2);
			IoHelper.Write(bw, arc.PassThroughPoint1);
			IoHelper.Write(bw, arc.PassThroughPoint2);
		}

		public static void AppendTextStart(ICivAlignmentArcGeometry arc, StringBuilder sb)
		{
			// Labels are padded to one width, so the values line up in a single column with the
			// implementer's own lines. AppendFormat with no provider formats numbers in the
			// current culture.
			sb.AppendFormat("ReverseCurve             : {0}\n", arc.ReverseCurve);
			sb.AppendFormat("DirectionAtPoint1        : {0}\n", arc.DirectionAtPoint1);
			sb.AppendFormat("DirectionAtPoint2        : {0}\n", arc.DirectionAtPoint2);
			sb.AppendFormat("PassThroughPoint1        : {0}\n", arc.PassThroughPoint1);
			sb.AppendFormat("PassThroughPoint2        : {0}\n", arc.PassThroughPoint2);
		}

		public static void ReadEnd(ICivAlignmentArcGeometry arc, BinaryReader br)
		{
			// Layout: two 1-byte bools, then eleven 8-byte doubles, 90 bytes in all, then
			// CenterPoint as a Vec2D.
			arc.ClockWise = br.ReadBoolean();
			arc.GreaterThan180 = br.ReadBoolean();
			arc.ChordDirection = br.ReadDouble();
			arc.ChordLength = br.ReadDouble();
			arc.DeflectedAngle = br.ReadDouble();
			arc.Delta = br.ReadDouble();
			arc.MidOrdinate = br.ReadDouble();
			arc.MinimumRadius = br.ReadDouble();
			arc.Radius = br.ReadDouble();
			arc.ExternalSecant = br.ReadDouble();
			arc.ExternalTangent = br.ReadDouble();
			arc.StartDirection = br.ReadDouble();
			arc.EndDirection = br.ReadDouble();
			arc.CenterPoint = IoHelper.ReadVec2D(br);
		}

		public static void WriteEnd(ICivAlignmentArcGeometry arc, BinaryWriter bw)
		{
			// Same order as ReadEnd. Changing either side alone makes ReadEnd take the wrong bytes
			// for every later value.
			bw.Write(arc.ClockWise);
			bw.Write(arc.GreaterThan180);
			bw.Write(arc.ChordDirection);
			bw.Write(arc.ChordLength);
			bw.Write(arc.DeflectedAngle);
			bw.Write(arc.Delta);
			bw.Write(arc.MidOrdinate);
			bw.Write(arc.MinimumRadius);
			bw.Write(arc.Radius);
			bw.Write(arc.ExternalSecant);
			bw.Write(arc.ExternalTangent);
			bw.Write(arc.StartDirection);
			bw.Write(arc.EndDirection);
			IoHelper.Write(bw, arc.CenterPoint);
		}

		public static void AppendTextEnd(ICivAlignmentArcGeometry arc, StringBuilder sb)
		{
			// Uses the same padded label width as AppendTextStart, so both blocks line up in one
			// listing.
			sb.AppendFormat("ClockWise                : {0}\n", arc.ClockWise);
			sb.AppendFormat("GreaterThan180           : {0}\n", arc.GreaterThan180);
			sb.AppendFormat("ChordDirection           : {0}\n", arc.ChordDirection);
			sb.AppendFormat("ChordLength              : {0}\n", arc.ChordLength);
			sb.AppendFormat("DeflectedAngle           : {0}\n", arc.DeflectedAngle);
			sb.AppendFormat("Delta                    : {0}\n", arc.Delta);
			sb.AppendFormat("MidOrdinate              : {0}\n", arc.MidOrdinate);
			sb.AppendFormat("MinimumRadius            : {0}\n", arc.MinimumRadius);
			sb.AppendFormat("Radius                   : {0}\n", arc.Radius);
			sb.AppendFormat("ExternalSecant           : {0}\n", arc.ExternalSecant);
			sb.AppendFormat("ExternalTangent          : {0}\n", arc.ExternalTangent);
			sb.AppendFormat("StartDirection           : {0}\n", arc.StartDirection);
			sb.AppendFormat("EndDirection             : {0}\n", arc.EndDirection);
			sb.AppendFormat("CenterPoint              : {0}\n", arc.CenterPoint);
		}
	}
}
