using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A spiral sub-entity of an alignment entity.
	/// </summary>
	public class CivAlignmentSubEntitySpiral : CivAlignmentSubEntity
	{
		public override CivAlignmentSubEntityType SubEntityType { get { return CivAlignmentSubEntityType.Spiral; } }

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

		public CivAlignmentSubEntitySpiral()
		{
			Compound = false;
			AValue = 0.0;
			KValue = 0.0;
			PValue = 0.0;
			ShortTangent = 0.0;
			LongTangent = 0.0;
			RadiusIn = 0.0;
			RadiusOut = 0.0;
			StartDirection = 0.0;
			EndDirection = 0.0;
			TotalX = 0.0;
			TotalY = 0.0;
			Delta = 0.0;
			MinimumTransitionLength = 0.0;
			SPIAngle = 0.0;
			SPIStation = 0.0;
			RadialPoint = Vec2D.Zero;
			SPIPoint = Vec2D.Zero;
		}

		public override void Read(BinaryReader br)
		{
			base.Read(br);

			Compound = br.ReadBoolean();
			AValue = br.ReadDouble();
			KValue = br.ReadDouble();
			PValue = br.ReadDouble();
			ShortTangent = br.ReadDouble();
			LongTangent = br.ReadDouble();
			RadiusIn = br.ReadDouble();
			RadiusOut = br.ReadDouble();
			StartDirection = br.ReadDouble();
			EndDirection = br.ReadDouble();
			TotalX = br.ReadDouble();
			TotalY = br.ReadDouble();
			Delta = br.ReadDouble();
			MinimumTransitionLength = br.ReadDouble();
			SPIAngle = br.ReadDouble();
			SPIStation = br.ReadDouble();
			RadialPoint = IoHelper.ReadVec2D(br);
			SPIPoint = IoHelper.ReadVec2D(br);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			bw.Write(Compound);
			bw.Write(AValue);
			bw.Write(KValue);
			bw.Write(PValue);
			bw.Write(ShortTangent);
			bw.Write(LongTangent);
			bw.Write(RadiusIn);
			bw.Write(RadiusOut);
			bw.Write(StartDirection);
			bw.Write(EndDirection);
			bw.Write(TotalX);
			bw.Write(TotalY);
			bw.Write(Delta);
			bw.Write(MinimumTransitionLength);
			bw.Write(SPIAngle);
			bw.Write(SPIStation);
			IoHelper.Write(bw, RadialPoint);
			IoHelper.Write(bw, SPIPoint);
		}

		public override string AsText()
		{
			var sb = new StringBuilder(base.AsText());

			sb.AppendFormat("Compound                 : {0}\n", Compound);
			sb.AppendFormat("AValue                   : {0}\n", AValue);
			sb.AppendFormat("KValue                   : {0}\n", KValue);
			sb.AppendFormat("PValue                   : {0}\n", PValue);
			sb.AppendFormat("ShortTangent             : {0}\n", ShortTangent);
			sb.AppendFormat("LongTangent              : {0}\n", LongTangent);
			sb.AppendFormat("RadiusIn                 : {0}\n", RadiusIn);
			sb.AppendFormat("RadiusOut                : {0}\n", RadiusOut);
			sb.AppendFormat("StartDirection           : {0}\n", StartDirection);
			sb.AppendFormat("EndDirection             : {0}\n", EndDirection);
			sb.AppendFormat("TotalX                   : {0}\n", TotalX);
			sb.AppendFormat("TotalY                   : {0}\n", TotalY);
			sb.AppendFormat("Delta                    : {0}\n", Delta);
			sb.AppendFormat("MinimumTransitionLength  : {0}\n", MinimumTransitionLength);
			sb.AppendFormat("SPIAngle                 : {0}\n", SPIAngle);
			sb.AppendFormat("SPIStation               : {0}\n", SPIStation);
			sb.AppendFormat("RadialPoint              : {0}\n", RadialPoint);
			sb.AppendFormat("SPIPoint                 : {0}\n", SPIPoint);

			return sb.ToString();
		}
	}
}
