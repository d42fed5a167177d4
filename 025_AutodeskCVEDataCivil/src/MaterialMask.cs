using System.Text.RegularExpressions;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Convenience class to represent a single mapping of a mask and the material
	/// information found in the Materials.cfg file.
	/// </summary>
	public class MaterialMask
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mask"></param>
		/// <param name="matchType"></param>
		/// <param name="materialId"></param>
		/// <param name="uMapRepeat"></param>
		/// <param name="vMapRepeat"></param>
		/// <param name="comment"></param>
		public MaterialMask(string mask, string matchType, int materialId, double uMapRepeat, double vMapRepeat, string comment)
		{
			// The regex is built once, at construction; the setters are private, so Mask cannot
			// later drift from Expression.
			Initialize(mask, matchType, materialId, uMapRepeat, vMapRepeat, comment);
		}

		/// <summary>
		/// Class setup.
		/// </summary>
		/// <param name="mask"></param>
		/// <param name="matchType"></param>
		/// <param name="materialId"></param>
		/// <param name="uMapRepeat"></param>
		/// <param name="vMapRepeat"></param>
		/// <param name="comment"></param>
		private void Initialize(string mask, string matchType, int materialId, double uMapRepeat, double vMapRepeat, string comment)
		{
			Properties = new MaterialProperties(materialId, uMapRepeat, vMapRepeat);
			Mask = mask;
			MatchType = matchType;
			Comment = comment;
			Expression = GetRegex();
		}

		/// <summary>
		/// Returns a compiled regex expression or an empty one if invalid.
		/// </summary>
		/// <returns></returns>
		private Regex GetRegex()
		{
			// An empty pattern matches any input, so an empty mask matches every name of its match
			// type.
			if (string.IsNullOrEmpty(Mask))
			{
				return new Regex("");
			}

			// anchored to the start and end of the string
			var exprMask = "^" + Mask + "$";

			if (exprMask.IndexOf('#') == -1 && exprMask.IndexOf('*') == -1 && exprMask.IndexOf('?') == -1)
			{
				// Without wildcards the mask is used as raw regex text. Other regex metacharacters
				// in it keep their regex meaning, and the \b word anchors sit outside the ^ and $
				// anchors.
				return new Regex($@"\b{exprMask.ToUpperInvariant()}\b");
			}
			// '#' becomes one digit, '?' any one character, and '*' any run. For example, "LANE#*"
			// becomes ^LANE\d.*$, which matches "LANE1_EDGE" but not "LANEX". Input is upper-cased
			// before matching, so comparison ignores case.
			var parsed = exprMask.ToUpperInvariant().Replace("#", "\\d").Replace("?", ".").Replace("*", ".*");
			return new Regex(parsed);
		}

		/// <summary>
		/// Gets the expression value.
		/// </summary>
		public Regex Expression { get; private set; }

		/// <summary>
		/// Gets the mask.
		/// </summary>
		public string Mask { get; private set; }

		/// <summary>
		/// Gets the pattern to test against.
		/// </summary>
		public string MatchType { get; private set; }

		/// <summary>
		/// Gets the comment.
		/// </summary>
		public string Comment { get; private set; }

		/// <summary>
		/// Gets the properties that go along with this mask.
		/// </summary>
		public MaterialProperties Properties { get; private set; }
	}
}
