/*
 * Holds a named set of sample lines and stores it in binary by writing its header, then a line
 * count, then each line through CivSampleline.Write; Read mirrors that order, making a new
 * CivSampleline for each counted entry.
 */
using System.IO;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A named group of sample lines along an alignment.
	/// </summary>
	public class CivSamplelineGroup
	{
		public int Index { get; set; }
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public string Description { get; set; }

		public IList<CivSampleline> SampleLines => _sampleLines;

		private readonly List<CivSampleline> _sampleLines = new List<CivSampleline>();

		public CivSamplelineGroup()
		{
		}

		public CivSamplelineGroup(int index, string name, string displayName, string description)
		{
			Index = index;
			Name = name;
			DisplayName = displayName;
			Description = description;
		}

		public void Read(BinaryReader br)
		{
			Index = br.ReadInt32();
			Name = IoHelper.ReadString(br);
			DisplayName = IoHelper.ReadString(br);
			Description = IoHelper.ReadString(br);

			// Matches the count Write puts before the lines; a count of zero or less reads none,
			// and lines read are appended to any already held.
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				var sampleLine = new CivSampleline();
				sampleLine.Read(br);
				_sampleLines.Add(sampleLine);
			}
		}

		public void Write(BinaryWriter bw)
		{
			bw.Write(Index);
			IoHelper.Write(bw, Name);
			IoHelper.Write(bw, DisplayName);
			IoHelper.Write(bw, Description);

			bw.Write(_sampleLines.Count);
			foreach (var sampleLine in _sampleLines)
			{
				sampleLine.Write(bw);
			}
		}
	}
}
