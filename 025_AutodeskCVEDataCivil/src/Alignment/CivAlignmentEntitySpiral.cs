/*
 * A spiral entity stored as the constrained-entity data, then its own SCS constraint, two
 * curve-group indexes, the shared spiral geometry block and the names of three enums: curve type,
 * direction and definition. The geometry block is handled by CivAlignmentSpiralGeometry, the
 * helper that spiral sub-entities also use, so its numeric layout matches theirs. The values
 * around the block belong to this entity's layout only. Read, Write and AsText keep one order, so
 * a text dump lists fields in the order they are stored.
 */
using System;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral alignment entity.
	/// </summary>
	public class CivAlignmentEntitySpiral : CivAlignmentEntityConstrained, ICivAlignmentSpiralGeometry
	{
		public override CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.Spiral; } }

		public CivAlignmentEntityConstraintType Constraint2SCS { get; set; }
		public int CurveGroupIndex { get; set; }
		public int CurveGroupSubEntityIndex { get; set; }
		public bool Compound { get; set; }
		public double AValue { get; set; }
		public double KValue { get; set; }
		public double PValue { get; set; }
		public double ShortTangent { get; set; }
		public double LongTangent { get; set; }
		public double RadiusIn { get; set; }
		public double RadiusOut { get; set; }
		public double StartDirection { get; set; }
		public double EndDirection { get; set; }
		public double TotalX { get; set; }
		public double TotalY { get; set; }
		public double Delta { get; set; }
		public double MinimumTransitionLength { get; set; }
		public double SPIAngle { get; set; }
		public double SPIStation { get; set; }
		public Vec2D RadialPoint { get; set; }
		public Vec2D SPIPoint { get; set; }
		public CivAlignmentSpiralCurveType CurveType { get; set; }
		public CivAlignmentSpiralDirectionType Direction { get; set; }
		public CivAlignmentSpiralDefinitionType SpiralDefinition { get; set; }

		public CivAlignmentEntitySpiral()
		{
			Constraint2SCS = CivAlignmentEntityConstraintType.Undefined;
			CurveGroupIndex = 0;
			CurveGroupSubEntityIndex = 0;
			// The helper sets only the geometry values to zero or false; the constraint, the
			// indexes and the three enums are set around it because the helper does not touch
			// them.
			CivAlignmentSpiralGeometry.Reset(this);
			CurveType = CivAlignmentSpiralCurveType.Undefined;
			Direction = CivAlignmentSpiralDirectionType.Undefined;
			SpiralDefinition = CivAlignmentSpiralDefinitionType.Undefined;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			// Order must mirror Write field for field: constraint name, two Int32 indexes,
			// geometry block, then curve type, direction and definition names. Enum.Parse throws
			// on any name its enum lacks.
			Constraint2SCS = (CivAlignmentEntityConstraintType)Enum.Parse(typeof(CivAlignmentEntityConstraintType), IoHelper.ReadString(br));
			CurveGroupIndex = br.ReadInt32();
			CurveGroupSubEntityIndex = br.ReadInt32();
			CivAlignmentSpiralGeometry.Read(this, br);
			CurveType = (CivAlignmentSpiralCurveType)Enum.Parse(typeof(CivAlignmentSpiralCurveType), IoHelper.ReadString(br));
			Direction = (CivAlignmentSpiralDirectionType)Enum.Parse(typeof(CivAlignmentSpiralDirectionType), IoHelper.ReadString(br));
			SpiralDefinition = (CivAlignmentSpiralDefinitionType)Enum.Parse(typeof(CivAlignmentSpiralDefinitionType), IoHelper.ReadString(br));
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			// Each enum is written by name, which Read turns back into the value with Enum.Parse.
			IoHelper.Write(bw, Constraint2SCS.ToString());
			bw.Write(CurveGroupIndex);
			bw.Write(CurveGroupSubEntityIndex);
			CivAlignmentSpiralGeometry.Write(this, bw);
			IoHelper.Write(bw, CurveType.ToString());
			IoHelper.Write(bw, Direction.ToString());
			IoHelper.Write(bw, SpiralDefinition.ToString());
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("Constraint2SCS           : {0}\n", Constraint2SCS);
			sb.AppendFormat("CurveGroupIndex          : {0}\n", CurveGroupIndex);
			sb.AppendFormat("CurveGroupSubEntityIndex : {0}\n", CurveGroupSubEntityIndex);
			// The geometry lines sit between the indexes and the enum lines, the same place the
			// block takes in the binary layout.
			CivAlignmentSpiralGeometry.AppendText(this, sb);
			sb.AppendFormat("CurveType                : {0}\n", CurveType);
			sb.AppendFormat("Direction                : {0}\n", Direction);
			sb.AppendFormat("SpiralDefinition         : {0}\n", SpiralDefinition);

			return sb.ToString();
		}
	}
}
