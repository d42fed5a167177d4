using System.Globalization;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Builds the by-code indexes of links, points and link points that subassemblies, applied
	/// subassemblies and shapes look codes up in. Keys are the codes in upper case; an item with a
	/// code twice is listed once under it.
	/// </summary>
	internal static class ProcessHelper
	{
		public static void GenerateLinksByCode(IList<CivSubassemblyLink> links, IDictionary<string, IList<CivSubassemblyLink>> linksByCode)
		{
			GenerateByCode(links, l => l.Codes, linksByCode);
		}

		public static void GenerateLinksByCode(IList<CivCalcLink> links, IDictionary<string, IList<CivCalcLink>> linksByCode)
		{
			GenerateByCode(links, l => l.Codes, linksByCode);
		}

		public static void GeneratePointsByCode(IList<CivSubassemblyPoint> points, IDictionary<string, IList<CivSubassemblyPoint>> pointsByCode)
		{
			GenerateByCode(points, p => p.Codes, pointsByCode);
		}

		public static void GeneratePointsByCode(IList<CivCalcPoint> points, IDictionary<string, IList<CivCalcPoint>> pointsByCode)
		{
			GenerateByCode(points, p => p.Codes, pointsByCode);
		}

		/// <summary>Lists, for each link code, every point of every link with that code, as link and point index.</summary>
		public static void GenerateLinkPointPairsByCode(IDictionary<string, IList<CivSubassemblyLink>> linksByCode, IDictionary<string, IList<SubassemblyLinkPointPair>> pairsByCode)
		{
			foreach (var entry in linksByCode)
			{
				var pairs = new List<SubassemblyLinkPointPair>();
				foreach (var link in entry.Value)
				{
					for (int i = 0; i < link.Points.Count; i++)
					{
						pairs.Add(new SubassemblyLinkPointPair(link, i));
					}
				}

				pairsByCode[entry.Key] = pairs;
			}
		}

		/// <summary>Lists, for each link code, every point of every link with that code, as link and point index.</summary>
		public static void GenerateLinkPointPairsByCode(IDictionary<string, IList<CivCalcLink>> linksByCode, IDictionary<string, IList<CalcLinkPointPair>> pairsByCode)
		{
			foreach (var entry in linksByCode)
			{
				var pairs = new List<CalcLinkPointPair>();
				foreach (var link in entry.Value)
				{
					for (int i = 0; i < link.Points.Count; i++)
					{
						pairs.Add(new CalcLinkPointPair(link, i));
					}
				}

				pairsByCode[entry.Key] = pairs;
			}
		}

		private static void GenerateByCode<T>(IEnumerable<T> items, Func<T, IList<string>> codesOf, IDictionary<string, IList<T>> byCode)
		{
			foreach (var item in items)
			{
				var codes = codesOf(item);
				if (codes == null)
				{
					continue;
				}

				foreach (var code in codes.Where(c => c != null).Select(c => c.ToUpper(CultureInfo.InvariantCulture)).Distinct())
				{
					if (!byCode.TryGetValue(code, out var list))
					{
						list = new List<T>();
						byCode.Add(code, list);
					}

					list.Add(item);
				}
			}
		}
	}
}
