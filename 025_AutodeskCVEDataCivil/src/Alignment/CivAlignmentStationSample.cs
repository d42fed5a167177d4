/*
 * One sampled station along an alignment: its coordinate, the alignment radius and bearing, the
 * profile radius and grade, and which alignment sub-entity and profile entity it falls on. Each of
 * those two types has a flag for lying at that part's start or end. Read and Write use one fixed
 * field order and store the two type values as enum names. AsText pairs related values on shared
 * lines.
 */
using System;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A sampled point of an alignment (and, on a profile, of its profile): station, 3D coordinate,
	/// and the alignment sub-entity and profile entity it lies on.
	/// </summary>
	public class CivAlignmentStationSample
	{
		public double Station { get; set; }
		public Vec3D Coordinate { get; set; }
		public double AlignmentRadius { get; set; }
		public double Bearing { get; set; }
		public CivAlignmentSubEntityType AlignmentSubEntityType { get; set; }
		public bool IsAlignmentSubEntityStartOrEnd { get; set; }
		public double ProfileRadius { get; set; }
		public double Grade { get; set; }
		public CivProfileEntityType ProfileEntityType { get; set; }
		public bool IsProfileEntityStartOrEnd { get; set; }

		public CivAlignmentStationSample()
		{
			// Coordinate starts at zero and both entity types at Undefined; the numbers and flags
			// keep their defaults of 0 and false.
			Coordinate = Vec3D.Zero;
			AlignmentSubEntityType = CivAlignmentSubEntityType.Undefined;
			ProfileEntityType = CivProfileEntityType.Undefined;
		}

		/// <summary>A copy that shares nothing with this sample.</summary>
		public CivAlignmentStationSample GetDeepCopy()
		{
			return (CivAlignmentStationSample)MemberwiseClone();
		}

		public void Read(BinaryReader br)
		{
			// Order must match Write: station, 3D coordinate, radius, bearing, sub-entity type
			// name and flag, then profile radius, grade, profile entity type name and flag.
			Station = br.ReadDouble();
			Coordinate = IoHelper.ReadVec3D(br);
			AlignmentRadius = br.ReadDouble();
			Bearing = br.ReadDouble();
			// Enum.Parse throws when the stored name is not a member of its enum, and every field
			// after it is left unread.
			AlignmentSubEntityType = (CivAlignmentSubEntityType)Enum.Parse(typeof(CivAlignmentSubEntityType), IoHelper.ReadString(br));
			IsAlignmentSubEntityStartOrEnd = br.ReadBoolean();
			ProfileRadius = br.ReadDouble();
			Grade = br.ReadDouble();
			ProfileEntityType = (CivProfileEntityType)Enum.Parse(typeof(CivProfileEntityType), IoHelper.ReadString(br));
			IsProfileEntityStartOrEnd = br.ReadBoolean();
		}

		public void Write(BinaryWriter bw)
		{
			bw.Write(Station);
			IoHelper.Write(bw, Coordinate);
			bw.Write(AlignmentRadius);
			bw.Write(Bearing);
			IoHelper.Write(bw, AlignmentSubEntityType.ToString());
			bw.Write(IsAlignmentSubEntityStartOrEnd);
			bw.Write(ProfileRadius);
			bw.Write(Grade);
			IoHelper.Write(bw, ProfileEntityType.ToString());
			bw.Write(IsProfileEntityStartOrEnd);
		}

		public string AsText()
		{
			var sb = new StringBuilder();
			sb.AppendFormat("Station                  : {0}\n", Station);
			sb.AppendFormat("Coordinate               : {0}\n", Coordinate);
			sb.AppendFormat("Alignment Radius/Bearing : {0} / {1}\n", AlignmentRadius, Bearing);
			// The marker is added only when the flag is set, as in "Arc (start/end)"; otherwise an
			// empty string leaves a trailing space after the type name.
			sb.AppendFormat("Alignment SubEntity      : {0} {1}\n", AlignmentSubEntityType, IsAlignmentSubEntityStartOrEnd ? "(start/end)" : string.Empty);
			sb.AppendFormat("Profile Radius/Grade     : {0} / {1}\n", ProfileRadius, Grade);
			sb.AppendFormat("Profile Entity           : {0} {1}\n", ProfileEntityType, IsProfileEntityStartOrEnd ? "(start/end)" : string.Empty);
			return sb.ToString();
		}
	}
}
