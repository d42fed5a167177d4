/*
 * Each Write here pairs with a Read that takes the same bytes back in the same order, and the
 * model classes call these pairs field by field, so a file reads back only when every Read mirrors
 * its Write. List readers append to the caller's list, and item lists pass each entry to its own
 * CivItem Write or Read.
 */
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Reads and writes the values and lists of a <c>.civilizer</c> file. A string is a presence flag
	/// then the string, so null reads back as null; a list is its count then its entries; a vector
	/// is its coordinates as doubles; an item list is its count then each item's own data.
	/// </summary>
	public static class IoHelper
	{
		#region Values

		public static void Write(BinaryWriter bw, string value)
		{
			// The flag alone sets null apart from any string: null takes one byte, while "AB" with
			// the default UTF-8 encoding takes 1 + 1 (length) + 2 = 4 bytes.
			if (value == null)
			{
				bw.Write(false);
			}
			else
			{
				bw.Write(true);
				bw.Write(value);
			}
		}

		public static string ReadString(BinaryReader br)
		{
			return br.ReadBoolean() ? br.ReadString() : null;
		}

		public static void Write(BinaryWriter bw, Vec2D value)
		{
			// Only X and Y are written, 16 bytes in all; ReadVec2D reads them back in the same
			// order.
			bw.Write(value.X);
			bw.Write(value.Y);
		}

		public static Vec2D ReadVec2D(BinaryReader br)
		{
			double x = br.ReadDouble();
			double y = br.ReadDouble();
			return new Vec2D(x, y);
		}

		public static void Write(BinaryWriter bw, Vec3D value)
		{
			bw.Write(value.X);
			bw.Write(value.Y);
			bw.Write(value.Z);
		}

		public static Vec3D ReadVec3D(BinaryReader br)
		{
			double x = br.ReadDouble();
			double y = br.ReadDouble();
			double z = br.ReadDouble();
			return new Vec3D(x, y, z);
		}

		#endregion

		#region Lists of values

		public static void Write(BinaryWriter bw, IList<string> values)
		{
			// The Int32 count comes first so Read knows how many entries follow; each entry then
			// carries its own null flag.
			bw.Write(values.Count);
			foreach (var value in values)
			{
				Write(bw, value);
			}
		}

		public static void Read(BinaryReader br, IList<string> values)
		{
			// Entries are added to the given list without clearing it; a count of zero or less
			// adds nothing.
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				values.Add(ReadString(br));
			}
		}

		public static void Write(BinaryWriter bw, IList<long> values)
		{
			bw.Write(values.Count);
			foreach (var value in values)
			{
				bw.Write(value);
			}
		}

		public static void Read(BinaryReader br, IList<long> values)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				values.Add(br.ReadInt64());
			}
		}

		public static void Write(BinaryWriter bw, IList<double> values)
		{
			bw.Write(values.Count);
			foreach (var value in values)
			{
				bw.Write(value);
			}
		}

		public static void Read(BinaryReader br, IList<double> values)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				values.Add(br.ReadDouble());
			}
		}

		public static void Write(BinaryWriter bw, IList<Vec2D> values)
		{
			bw.Write(values.Count);
			foreach (var value in values)
			{
				Write(bw, value);
			}
		}

		public static void Read(BinaryReader br, IList<Vec2D> values)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				values.Add(ReadVec2D(br));
			}
		}

		public static void Write(BinaryWriter bw, IList<Vec3D> values)
		{
			bw.Write(values.Count);
			foreach (var value in values)
			{
				Write(bw, value);
			}
		}

		public static void Read(BinaryReader br, IList<Vec3D> values)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				values.Add(ReadVec3D(br));
			}
		}

		public static void Write(BinaryWriter bw, IList<CivDesignSpeed> values)
		{
			bw.Write(values.Count);
			foreach (var value in values)
			{
				value.Write(bw);
			}
		}

		public static void Read(BinaryReader br, IList<CivDesignSpeed> values)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				// Each design speed reads and writes its own fields; a new CivDesignSpeed is made
				// for every counted entry.
				var value = new CivDesignSpeed();
				value.Read(br);
				values.Add(value);
			}
		}

		public static void Write(BinaryWriter bw, IList<CivMeshTriangle> faces)
		{
			bw.Write(faces.Count);
			foreach (var face in faces)
			{
				// Four Int32 values per face, 16 bytes: the three vertex indices as held, then the
				// material id; Read builds the face back in that order.
				bw.Write(face.IndexA);
				bw.Write(face.IndexB);
				bw.Write(face.IndexC);
				bw.Write(face.MaterialId);
			}
		}

		public static void Read(BinaryReader br, IList<CivMeshTriangle> faces)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				int a = br.ReadInt32();
				int b = br.ReadInt32();
				int c = br.ReadInt32();
				int materialId = br.ReadInt32();
				faces.Add(new CivMeshTriangle(a, b, c, materialId));
			}
		}

		public static void Write(BinaryWriter bw, IList<CivMeshTextureTriangle> faces)
		{
			bw.Write(faces.Count);
			foreach (var face in faces)
			{
				// Three Int32 indices per texture face, 12 bytes, with no material id.
				bw.Write(face.IndexA);
				bw.Write(face.IndexB);
				bw.Write(face.IndexC);
			}
		}

		public static void Read(BinaryReader br, IList<CivMeshTextureTriangle> faces)
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				int a = br.ReadInt32();
				int b = br.ReadInt32();
				int c = br.ReadInt32();
				faces.Add(new CivMeshTextureTriangle(a, b, c));
			}
		}

		#endregion

		#region Lists of items

		public static void Write<T>(BinaryWriter bw, IList<T> items) where T : CivItem
		{
			bw.Write(items.Count);
			foreach (var item in items)
			{
				// The call goes to the item's own Write, so each derived type puts out its base
				// data and then its own, as CivAssembly does.
				item.Write(bw);
			}
		}

		/// <summary>Reads items written by <see cref="Write{T}"/>, each tied to the parent given.</summary>
		public static void Read<T>(BinaryReader br, IList<T> items, ExportParameters parameters, CivItem parent) where T : CivItem, new()
		{
			int count = br.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				// T needs a parameterless constructor; every entry is built as T, and each gets
				// the same parameters and parent.
				var item = new T();
				item.Read(br, parameters, parent);
				items.Add(item);
			}
		}

		#endregion
	}
}
