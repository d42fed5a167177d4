using System.IO;
using System.Text;
using Autodesk.CVE.Data.Civil;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Represents the parameters that can be provided when we extract a mesh from a corridor.
	/// </summary>
	public class ExportParameters
	{
		/// <summary>
		/// Create a new export parameter instance using defaults.
		/// </summary>
		public ExportParameters()
		{
			// Defaults chosen here apply only until Read or a setter replaces them.
			DefaultElevation = 0.0;
			AlignmentIntervalTangent = 5.0;
			AlignmentIntervalCurve = 2.5;
			AlignmentIntervalSpiral = 2.5;
			SelectedCorridorCodeExtraction = true;
			IncludeAppliedSubassemblyShapes = false;
			ProcessDynamicOffset = new Vec3D(0.0, 0.0, 0.0);
			// Uses the localized default filter, so the initial link code depends on the current
			// UI culture.
			LinkCode = Localizer.Get("UIDefaultLinkCodeFilter");
		}

		/// <summary>
		/// Read method.
		/// </summary>
		/// <param name="br"></param>
		public void Read(BinaryReader br)
		{
			// Field order here must stay identical to Write; any reordering corrupts every stream
			// written earlier.
			SelectedCorridorCodeExtraction = br.ReadBoolean();
			IncludeAppliedSubassemblyShapes = br.ReadBoolean();
			AlignmentIntervalTangent = br.ReadDouble();
			AlignmentIntervalCurve = br.ReadDouble();
			AlignmentIntervalSpiral = br.ReadDouble();
			DefaultElevation = br.ReadDouble();
			// AccuracyEpsilon has no constructor default, so it stays 0.0 until read or set.
			AccuracyEpsilon = br.ReadDouble();

			// The stream stores a count of link codes, but only one property exists, so each read
			// overwrites the last and the final code wins. A count of zero leaves the
			// constructor's default in place.
			var codeCount = br.ReadInt32();
			for (var i = 0; i < codeCount; ++i)
			{
				LinkCode = IoHelper.ReadString(br);
			}

			// A false flag leaves Materials as it was, rather than clearing it to null.
			var mtlFile = br.ReadBoolean();
			if (mtlFile)
			{
				// A fresh matcher replaces any existing one, so masks are never merged with
				// earlier ones.
				Materials = new MaterialMatcher();
				Materials.ConfigurationFile = IoHelper.ReadString(br);
				var mtlCount = br.ReadInt32();
				for (var i = 0; i < mtlCount; i++)
				{
					// Arguments are evaluated left to right, which matches the write order: mask,
					// match type, id, u, v, comment.
					Materials.Masks.Add(new MaterialMask(IoHelper.ReadString(br), // mask
						IoHelper.ReadString(br), // match type
						br.ReadInt32(), // material id
						br.ReadDouble(), // u map repeat
						br.ReadDouble(), // v map repeat
						IoHelper.ReadString(br))); // comment
				}
			}
		}

		/// <summary>
		/// Write method.
		/// </summary>
		/// <param name="bw"></param>
		public void Write(BinaryWriter bw)
		{
			// Must mirror Read field for field; adding a field means changing both methods
			// together.
			bw.Write(SelectedCorridorCodeExtraction);
			bw.Write(IncludeAppliedSubassemblyShapes);
			bw.Write(AlignmentIntervalTangent);
			bw.Write(AlignmentIntervalCurve);
			bw.Write(AlignmentIntervalSpiral);
			bw.Write(DefaultElevation);
			bw.Write(AccuracyEpsilon);

			// If writing more than one, increase this count, then write out each type.
			const int codeCount = 1;
			// Writing 1 keeps the count-prefixed layout that Read expects.
			bw.Write(codeCount);
			IoHelper.Write(bw, LinkCode);

			// If no materials, just write out false, otherwise true and then write the info.
			if (Materials == null)
			{
				// The boolean flag tells Read whether a material block follows.
				bw.Write(false);
			}
			else
			{
				bw.Write(true);
				IoHelper.Write(bw, Materials.ConfigurationFile);
				bw.Write(Materials.Masks.Count);
				foreach (var mat in Materials.Masks)
				{
					IoHelper.Write(bw, mat.Mask);
					IoHelper.Write(bw, mat.MatchType);
					bw.Write(mat.Properties.MaterialId);
					bw.Write(mat.Properties.UMapRepeat);
					bw.Write(mat.Properties.VMapRepeat);
					IoHelper.Write(bw, mat.Comment);
				}
			}
		}

		/// <summary>
		/// Human readable representation of these parameters.
		/// </summary>
		/// <returns></returns>
		public string AsText()
		{
			StringBuilder sb = new StringBuilder();

			// Only one of these active at the same time, so always output
			sb.Append("--- Export Parameters ---\n");
			sb.AppendFormat("Link Codes                      : {0}\n", LinkCode);
			// Lookup table counts are printed for diagnostics; the table itself is never
			// serialized.
			sb.AppendFormat("LUT Cached Handles              : {0}\n", _lookupTable.NumCachedHandles);
			sb.AppendFormat("LUT Cached Keys                 : {0}\n", _lookupTable.NumCachedKeys);
			sb.AppendFormat("Default Elevation               : {0}\n", DefaultElevation);
			sb.AppendFormat("Alignment Interval for Tangents : {0}\n", AlignmentIntervalTangent);
			sb.AppendFormat("Alignment Interval for Curves   : {0}\n", AlignmentIntervalCurve);
			sb.AppendFormat("Alignment Interval for Spirals  : {0}\n", AlignmentIntervalSpiral);
			sb.AppendFormat("Accuracy Epsilon                : {0}\n", AccuracyEpsilon);
			sb.AppendFormat("SelectedCorridorCodeExtraction  : {0}\n", SelectedCorridorCodeExtraction);
			sb.AppendFormat("IncludeAppliedSubassemblyShapes : {0}\n", IncludeAppliedSubassemblyShapes);
			// A null matcher and an empty mask list print the same line.
			if (Materials?.Masks == null)
			{
				sb.Append("Materials                       : not included\n");
			}
			else if (Materials.Masks.Count == 0)
			{
				sb.Append("Materials                       : not included\n");
			}
			else
			{
				sb.Append("\n--- Included Materials ---\n");
				sb.AppendFormat("File : {0}\n", Materials.ConfigurationFile);
				foreach (MaterialMask mtl in Materials.Masks)
				{
					// Match type is printed last here, unlike its position in the configuration
					// file.
					sb.AppendFormat("{0}; {1}; {2}; {3}; {4}\n", mtl.Mask, mtl.Properties.MaterialId, mtl.Properties.UMapRepeat, mtl.Properties.VMapRepeat, mtl.MatchType);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gets/sets the AccuracyEpsilon to use for this extraction.
		/// </summary>
		public double AccuracyEpsilon { get; set; }

		/// <summary>
		/// Gets/sets the MaterialProvider to use for this extraction.
		/// </summary>
		public MaterialMatcher? Materials { get; set; } = null;

		/// <summary>
		/// Gets the lookup table.
		/// </summary>
		public CivItemLookupTable LookupTable => _lookupTable;

		/// <summary>
		/// Gets/sets the link code filter value.
		/// </summary>
		public string LinkCode { get; set; }

		/// <summary>
		/// Gets/sets the SelectedCorridorCodeExtraction option value.
		/// </summary>
		public bool SelectedCorridorCodeExtraction { get; set; }

		/// <summary>
		/// Gets/sets the IncludedAppliedSubassemblyShapes option value.
		/// </summary>
		public bool IncludeAppliedSubassemblyShapes { get; set; }

		/// <summary>
		/// Gets/sets the alignment interval for tangents option value.
		/// </summary>
		public double AlignmentIntervalTangent { get; set; }

		/// <summary>
		/// Gets/sets the alignment interval for curves option value.
		/// </summary>
		public double AlignmentIntervalCurve { get; set; }

		/// <summary>
		/// Gets/sets the alignment interval for spirals option value.
		/// </summary>
		public double AlignmentIntervalSpiral { get; set; }

		/// <summary>
		/// Gets/sets the default elevation choice.
		/// </summary>
		public double DefaultElevation { get; set; }

		/// <summary>
		/// Gets/sets the dynamic geometry adjustment value to use for geometry.
		///  If all three values are zero, it is not utilized.
		/// </summary>
		public Vec3D ProcessDynamicOffset { get; set; }

		/// <summary>
		/// Our lookup table for civil items we see in this extraction.
		/// </summary>
		private readonly CivItemLookupTable _lookupTable = new CivItemLookupTable();
	}
}
