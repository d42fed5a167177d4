using System;
using System.Windows.Forms;

namespace Express
{
    /// <summary>
    /// Time of concentration by the Kirpich formula, Tc = 0.0078 L^0.77 S^-0.385 (min; L in ft, S in ft/ft), or by the
    /// SCS lag method, Tc = 1.67 L^0.8 (1000/CN - 9)^0.7 / (1900 Y^0.5) (hours; Y in percent). The flow length goes to HYL,
    /// the slope (percent) to BS and the result to TC.
    /// </summary>
    internal class LagKirpich : TableForm
    {
        public LagKirpich() : base("Tc", "Flow length", "Slope (%)")
        {
            Table.Rows.Add();
        }

        private bool Kirpich => Module1.TcMethod[Module1.Sc] == ExpressEnums.EnumTcMethod.MainMenu_Kirpich;

        protected override void Fill()
        {
            Text = Kirpich ? "Kirpich" : "Lag";
            Table.Columns[0].HeaderText = "Flow length (" + LengthFt2M.Unit + ")";
            SetCell(0, 0, Module1.HYL[Module1.Sc].Value);
            SetCell(0, 1, Module1.BS[Module1.Sc]);
        }

        /// <summary>Tc in minutes for a flow length (ft) and slope (percent).</summary>
        public static double KirpichTc(double lengthFeet, double slopePercent)
        {
            return 0.0078 * Math.Pow(lengthFeet, 0.77) * Math.Pow(slopePercent / 100.0, -0.385);
        }

        /// <summary>Tc in minutes by the SCS lag method.</summary>
        public static double LagTc(double lengthFeet, double slopePercent, double curveNumber)
        {
            double s = 1000.0 / curveNumber - 10.0;
            double lagHours = Math.Pow(lengthFeet, 0.8) * Math.Pow(s + 1, 0.7) / (1900 * Math.Pow(slopePercent, 0.5));
            return 1.67 * lagHours * 60.0;
        }

        private double Tc()
        {
            double length = Cell(0, 0) / LengthFt2M.Factor;
            double slope = Cell(0, 1);
            if (length <= 0 || slope <= 0)
            {
                return 0;
            }
            if (Kirpich)
            {
                return KirpichTc(length, slope);
            }
            double cn = Module1.CN[Module1.Sc];
            return cn > 0 && cn < 100 ? LagTc(length, slope, cn) : 0;
        }

        protected override void Compute()
        {
            Result.Text = "Tc = " + Tc().ToString("0.0") + " min";
        }

        protected override bool Keep()
        {
            double tc = Tc();
            if (tc <= 0)
            {
                MessageBox.Show(this, My.Resources.Resources.ExpressApp_Data_Error, Text);
                return false;
            }
            Module1.HYL[Module1.Sc].Value = Cell(0, 0);
            Module1.BS[Module1.Sc] = Cell(0, 1);
            Module1.TC[Module1.Sc] = (short)Math.Round(tc);
            Module1.INeedSaved = true;
            return true;
        }
    }
}
