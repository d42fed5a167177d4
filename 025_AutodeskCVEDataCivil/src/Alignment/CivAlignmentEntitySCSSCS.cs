using System;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral-curve-spiral-spiral-curve-spiral alignment entity; its parts are its sub-entities.
	/// </summary>
	public class CivAlignmentEntitySCSSCS : CivAlignmentEntity
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral; } }

		public CivAlignmentEntityConstraintType Constraint2 { get; set; }

		public CivAlignmentEntitySCSSCS()
		{
			Constraint2 = CivAlignmentEntityConstraintType.Undefined;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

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
