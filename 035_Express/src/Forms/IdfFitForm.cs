/*
 * Edits rainfall intensities at 5, 15, 30 and 60 minutes for eight return periods, held in MIN5,
 * MIN15, MIN30 and MIN60. On OK it fits B, D and E for each period through IdfTable.Fit. IDFH35
 * and IDFWEST differ only in their title and share the same arrays.
 */
using System.Windows.Forms;

namespace Express
{
    /// <summary>Intensities at 5, 15, 30 and 60 minutes per return period, fitted to the IDF coefficients on OK.</summary>
    internal abstract class IdfFitForm : TableForm
    {
        private static readonly string[] Years = { "1", "2", "3", "5", "10", "25", "50", "100" };
        private static readonly double[] Minutes = { 5, 15, 30, 60 };

        protected IdfFitForm(string title) : base(title, "Return period (yrs)", "5 min", "15 min", "30 min", "60 min")
        {
            Table.Rows.Add(Years.Length);
        }

        /// <summary>
        /// Grid column k + 1 maps to the intensity array for Minutes[k], and any k past 2 gives
        /// MIN60.
        /// </summary>
        private static IntensityInhr2Cmhr[] Column(int k) => k == 0 ? Module1.MIN5 : k == 1 ? Module1.MIN15 : k == 2 ? Module1.MIN30 : Module1.MIN60;

        protected override void Fill()
        {
            for (int j = 0; j < Years.Length; j++)
            {
                Table[0, j].Value = Years[j];
                Table[0, j].ReadOnly = true;
                for (int k = 0; k < Minutes.Length; k++)
                {
                    SetCell(j, k + 1, Column(k)[j + 1].Value);
                }
            }
        }

        protected override bool Keep()
        {
            for (int j = 0; j < Years.Length; j++)
            {
                var intensities = new double[Minutes.Length];
                for (int k = 0; k < Minutes.Length; k++)
                {
                    Column(k)[j + 1].Value = Cell(j, k + 1);
                    // Each cell is stored first and then read back as EngValue, so Fit gets the
                    // intensities in that form; B is written back through EngValue in the same
                    // way.
                    intensities[k] = Column(k)[j + 1].EngValue;
                }
                // When Fit returns false, the period keeps its old B, D and E, while its
                // intensities are still saved.
                if (IdfTable.Fit(Minutes, intensities, out double b, out double d, out double e))
                {
                    IdfTable.B(j + 1).EngValue = (float)b;
                    IdfTable.D(j + 1) = (float)d;
                    IdfTable.E(j + 1) = (float)e;
                }
            }
            // Set after the loop, whether or not every fit succeeded.
            Module1.IDFType = ExpressEnums.EnumIDFType.ExpressApp_FHA;
            Module1.INeedSaved = true;
            return true;
        }
    }

    /// <summary>IDF curves from intensities of the eastern states (HYDRO-35).</summary>
    internal class IDFH35 : IdfFitForm
    {
        public IDFH35() : base("IDF (HYDRO-35)")
        {
        }
    }

    /// <summary>IDF curves from intensities of the western states.</summary>
    internal class IDFWEST : IdfFitForm
    {
        public IDFWEST() : base("IDF (West)")
        {
        }
    }
}
