using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// This class is used to map feature names to specific material names that should be
	/// assigned to their mesh nodes.  Example: TARGET* = Fire Hydrant.
	/// </summary>
	public class MaterialMatcher
	{
		/// <summary>
		/// Identifier for a surface name matching.
		/// </summary>
		public const string MatchTypeSurface = "SURFACE";

		/// <summary>
		/// Identifier for a material name matching.
		/// </summary>
		public const string MatchTypeMaterial = "MATERIAL";

		/// <summary>
		/// Identifier for a layer name matching.
		/// </summary>
		public const string MatchTypeLayer = "LAYER";

		/// <summary>
		/// Identifier for a style name matching.
		/// </summary>
		public const string MatchTypeStyle = "STYLE";

		/// <summary>
		/// Identifier for a subassembly matching.
		/// </summary>
		public const string MatchTypeSubAssembly = "SUBASSEMBLY";

		/// <summary>
		/// Identifier for a link matching.
		/// </summary>
		public const string MatchTypeLink = "LINK";

		/// <summary>
		/// Create/load the file settings from file.
		/// </summary>
		/// <param name="fileName"></param>
		public bool ReadConfiguration(string fileName)
		{
			// Always set this to be sure.
			ConfigurationFile = fileName;
			// Masks are cleared before validation, so a failed load leaves the matcher empty
			// rather than keeping the old masks.
			_masks.Clear();

			// Cannot work with empty or non-existent file.
			if (string.IsNullOrEmpty(ConfigurationFile))
			{
				return false;
			}
			if (File.Exists(fileName) == false)
			{
				return false;
			}

			// Basic file reading loop from this point forward.
			try
			{
				// Reads as ASCII unless a byte-order mark is found. That lets files saved by
				// WriteConfiguration as UTF-16 with a mark read back.
				TextReader tr = new StreamReader(ConfigurationFile, Encoding.ASCII, true, 128);
				char[] seps = { ';' };

				// Loop until all read in or EOF is found.
				string? line;
				while ((line = tr.ReadLine()) != null)
				{
					// Skip empty lines and comment lines
					if (!string.IsNullOrEmpty(line) && !line.Trim().StartsWith(";", StringComparison.Ordinal))
					{
						// RemoveEmptyEntries shifts fields when a column is left empty, so ";;"
						// misaligns the later columns instead of leaving a blank.
						var data = line.Split(seps, StringSplitOptions.RemoveEmptyEntries);
						// Lines with fewer than five fields are silently ignored.
						if (data.Length >= 5)
						{
							var mtl = CreateMaskFromParts(data);
							if (mtl != null)
							{
								_masks.Add(mtl);
							}
						}
					}
				}

				// Close the stream when done.
				tr.Close();
			}
			catch (Exception)
			{
				// Any read or open error reports false, but masks already added stay in the list.
				// The reader is not closed on this path.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Create a valid mask from the given data array.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static MaterialMask? CreateMaskFromParts(string[] data)
		{
			// Match type is stored lower-case; every comparison upper-cases it again before
			// testing it.
			var matchType = data[4].ToLowerInvariant().Trim();
			var matId = -1;
			var uMapRepeat = 1.0;
			var vMapRepeat = 1.0;
			try
			{
				// Invariant culture is used, so decimals must use '.' whatever the system locale.
				matId = int.Parse(data[1].Trim(), NumberFormatInfo.InvariantInfo);
				uMapRepeat = double.Parse(data[2].Trim(), NumberFormatInfo.InvariantInfo);
				vMapRepeat = double.Parse(data[3].Trim(), NumberFormatInfo.InvariantInfo);
			}
			catch
			{
				// Something wrong with file and cannot parse it properly.
				return null;
			}

			var comment = string.Empty;
			if (data.Length >= 6)
			{
				// Only the sixth field is kept; text after any further ';' is lost because split
				// discards it.
				comment = data[5].Trim();
			}

			var mask = new MaterialMask(data[0].Trim(), matchType, matId, uMapRepeat, vMapRepeat, comment);
			return mask;
		}

		/// <summary>
		/// Save the settings to a file.
		/// </summary>
		/// <param name="fileName"></param>
		public bool WriteConfiguration(string fileName)
		{
			ConfigurationFile = fileName;
			try
			{
				using TextWriter tw = new StreamWriter(ConfigurationFile, false, Encoding.Unicode);
				foreach (var mtl in _masks)
				{
					const string pattern = "{0} ; {1} ; {2} ; {3}; {4}";
					// Mask is written untrimmed and the comment is appended only when it is
					// non-empty, which keeps the field count read back at 5 or 6.
					var line = string.Format(CultureInfo.InvariantCulture, pattern, mtl.Mask, mtl.Properties.MaterialId, mtl.Properties.UMapRepeat, mtl.Properties.VMapRepeat, mtl.MatchType.ToUpperInvariant());
					if (!string.IsNullOrEmpty(mtl.Comment))
					{
						line += string.Format(" ; {0}", mtl.Comment);
					}
					tw.WriteLine(line);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Match the given surface and layer and material and style to reveal the properties that we should use. Always provide defaults in case no matches are found.
		/// </summary>
		/// <param name="surfaceName">Name of surface to match.</param>
		/// <param name="layerName">Name of layer to match.</param>
		/// <param name="materialName">Name of material to match.</param>
		/// <param name="styleName">Name of style to match.</param>
		/// <param name="defaultData">Defaults to use if no match found.</param>
		/// <returns></returns>
		public MaterialProperties Match(string surfaceName, string layerName, string materialName, string styleName, MaterialProperties defaultData)
		{
			// Try surface mapping first
			foreach (var mtl in _masks)
			{
				// Skip any with different match types.
				if ((mtl.MatchType.ToUpperInvariant() == MatchTypeSurface) && mtl.Expression.IsMatch(surfaceName.ToUpperInvariant()))
				{
					return mtl.Properties;
				}
			}

			// Next try material mapping
			foreach (var mtl in _masks)
			{
				if ((mtl.MatchType.ToUpperInvariant() == MatchTypeMaterial) && mtl.Expression.IsMatch(materialName.ToUpperInvariant()))
				{
					return mtl.Properties;
				}
			}

			// Next try layer mapping
			foreach (var mtl in _masks)
			{
				if ((mtl.MatchType.ToUpperInvariant() == MatchTypeLayer) && mtl.Expression.IsMatch(layerName.ToUpperInvariant()))
				{
					return mtl.Properties;
				}
			}

			// Next try style mapping
			foreach (var mtl in _masks)
			{
				if ((mtl.MatchType.ToUpperInvariant() == MatchTypeStyle) && mtl.Expression.IsMatch(styleName.ToUpperInvariant()))
				{
					return mtl.Properties;
				}
			}

			// The caller's default object is returned as is, so its identity is kept.
			return defaultData;
		}

		/// <summary>
		/// Match the given assembly name to reveal the properties that we should use. Returns null if no matches are found.
		/// </summary>
		/// <param name="className">Name of the assembly class to match.</param>
		/// <returns></returns>
		public MaterialProperties? MatchClass(string className)
		{
			// do the subassembly mapping
			foreach (var mtl in _masks)
			{
				if ((mtl.MatchType.ToUpperInvariant() == MatchTypeSubAssembly) && mtl.Expression.IsMatch(className.ToUpperInvariant()))
				{
					return mtl.Properties;
				}
			}

			// Null, not a default, signals that no subassembly mask matched.
			return null;
		}

		/// <summary>
		/// Match the link code against the configured masks.
		/// </summary>
		/// <param name="linkCode"></param>
		/// <returns>Returns null if no match, or the matching properties if it does.</returns>
		public MaterialProperties? MatchLink(string linkCode)
		{
			// do the link mapping
			foreach (var mtl in _masks)
			{
				if ((mtl.MatchType.ToUpperInvariant() == MatchTypeLink) && mtl.Expression.IsMatch(linkCode.ToUpperInvariant()))
				{
					return mtl.Properties;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the masks.
		/// </summary>
		public IList<MaterialMask> Masks => _masks;

		/// <summary>
		/// Constructor.
		/// </summary>
		public MaterialMatcher()
		{
			ConfigurationFile = string.Empty;
		}

		/// <summary>
		/// Get/set the configuration file value.
		/// </summary>
		public string ConfigurationFile { get; set; }

		/// <summary>
		/// Holds on to the masks we've created in memory for quick search, even though file may be
		/// written to as well.
		/// </summary>
		private readonly List<MaterialMask> _masks = new List<MaterialMask>();
	}
}
