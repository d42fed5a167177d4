/*
 * Settings that tie an offset alignment to its parent: lock flags for the start and end stations,
 * the nominal offset, the parent's 64-bit handle, and the lock mode, update mode and side, which
 * are stored as enum names. Initialize sets the defaults and is public, so the object can be reset
 * for reuse. Read then overwrites every field in the order Write emits them.
 */
using System;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How an offset alignment follows its parent alignment.
	/// </summary>
	public class CivOffsetAlignmentInfo
	{
		public bool LockToStartStation { get; set; }
		public bool LockToEndStation { get; set; }
		public double NominalOffset { get; set; }
		public long ParentAlignmentHandle { get; set; }
		public CivOffsetAlignmentLockType LockMode { get; set; }
		public CivProfileUpdateType UpdateMode { get; set; }
		public HorizontalDirection Side { get; set; }

		public CivOffsetAlignmentInfo()
		{
			Initialize();
		}

		public void Initialize()
		{
			LockToStartStation = false;
			LockToEndStation = false;
			NominalOffset = 0.0;
			ParentAlignmentHandle = 0;
			LockMode = CivOffsetAlignmentLockType.Undefined;
			UpdateMode = CivProfileUpdateType.Undefined;
			// Side defaults to Left, while both modes start as Undefined.
			Side = HorizontalDirection.Left;
		}

		public void Read(BinaryReader br)
		{
			LockToStartStation = br.ReadBoolean();
			LockToEndStation = br.ReadBoolean();
			NominalOffset = br.ReadDouble();
			ParentAlignmentHandle = br.ReadInt64();
			// Enum.Parse throws on a name its enum does not contain, so the fields after it keep
			// their earlier values.
			LockMode = (CivOffsetAlignmentLockType)Enum.Parse(typeof(CivOffsetAlignmentLockType), IoHelper.ReadString(br));
			UpdateMode = (CivProfileUpdateType)Enum.Parse(typeof(CivProfileUpdateType), IoHelper.ReadString(br));
			Side = (HorizontalDirection)Enum.Parse(typeof(HorizontalDirection), IoHelper.ReadString(br));
		}

		public void Write(BinaryWriter bw)
		{
			bw.Write(LockToStartStation);
			bw.Write(LockToEndStation);
			bw.Write(NominalOffset);
			bw.Write(ParentAlignmentHandle);
			IoHelper.Write(bw, LockMode.ToString());
			IoHelper.Write(bw, UpdateMode.ToString());
			IoHelper.Write(bw, Side.ToString());
		}

		public string AsText()
		{
			// Fields are grouped in pairs here, in a different order from the binary layout.
			var sb = new StringBuilder("\n--- Offset Alignment ---\n");
			sb.AppendFormat("Parent Handle         : {0}\n", ParentAlignmentHandle);
			sb.AppendFormat("Nominal Offset / Side : {0} / {1}\n", NominalOffset, Side);
			sb.AppendFormat("Lock Start/End        : {0} / {1}\n", LockToStartStation, LockToEndStation);
			sb.AppendFormat("Lock / Update Mode    : {0} / {1}\n", LockMode, UpdateMode);
			return sb.ToString();
		}
	}
}
