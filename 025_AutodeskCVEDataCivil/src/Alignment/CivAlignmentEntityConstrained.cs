/*
 * Extends the base alignment entity with one more constraint, Constraint2, stored as its enum name
 * right after the base data. Read, Write and AsText each run the base step first, so the value
 * always follows the base fields in the same place.
 */
using System;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// An alignment entity that carries a second constraint, written right after the base entity data.
	/// </summary>
	public class CivAlignmentEntityConstrained : CivAlignmentEntity
	{
		public CivAlignmentEntityConstraintType Constraint2 { get; set; }

		public CivAlignmentEntityConstrained()
		{
			Constraint2 = CivAlignmentEntityConstraintType.Undefined;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			// Enum.Parse throws if the stored name is not a member of
			// CivAlignmentEntityConstraintType, which ends the read.
			Constraint2 = (CivAlignmentEntityConstraintType)Enum.Parse(typeof(CivAlignmentEntityConstraintType), IoHelper.ReadString(br));
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			IoHelper.Write(bw, Constraint2.ToString());
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("Constraint2              : {0}\n", Constraint2);

			return sb.ToString();
		}
	}
}
