/*
 * Holds per-point corridor data, feature-line code flags and feature-line points, each with a
 * Write and Read pair over one binary stream. Read must consume fields in exactly the order Write
 * emits them, because the format carries no field tags. Strings go through
 * Dex3ExportElement.WriteBinString and ReadBinString. Calculated points store two mandatory
 * coordinate triples and four optional ones, each optional one flagged by a leading boolean. The
 * AsString methods give text dumps for inspection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView {
	public class Dex3ExportCalculatedPoint {
		/// <summary>
		/// Exposed only by reference through CorridorCodes, so callers fill the list in place, and
		/// Read appends to it.
		/// </summary>
		private readonly List<string> corridorCodes = new List<string>();
		public List<string> CorridorCodes => corridorCodes;
		public double[] NormalToBaseline { get; set; } = null;
		public double[] NormalToSubassembly { get; set; } = null;
		public double[] StationOffsetElevationToBaseline { get; set; } = null;
		public double[] StationOffsetElevationToSubassembly { get; set; } = null;
		public double[] BaselineXYZ { get; set; } = null;
		public double[] SubassemblyXYZ { get; set; } = null;
		/// <summary>
		/// These three flags are neither written by Write nor set by Read; they keep whatever the
		/// caller assigns.
		/// </summary>
		public bool IsConnectedToNextInSequence { get; set; } = false;
		public bool IsConnectedToPreviousInSequence { get; set; } = false;
		public bool IsFirstSequencePoint { get; set; } = false;

		/// <summary>
		/// Layout: an Int32 code count and each code string, then three baseline SOE and baseline
		/// XYZ double pairs interleaved by index. Four optional triples follow, each led by a bool
		/// flag, in the order normal to baseline, normal to subassembly, subassembly SOE,
		/// subassembly XYZ.
		/// </summary>
		public void Write(BinaryWriter bw) {
			const bool isFalse = false,
				isTrue = true;

			// (string) Codes
			bw.Write(corridorCodes.Count);
			for (int i = 0; i < corridorCodes.Count; i++) {
				Dex3ExportElement.WriteBinString(bw, corridorCodes[i]);
			}

			// (3d array of double) BaselineSOE, BaselineXYZ
			for (int i = 0; i < 3; i++) {
				// Both baseline arrays must be non-null with at least three elements, since
				// nothing here checks them.
				bw.Write(StationOffsetElevationToBaseline[i]);
				bw.Write(BaselineXYZ[i]);
			}

			// Normal To Baseline
			if (NormalToBaseline == null) {
				// A null array writes only false; a present one writes true plus exactly three
				// doubles, even if the array is longer.
				bw.Write(isFalse);
			}
			else {
				bw.Write(isTrue);
				for (int i = 0; i < 3; i++) {
					bw.Write(NormalToBaseline[i]);
				}
			}

			// Normal To Subassembly
			if (NormalToSubassembly == null) {
				bw.Write(isFalse);
			}
			else {
				bw.Write(isTrue);
				for (int i = 0; i < 3; i++) {
					bw.Write(NormalToSubassembly[i]);
				}
			}

			// SubassemblySOE
			if (StationOffsetElevationToSubassembly == null) {
				bw.Write(isFalse);
			}
			else {
				bw.Write(isTrue);
				for (int i = 0; i < 3; i++) {
					bw.Write(StationOffsetElevationToSubassembly[i]);
				}
			}

			// SubassemblyXYZ
			if (SubassemblyXYZ == null) {
				bw.Write(isFalse);
			}
			else {
				bw.Write(isTrue);
				for (int i = 0; i < 3; i++) {
					bw.Write(SubassemblyXYZ[i]);
				}
			}
		}

		/// <summary>
		/// Mirrors Write: it reads the count and codes, then splits the interleaved baseline pairs
		/// into fresh arrays. Each optional triple is allocated only when its flag is true;
		/// otherwise the property keeps whatever value it already had.
		/// </summary>
		public void Read(BinaryReader br) {
			int corridorCodeCount = br.ReadInt32();
			// A count of zero reads no strings; existing codes are kept, so reading into a used
			// instance adds to them.
			for (int i = 0; i < corridorCodeCount; i++) {
				corridorCodes.Add(Dex3ExportElement.ReadBinString(br));
			}

			StationOffsetElevationToBaseline = new double[3];
			BaselineXYZ = new double[3];
			for (int i = 0; i < 3; i++) {
				StationOffsetElevationToBaseline[i] = br.ReadDouble();
				BaselineXYZ[i] = br.ReadDouble();
			}

			bool normalToBaselineExists = br.ReadBoolean();
			if (normalToBaselineExists) {
				NormalToBaseline = new double[3];
				for (int i = 0; i < 3; i++) {
					NormalToBaseline[i] = br.ReadDouble();
				}
			}
			bool normalToSubassemblyExists = br.ReadBoolean();
			if (normalToSubassemblyExists) {
				NormalToSubassembly = new double[3];
				for (int i = 0; i < 3; i++) {
					NormalToSubassembly[i] = br.ReadDouble();
				}
			}
			bool soeSubAssemblyExists = br.ReadBoolean();
			if (soeSubAssemblyExists) {
				StationOffsetElevationToSubassembly = new double[3];
				for (int i = 0; i < 3; i++) {
					StationOffsetElevationToSubassembly[i] = br.ReadDouble();
				}
			}
			bool subAssemblyXYZExists = br.ReadBoolean();
			if (subAssemblyXYZExists) {
				SubassemblyXYZ = new double[3];
				for (int i = 0; i < 3; i++) {
					SubassemblyXYZ[i] = br.ReadDouble();
				}
			}
		}

		/// <summary>
		/// Joins lower-cased codes with commas and no spaces; for example, codes Top and Pave give
		/// top,pave, and an empty list gives an empty string.
		/// </summary>
		public string GetCodesAsDelimitedString() {
			string delimited = string.Empty;
			for (int i = 0; i < corridorCodes.Count; i++) {
				if (i != 0) {
					delimited += ",";
				}
				delimited += corridorCodes[i].ToLowerInvariant();
			}
			return delimited;
		}

		/// <summary>
		/// Prints the sequence flags, then each optional triple or a placeholder when it is null,
		/// then baseline SOE and XYZ, then numbered codes. The baseline arrays are read without a
		/// null check.
		/// </summary>
		public string AsString() {
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.AppendFormat("   Is First Seq. Point   : {0}\n", IsFirstSequencePoint);
			strBuilder.AppendFormat("   Is Con. Next In Seq.  : {0}\n", IsConnectedToNextInSequence);
			strBuilder.AppendFormat("   Is Con. Prev In Seq.  : {0}\n", IsConnectedToPreviousInSequence);
			if (NormalToBaseline == null) {
				strBuilder.Append("   Normal To Baseline    : (Available in API but not extracted)\n");
			}
			else {
				strBuilder.AppendFormat("   Normal To Baseline    : {0}, {1}, {2}\n",
					NormalToBaseline[0], NormalToBaseline[1], NormalToBaseline[2]);
			}
			if (NormalToSubassembly == null) {
				strBuilder.Append("   Normal To Subassembly : (Available in API but not extracted)\n");
			}
			else {
				strBuilder.AppendFormat("   Normal To Subassembly : {0}, {1}, {2}\n",
					NormalToSubassembly[0], NormalToSubassembly[1], NormalToSubassembly[2]);
			}
			if (StationOffsetElevationToSubassembly == null) {
				strBuilder.Append("   SOE To Subassembly    : (Available in API but not extracted)\n");
			}
			else {
				strBuilder.AppendFormat("   SOE To Subassembly    : {0}, {1}, {2}\n",
					StationOffsetElevationToSubassembly[0], StationOffsetElevationToSubassembly[1],
					StationOffsetElevationToSubassembly[2]);
			}
			if (SubassemblyXYZ == null) {
				strBuilder.Append("          XYZ            : (Available in API but not extracted)\n");
			}
			else {
				strBuilder.AppendFormat("          XYZ            : {0}, {1}, {2}\n",
					SubassemblyXYZ[0], SubassemblyXYZ[1], SubassemblyXYZ[2]);
			}
			strBuilder.AppendFormat("   SOE To Baseline       : {0}, {1}, {2}\n",
				StationOffsetElevationToBaseline[0], StationOffsetElevationToBaseline[1],
				StationOffsetElevationToBaseline[2]);
			strBuilder.AppendFormat("          XYZ            : {0}, {1}, {2}\n",
				BaselineXYZ[0], BaselineXYZ[1], BaselineXYZ[2]);
			for (int i = 0; i < corridorCodes.Count; i++) {
				strBuilder.AppendFormat("   [Code {0}] : {1}\n", i, corridorCodes[i]);
			}
			return strBuilder.ToString();
		}
	}

	/// <summary>
	/// A code name and two flags, serialized as the string, then IsConnect, then IsDraw.
	/// </summary>
	public class Dex3ExportFeatureLineCodeInfo {
		public string CodeName { get; set; } = null;
		public bool IsConnect { get; set; } = false;
		public bool IsDraw { get; set; } = false;

		public void Write(BinaryWriter bw) {
			Dex3ExportElement.WriteBinString(bw, CodeName);
			bw.Write(IsConnect);
			bw.Write(IsDraw);
		}

		public void Read(BinaryReader br) {
			CodeName = Dex3ExportElement.ReadBinString(br);
			IsConnect = br.ReadBoolean();
			IsDraw = br.ReadBoolean();
		}
	}

	/// <summary>
	/// A station, a break flag and a fixed three-element coordinate array that XYZ exposes for
	/// filling in place; Read overwrites that same array.
	/// </summary>
	public class Dex3ExportFeatureLinePoint {
		private readonly double[] xyz = new double[3];
		public double[] XYZ => xyz;
		public double Station { get; set; }
		public bool IsBreak { get; set; } = false;

		/// <summary>
		/// Layout: the station double, the break bool, then the x, y and z doubles; Read takes them
		/// in this order.
		/// </summary>
		public void Write(BinaryWriter bw) {
			bw.Write(Station);
			bw.Write(IsBreak);
			for (int i = 0; i < 3; i++) {
				bw.Write(xyz[i]);
			}
		}

		public void Read(BinaryReader br) {
			Station = br.ReadDouble();
			IsBreak = br.ReadBoolean();
			for (int i = 0; i < 3; i++) {
				xyz[i] = br.ReadDouble();
			}
		}

		/// <summary>
		/// Single line in the form station : x, y, z, break flag; for example 12.5 : 1, 2, 3,
		/// False.
		/// </summary>
		public string AsString() {
			return string.Format("{0} : {1}, {2}, {3}, {4}",
				Station, xyz[0], xyz[1], xyz[2], IsBreak);
		}
	}
}
