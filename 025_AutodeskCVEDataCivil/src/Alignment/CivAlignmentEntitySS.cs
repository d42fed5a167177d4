/*
 * A spiral-spiral entity built directly on the base entity rather than the constrained one, so it
 * has no Constraint2. It stores two constraint values of its own, SCS then STS, as enum names
 * after the base data, and lists them in the same order.
 */
using System;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-spiral alignment entity.
	/// </summary>
	public class CivAlignmentEntitySS : CivAlignmentEntity
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralSpiral; } }

		// The parts' detail data, filled when entity data is extracted; only SubEntities is written.
		public CivAlignmentSubEntitySpiral SpiralIn { get; } = new CivAlignmentSubEntitySpiral();
		public CivAlignmentSubEntitySpiral SpiralOut { get; } = new CivAlignmentSubEntitySpiral();

		public CivAlignmentEntityConstraintType Constraint2SCS { get; set; }
		public CivAlignmentEntityConstraintType Constraint2STS { get; set; }

		public CivAlignmentEntitySS()
		{
			// Both stay Undefined until Read or a setter replaces them.
			Constraint2SCS = CivAlignmentEntityConstraintType.Undefined;
			Constraint2STS = CivAlignmentEntityConstraintType.Undefined;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			// The two names are read in the order Write emits them; a name that is not a member of
			// the enum makes Enum.Parse throw, and Constraint2STS is then left unread.
			Constraint2SCS = (CivAlignmentEntityConstraintType)Enum.Parse(typeof(CivAlignmentEntityConstraintType), IoHelper.ReadString(br));
			Constraint2STS = (CivAlignmentEntityConstraintType)Enum.Parse(typeof(CivAlignmentEntityConstraintType), IoHelper.ReadString(br));
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			IoHelper.Write(bw, Constraint2SCS.ToString());
			IoHelper.Write(bw, Constraint2STS.ToString());
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("Constraint2SCS           : {0}\n", Constraint2SCS);
			sb.AppendFormat("Constraint2STS           : {0}\n", Constraint2STS);

			return sb.ToString();
		}
	}
}
