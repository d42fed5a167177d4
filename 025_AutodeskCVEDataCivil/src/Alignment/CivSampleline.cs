/*
 * Holds a sample line's header values and vertices and stores them in binary: Write puts out
 * index, three strings, station and vertices, and Read takes them back in that order, so both must
 * change together.
 */
using System.IO;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A sample line across an alignment at a station, as its vertices.
	/// </summary>
	public class CivSampleline
	{
		public int Index { get; set; }
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public double Station { get; set; }

		/// <summary>
		/// Gives the held list itself, not a copy, so vertices added through it are the ones Write
		/// stores.
		/// </summary>
		public IList<Vec3D> Vertices => _vertices;

		private readonly List<Vec3D> _vertices = new List<Vec3D>();

		public CivSampleline()
		{
		}

		public CivSampleline(int index, string name, string displayName, string description, double station)
		{
			Index = index;
			Name = name;
			DisplayName = displayName;
			Description = description;
			Station = station;
		}

		public void Read(BinaryReader br)
		{
			Index = br.ReadInt32();
			Name = IoHelper.ReadString(br);
			DisplayName = IoHelper.ReadString(br);
			Description = IoHelper.ReadString(br);
			Station = br.ReadDouble();
			// Appends to the vertices already held; CivSamplelineGroup.Read calls this on a new
			// instance.
			IoHelper.Read(br, _vertices);
		}

		public void Write(BinaryWriter bw)
		{
			bw.Write(Index);
			IoHelper.Write(bw, Name);
			IoHelper.Write(bw, DisplayName);
			IoHelper.Write(bw, Description);
			bw.Write(Station);
			IoHelper.Write(bw, _vertices);
		}
	}
}
