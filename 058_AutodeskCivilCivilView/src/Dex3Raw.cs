/*
 * Plain data classes for raw corridor feature lines and link meshes. Feature lines are grouped by
 * point code and hold ordered points. Gap entries mark breaks, and real entries reference a
 * Dex3ExportCalculatedPoint together with the station, link and point indices it came from. Link
 * faces sit in strips, strips in groups, and groups under a Dex3ExportCorridorStrip; each child
 * holds a Parent reference that the dump methods follow upward. Sequence links pair a calculated
 * link with one of its points and a distance.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Autodesk.Civil.CivilView {
	public class Dex3RawFeatureLine {
		public bool IsLeft { get; set; } = false;
		public string PointCode { get; set; } = null;
		public string UniqueName { get; set; } = null;
		public string BareClassName { get; set; } = null;
		public int SectionIndex { get; set; }
		public int PointIndex { get; set; }
		public bool IsConnectedToNext { get; set; } = false;
		public bool IsConnectedToPrevious { get; set; } = false;
		/// <summary>
		/// Starts at -1 until a caller assigns a lateral index; the property adds no checks.
		/// </summary>
		private int lateralIndex = -1;
		public int LateralIndex {
			get => lateralIndex;
			set => lateralIndex = value;
		}
		private readonly List<Dex3RawFeatureLinePoint> points = new List<Dex3RawFeatureLinePoint>();
		public IList<Dex3RawFeatureLinePoint> Points => points;
		/// <summary>
		/// DuplicateReference, IsDuplicateBecauseOfMerge and CalculatedLinkBelongedTo are only
		/// stored here; the full constructor sets just the link.
		/// </summary>
		public Dex3RawFeatureLine DuplicateReference { get; set; } = null;
		public bool IsDuplicateBecauseOfMerge { get; set; } = false;
		public Dex3ExportCalculatedLink CalculatedLinkBelongedTo { get; set; } = null;
		/// <summary>
		/// Recounts gap markers on every get by scanning all points, so the cost grows with the
		/// point count; three gaps among ten points give 3.
		/// </summary>
		public int TotalGaps {
			get {
				int count = 0;
				for (int i = 0; i < points.Count; i++) {
					if (points[i].IsGap) {
						count++;
					}
				}
				return count;
			}
		}

		// Inherited
		public Dex3RawFeatureLine() :
			base() {

		}

		/// <summary>
		/// Sets the identifying fields; the connection flags stay false, LateralIndex stays -1 and
		/// the point list stays empty.
		/// </summary>
		public Dex3RawFeatureLine(string pointCode, string uniqueName, int sectionIndex,
			int pointIndex,bool isLeft, string bareClassName, Dex3ExportCalculatedLink linkBelongedTo) {
			PointCode = pointCode;
			UniqueName = uniqueName;
			SectionIndex = sectionIndex;
			PointIndex = pointIndex;
			IsLeft = isLeft;
			BareClassName = bareClassName;
			CalculatedLinkBelongedTo = linkBelongedTo;
		}
	}

	/// <summary>
	/// Holds the raw feature lines that share one point code; nothing here checks that added lines
	/// carry the same code.
	/// </summary>
	public class Dex3RawFeatureLineGroup {
		public string PointCode { get; set; } = null;
		private readonly List<Dex3RawFeatureLine> rawFeatureLines = new List<Dex3RawFeatureLine
		>();
		public List<Dex3RawFeatureLine
			> RawFeatureLines => rawFeatureLines;

		// Inherited
		public Dex3RawFeatureLineGroup() :
			base() {
		}

		public Dex3RawFeatureLineGroup(string pointCode) {
			PointCode = pointCode;
		}
	}

	/// <summary>
	/// A real point carries station, link and point indices plus a calculated point; a gap point
	/// carries none of them.
	/// </summary>
	public class Dex3RawFeatureLinePoint {
		public bool IsGap { get; set; } = false;
		public int StationIndex { get; set; }
		public int LinkIndex { get; set; }
		public int PointIndex { get; set; }
		public Dex3ExportCalculatedPoint Point { get; set; } = null;
		public Dex3RawFeatureLine
			SourceRawFeatureLine { get; set; } = null;
		public Dex3ExportCorridorStrip SourceStrip { get; set; } = null;

		// Inherited
		public Dex3RawFeatureLinePoint(int stationIndex, int linkIndex,
			int pointIndex, Dex3ExportCalculatedPoint point) {
			// Used when no source line or strip is known; both stay null.
			StationIndex = stationIndex;
			LinkIndex = linkIndex;
			PointIndex = pointIndex;
			Point = point;
			IsGap = false;
			SourceRawFeatureLine = null;
			SourceStrip = null;
		}

		public Dex3RawFeatureLinePoint(int stationIndex, int linkIndex,
			int pointIndex, Dex3ExportCalculatedPoint point,
			Dex3RawFeatureLine
			sourceRawFeatureLine, Dex3ExportCorridorStrip sourceStrip) {
			StationIndex = stationIndex;
			LinkIndex = linkIndex;
			PointIndex = pointIndex;
			Point = point;
			IsGap = false;
			SourceRawFeatureLine = sourceRawFeatureLine;
			SourceStrip = sourceStrip;
		}

		/// <summary>
		/// Gap constructor: the indices become -1 and Point becomes null, so consumers must test
		/// IsGap before using Point or the indices. Passing false gives a non-gap point that still
		/// has no data.
		/// </summary>
		public Dex3RawFeatureLinePoint(bool isGap) {
			StationIndex = -1;
			LinkIndex = -1;
			PointIndex = -1;
			Point = null;
			IsGap = isGap;
			SourceRawFeatureLine = null;
			SourceStrip = null;
		}
	}

	/// <summary>
	/// One face between two calculated links, with four corner indices A to D into the corridor
	/// strip's MeshPoints and four MapIndex values; IsTriangle and the fill flags are only stored.
	/// </summary>
	public class Dex3RawLinkFace {
		public Dex3RawLinkStrip Parent { get; set; } = null;
		public Dex3ExportCalculatedLink Link1 { get; set; } = null;
		public Dex3ExportCalculatedLink Link2 { get; set; } = null;
		public string SubAssemblyName { get; set; } = null;
		public string SubAssemblyClassName { get; set; } = null;
		public double Station { get; set; }
		public int PointIndexA { get; set; }
		public int PointIndexB { get; set; }
		public int PointIndexC { get; set; }
		public int PointIndexD { get; set; }
		public int MapIndexA { get; set; }
		public int MapIndexB { get; set; }
		public int MapIndexC { get; set; }
		public int MapIndexD { get; set; }
		public int AppliedMaterialId { get; set; }
		public bool IsFillFace { get; set; } = false;
		public bool IsTriangle { get; set; } = false;
		public bool IsRegionFillFace { get; set; } = false;
		public bool IsSpanMapped { get; set; } = false;

		// Inherited
		public Dex3RawLinkFace() :
			base() {

		}

		public Dex3RawLinkFace(Dex3RawLinkStrip parent,
			Dex3ExportCalculatedLink link1, Dex3ExportCalculatedLink link2) {
			Parent = parent;
			Link1 = link1;
			Link2 = link2;
		}
	}

	/// <summary>
	/// Consecutive faces of one strip starting at StartStation; EndStation is left for the caller
	/// to set.
	/// </summary>
	public class Dex3RawLinkStrip : Dex3IDisplayNode {
		private readonly List<Dex3RawLinkFace
			> faces = new List<Dex3RawLinkFace
			>();
		public List<Dex3RawLinkFace
			> Faces => faces;
		public Dex3RawLinkStripGroup Parent { get; set; } = null;
		public int StartStation { get; set; }
		public int EndStation { get; set; }

		// Inherited
		public Dex3RawLinkStrip() :
			base() {

		}

		public Dex3RawLinkStrip(Dex3RawLinkStripGroup parent, int startStation) {
			Parent = parent;
			StartStation = startStation;
		}

		/// <summary>
		/// Resolves corners through each face's own Parent chain (face to strip to group to
		/// corridor strip) rather than through this strip. Every face therefore needs that chain
		/// set and valid indices. Four corners print even for triangle faces.
		/// </summary>
		public string AsString() {
			StringBuilder strBuilder = new StringBuilder();
			for (int i = 0; i < faces.Count; i++) {
				Dex3RawLinkFace face = faces[i];
				strBuilder.AppendFormat("Face [{0}]\n", i);
				strBuilder.AppendFormat("   Geo ABCD\n");
				double[] coordA = face.Parent.Parent.Parent.MeshPoints[face.PointIndexA].BaselineXYZ; // Quads
				double[] coordB = face.Parent.Parent.Parent.MeshPoints[face.PointIndexB].BaselineXYZ;
				double[] coordC = face.Parent.Parent.Parent.MeshPoints[face.PointIndexC].BaselineXYZ;
				double[] coordD = face.Parent.Parent.Parent.MeshPoints[face.PointIndexD].BaselineXYZ;
				strBuilder.AppendFormat("      [{0,8}] : {1}, {2}, {3}\n",
					face.PointIndexA, coordA[0], coordA[1], coordA[2]);
				strBuilder.AppendFormat("      [{0,8}] : {1}, {2}, {3}\n",
					face.PointIndexB, coordB[0], coordB[1], coordB[2]);
				strBuilder.AppendFormat("      [{0,8}] : {1}, {2}, {3}\n",
					face.PointIndexC, coordC[0], coordC[1], coordC[2]);
				strBuilder.AppendFormat("      [{0,8}] : {1}, {2}, {3}\n",
					face.PointIndexD, coordD[0], coordD[1], coordD[2]);
			}
			return strBuilder.ToString();
		}
	}

	/// <summary>
	/// Strips for one applied subassembly within a corridor strip.
	/// </summary>
	public class Dex3RawLinkStripGroup : Dex3IDisplayNode {
		private readonly List<Dex3RawLinkStrip
			> strips = new List<Dex3RawLinkStrip
			>();
		public List<Dex3RawLinkStrip
			> Strips => strips;
		public Dex3ExportCorridorStrip Parent { get; set; } = null;
		public Dex3ExportAppliedSubAssembly SubAssembly { get; set; } = null;

		// Inherited
		public Dex3RawLinkStripGroup() :
			base() {

		}

		public Dex3RawLinkStripGroup(Dex3ExportCorridorStrip parent,
			Dex3ExportAppliedSubAssembly subAssembly) {
			Parent = parent;
			SubAssembly = subAssembly;
		}

		/// <summary>
		/// Sums face counts across strips; strips with 3 and 5 faces give 8, and no strips give 0.
		/// </summary>
		public int GetTotalFaceCount() {
			int count = 0;
			for (int i = 0; i < strips.Count; i++) {
				count += strips[i].Faces.Count;
			}
			return count;
		}

		/// <summary>
		/// Reports the subassembly's settings, so SubAssembly must be set; the strips themselves
		/// are not printed.
		/// </summary>
		public string AsString() {
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.AppendFormat("Is Left                  : {0}\n", SubAssembly.IsLeft);
			strBuilder.AppendFormat("U Tile                   : {0}\n", SubAssembly.UTile);
			strBuilder.AppendFormat("V Tile                   : {0}\n", SubAssembly.VTile);
			strBuilder.AppendFormat("Material ID              : {0}\n", SubAssembly.MaterialId);
			strBuilder.AppendFormat("Has Mapping Match        : {0}\n", SubAssembly.HasMappingMatch);
			strBuilder.AppendFormat("Num Links in Sequence    : {0}\n", SubAssembly.LinkSequence.Count);
			strBuilder.AppendFormat("Has Cyclic Link Sequence : {0}\n", SubAssembly.HasCyclicLinkSequence);
			return strBuilder.ToString();
		}
	}

	/// <summary>
	/// Pairs a calculated link with one of its points and that point's index; the index is fixed at
	/// construction.
	/// </summary>
	public class Dex3RawSequenceCalculatedLink {
		public Dex3ExportCalculatedLink Link { get; private set; } = null;
		public Dex3ExportCalculatedPoint Point { get; private set; } = null;
		public int PointIndex { get => pointIndex; }
		/// <summary>
		/// Zero when built with the first constructor; settable afterwards, unlike the other
		/// members.
		/// </summary>
		public double DistanceFromSubAssemblyOrigin { get; set; }

		/// <summary>
		/// The -1 initializer is always replaced, since both constructors assign the field.
		/// </summary>
		private readonly int pointIndex = -1;

		// Inherited
		public Dex3RawSequenceCalculatedLink(Dex3ExportCalculatedLink link,
			Dex3ExportCalculatedPoint point, int index) {
			Link = link;
			Point = point;
			pointIndex = index;
		}

		public Dex3RawSequenceCalculatedLink(Dex3ExportCalculatedLink link,
			Dex3ExportCalculatedPoint point, int index, double distanceFromSubAssemblyOrigin) {
			Link = link;
			Point = point;
			pointIndex = index;
			DistanceFromSubAssemblyOrigin = distanceFromSubAssemblyOrigin;
		}
	}
}
