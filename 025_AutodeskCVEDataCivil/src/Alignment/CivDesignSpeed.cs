/*
 * One design speed along an alignment, read and written as a station double, a speed double, a
 * 64-bit speed number and a comment string, in that fixed order.
 */
using System.IO;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A design speed that applies to an alignment from a station on.
	/// </summary>
	public class CivDesignSpeed
	{
		public double Station { get; set; }
		public double Value { get; set; }
		public long SpeedNumber { get; set; }
		public string Comment { get; set; }

		public CivDesignSpeed()
		{
		}

		public CivDesignSpeed(double station, double value, long speedNumber, string comment)
		{
			Station = station;
			Value = value;
			SpeedNumber = speedNumber;
			Comment = comment;
		}

		public void Read(BinaryReader br)
		{
			Station = br.ReadDouble();
			Value = br.ReadDouble();
			SpeedNumber = br.ReadInt64();
			// With the parameterless constructor, Comment stays null until Read or a setter fills
			// it.
			Comment = IoHelper.ReadString(br);
		}

		public void Write(BinaryWriter bw)
		{
			bw.Write(Station);
			bw.Write(Value);
			bw.Write(SpeedNumber);
			IoHelper.Write(bw, Comment);
		}
	}
}
