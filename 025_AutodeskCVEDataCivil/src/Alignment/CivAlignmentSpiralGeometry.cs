/*
 * Shared helpers that fix the stored layout of ICivAlignmentSpiralGeometry: one boolean, fifteen
 * doubles, then two Vec2D points. Spiral entities and spiral sub-entities call Read and Write
 * right after their own fields, so the block has the same layout in both. AppendText prints the
 * same values in the same order, one labelled line each. Reset, Read, Write and AppendText must
 * stay in step: a value added to only some of them is lost on a round trip, or shifts every value
 * after it.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Reads, writes and lists the values of <see cref="ICivAlignmentSpiralGeometry"/> in their file order.
	/// </summary>
	internal static class CivAlignmentSpiralGeometry
	{
		/// <summary>Sets the values to zero.</summary>
		public static void Reset(ICivAlignmentSpiralGeometry spiral)
		{
			// Touches only the values of the interface; any other member of the implementing type
			// is left as it was.
			spiral.Compound = false;
			spiral.AValue = 0.0;
			spiral.KValue = 0.0;
			spiral.PValue = 0.0;
			spiral.ShortTangent = 0.0;
			spiral.LongTangent = 0.0;
			spiral.RadiusIn = 0.0;
			spiral.RadiusOut = 0.0;
			spiral.StartDirection = 0.0;
			spiral.EndDirection = 0.0;
			spiral.TotalX = 0.0;
			spiral.TotalY = 0.0;
			spiral.Delta = 0.0;
			spiral.MinimumTransitionLength = 0.0;
			spiral.SPIAngle = 0.0;
			spiral.SPIStation = 0.0;
			spiral.RadialPoint = Vec2D.Zero;
			spiral.SPIPoint = Vec2D.Zero;
		}

		public static void Read(ICivAlignmentSpiralGeometry spiral, BinaryReader br)
		{
			// Field order is file order: a one-byte boolean, then fifteen 8-byte doubles (1 + 15 ×
			// 8 = 121 bytes), then the radial point and the SPI point. Write must produce exactly
			// this sequence.
			spiral.Compound = br.ReadBoolean();
			spiral.AValue = br.ReadDouble();
			spiral.KValue = br.ReadDouble();
			spiral.PValue = br.ReadDouble();
			spiral.ShortTangent = br.ReadDouble();
			spiral.LongTangent = br.ReadDouble();
			spiral.RadiusIn = br.ReadDouble();
			spiral.RadiusOut = br.ReadDouble();
			spiral.StartDirection = br.ReadDouble();
			spiral.EndDirection = br.ReadDouble();
			spiral.TotalX = br.ReadDouble();
			spiral.TotalY = br.ReadDouble();
			spiral.Delta = br.ReadDouble();
			spiral.MinimumTransitionLength = br.ReadDouble();
			spiral.SPIAngle = br.ReadDouble();
			spiral.SPIStation = br.ReadDouble();
			// The two points come last, after SPIStation, in Read, Write, Reset and AppendText
			// alike.
			spiral.RadialPoint = IoHelper.ReadVec2D(br);
			spiral.SPIPoint = IoHelper.ReadVec2D(br);
		}

		public static void Write(ICivAlignmentSpiralGeometry spiral, BinaryWriter bw)
		{
			// Writes values in the order Read consumes them; inserting a field here without
			// changing Read shifts every later value by its size.
			bw.Write(spiral.Compound);
			bw.Write(spiral.AValue);
			bw.Write(spiral.KValue);
			bw.Write(spiral.PValue);
			bw.Write(spiral.ShortTangent);
			bw.Write(spiral.LongTangent);
			bw.Write(spiral.RadiusIn);
			bw.Write(spiral.RadiusOut);
			bw.Write(spiral.StartDirection);
			bw.Write(spiral.EndDirection);
			bw.Write(spiral.TotalX);
			bw.Write(spiral.TotalY);
			bw.Write(spiral.Delta);
			bw.Write(spiral.MinimumTransitionLength);
			bw.Write(spiral.SPIAngle);
			bw.Write(spiral.SPIStation);
			IoHelper.Write(bw, spiral.RadialPoint);
			IoHelper.Write(bw, spiral.SPIPoint);
		}

		public static void AppendText(ICivAlignmentSpiralGeometry spiral, StringBuilder sb)
		{
			// AppendFormat is called without a format provider, so numbers and booleans are
			// formatted with the current culture.
			sb.AppendFormat("Compound                 : {0}\n", spiral.Compound);
			sb.AppendFormat("AValue                   : {0}\n", spiral.AValue);
			sb.AppendFormat("KValue                   : {0}\n", spiral.KValue);
			sb.AppendFormat("PValue                   : {0}\n", spiral.PValue);
			sb.AppendFormat("ShortTangent             : {0}\n", spiral.ShortTangent);
			sb.AppendFormat("LongTangent              : {0}\n", spiral.LongTangent);
			sb.AppendFormat("RadiusIn                 : {0}\n", spiral.RadiusIn);
			sb.AppendFormat("RadiusOut                : {0}\n", spiral.RadiusOut);
			sb.AppendFormat("StartDirection           : {0}\n", spiral.StartDirection);
			sb.AppendFormat("EndDirection             : {0}\n", spiral.EndDirection);
			sb.AppendFormat("TotalX                   : {0}\n", spiral.TotalX);
			sb.AppendFormat("TotalY                   : {0}\n", spiral.TotalY);
			sb.AppendFormat("Delta                    : {0}\n", spiral.Delta);
			sb.AppendFormat("MinimumTransitionLength  : {0}\n", spiral.MinimumTransitionLength);
			sb.AppendFormat("SPIAngle                 : {0}\n", spiral.SPIAngle);
			sb.AppendFormat("SPIStation               : {0}\n", spiral.SPIStation);
			sb.AppendFormat("RadialPoint              : {0}\n", spiral.RadialPoint);
			sb.AppendFormat("SPIPoint                 : {0}\n", spiral.SPIPoint);
		}
	}
}
