/*
 * Edits the areas and runoff coefficients (or curve numbers) of six sub-areas of scenario Sc, held
 * in CompA and CompCN. It shows their total area and area-weighted mean after each edit, and on OK
 * stores the total in AR and the mean in CN.
 */
namespace Express
{
    /// <summary>Composite runoff coefficient (or curve number): the area-weighted mean of up to six sub-areas.</summary>
    internal class COMPC : TableForm
    {
        private const int Parts = 6;

        public COMPC() : base("Composite C / CN", "Area", "C / CN")
        {
            Table.Rows.Add(Parts);
        }

        protected override void Fill()
        {
            Table.Columns[0].HeaderText = "Area (" + AreaAc2Ha.Unit + ")";
            for (int i = 1; i <= Parts; i++)
            {
                // CompA and CompCN count sub-areas from 1, so sub-area i sits in grid row i - 1.
                SetCell(i - 1, 0, Module1.CompA[Module1.Sc, i].Value);
                SetCell(i - 1, 1, Module1.CompCN[Module1.Sc, i]);
            }
        }

        private void Totals(out float area, out float weighted)
        {
            area = 0;
            float sum = 0;
            for (int i = 0; i < Parts; i++)
            {
                area += Cell(i, 0);
                sum += Cell(i, 0) * Cell(i, 1);
            }
            // Example: areas 2 and 3 with values 0.5 and 0.8 give area 5 and sum 1 + 2.4 = 3.4, so
            // 0.68. A total area of zero gives 0 instead of dividing by zero.
            weighted = area > 0 ? sum / area : 0;
        }

        protected override void Compute()
        {
            Totals(out float area, out float weighted);
            Result.Text = "Area = " + area.ToString("0.00") + "   Composite = " + weighted.ToString("0.000");
        }

        protected override bool Keep()
        {
            for (int i = 1; i <= Parts; i++)
            {
                Module1.CompA[Module1.Sc, i].Value = Cell(i - 1, 0);
                Module1.CompCN[Module1.Sc, i] = Cell(i - 1, 1);
            }
            Totals(out float area, out float weighted);
            Module1.AR[Module1.Sc].Value = area;
            Module1.CN[Module1.Sc] = weighted;
            Module1.INeedSaved = true;
            return true;
        }
    }
}
