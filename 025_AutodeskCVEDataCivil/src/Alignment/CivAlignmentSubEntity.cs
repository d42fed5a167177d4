/*
 * Base type for the line, arc and spiral parts of an alignment entity. It holds a failure flag,
 * two curve-group indexes, the station range, the length and the end points. The derived parts
 * override Read, Write and AsText and call the base first, so these common fields come before
 * their own geometry, both in the binary layout and in the text.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A part (line, arc or spiral) of an alignment entity, with its station range and end points.
	/// </summary>
	public class CivAlignmentSubEntity
	{
		/// <summary>
		/// Undefined here; each derived part returns its own type, which AsText prints.
		/// </summary>
		public virtual CivAlignmentSubEntityType SubEntityType { get { return CivAlignmentSubEntityType.Undefined; } }

		public bool ExtractionFailed { get; set; }
		public int CurveGroupIndex { get; set; }
		public int CurveGroupSubEntityIndex { get; set; }
		public double StartStation { get; set; }
		public double EndStation { get; set; }
		public double Length { get; set; }
		public Vec2D StartPoint { get; set; }
		public Vec2D EndPoint { get; set; }

		public virtual void Read(BinaryReader br)
		{
			// Every field after ExtractionFailed is still read, so a failed part keeps the same
			// byte layout as any other.
			ExtractionFailed = br.ReadBoolean();
			CurveGroupIndex = br.ReadInt32();
			CurveGroupSubEntityIndex = br.ReadInt32();
			StartStation = br.ReadDouble();
			EndStation = br.ReadDouble();
			Length = br.ReadDouble();
			StartPoint = IoHelper.ReadVec2D(br);
			EndPoint = IoHelper.ReadVec2D(br);
		}

		public virtual void Write(BinaryWriter bw)
		{
			bw.Write(ExtractionFailed);
			bw.Write(CurveGroupIndex);
			bw.Write(CurveGroupSubEntityIndex);
			bw.Write(StartStation);
			bw.Write(EndStation);
			bw.Write(Length);
			IoHelper.Write(bw, StartPoint);
			IoHelper.Write(bw, EndPoint);
		}

		public virtual string AsText()
		{
			// A failed part shows this banner instead of the common fields; the derived AsText
			// methods start from this output, so their geometry lines still follow it.
			if (ExtractionFailed)
			{
				return "   ***** EXTRACTION FAILED ON THIS SUBENTITY *****\n";
			}

			var sb = new StringBuilder();
			sb.AppendFormat("SubEntityType            : {0}\n", SubEntityType);
			sb.AppendFormat("CurveGroup/SubIndex      : {0} / {1}\n", CurveGroupIndex, CurveGroupSubEntityIndex);
			sb.AppendFormat("Start/End Station        : {0} / {1}\n", StartStation, EndStation);
			sb.AppendFormat("Length                   : {0}\n", Length);
			sb.AppendFormat("StartPoint               : {0}\n", StartPoint);
			sb.AppendFormat("EndPoint                 : {0}\n", EndPoint);
			return sb.ToString();
		}
	}
}
