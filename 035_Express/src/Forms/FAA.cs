using System;
using System.Windows.Forms;

namespace Express
{
    /// <summary>
    /// Time of concentration by the FAA formula, Tc = 1.8 (1.1 - C) L^0.5 / S^0.333 (min; L in ft, S in percent), with the
    /// runoff coefficient C of the hydrograph. The flow length goes to SHALLOWFL[Sc, 1], the slope to SHALLOWSLOPE[Sc, 1].
    /// </summary>
    internal class FAA : TableForm
    {
        public FAA() : base("FAA", "Flow length", "Watercourse slope (%)")
        {
            Table.Rows.Add();
        }

        protected override void Fill()
        {
            Table.Columns[0].HeaderText = "Flow length (" + LengthFt2M.Unit + ")";
            SetCell(0, 0, Module1.SHALLOWFL[Module1.Sc, 1].Value);
            SetCell(0, 1, Module1.SHALLOWSLOPE[Module1.Sc, 1]);
        }

        /// <summary>Tc in minutes for a runoff coefficient, flow length (ft) and slope (percent).</summary>
        public static double FaaTc(double c, double lengthFeet, double slopePercent)
        {
            return Math.Max(0, 1.8 * (1.1 - c) * Math.Pow(lengthFeet, 0.5) / Math.Pow(slopePercent, 0.333));
        }

        private double Tc()
        {
            double length = Cell(0, 0) / LengthFt2M.Factor;
            double slope = Cell(0, 1);
            return length > 0 && slope > 0 ? FaaTc(Module1.CN[Module1.Sc], length, slope) : 0;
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
                MessageBox.Show(this, My.Resources.Resources.MainMenu_Invalid_basin_slope__Check_Tc_by_FAA_Method_data_, Text);
                return false;
            }
            Module1.SHALLOWFL[Module1.Sc, 1].Value = Cell(0, 0);
            Module1.SHALLOWSLOPE[Module1.Sc, 1] = Cell(0, 1);
            Module1.TC[Module1.Sc] = (short)Math.Round(tc);
            Module1.INeedSaved = true;
            return true;
        }
    }
}
