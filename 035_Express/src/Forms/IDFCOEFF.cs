/*
 * Shows the coefficients B, D and E of IdfTable for eight return periods, one per row with a
 * read-only period label, and writes the edited values back on OK.
 */
namespace Express
{
    /// <summary>The IDF coefficients B, D and E (i = B / (Tc + D)^E) of each return period.</summary>
    internal class IDFCOEFF : TableForm
    {
        private static readonly string[] Years = { "1", "2", "3", "5", "10", "25", "50", "100" };

        public IDFCOEFF() : base("IDF", "Return period (yrs)", "B", "D", "E")
        {
            Table.Rows.Add(Years.Length);
        }

        protected override void Fill()
        {
            for (int j = 0; j < Years.Length; j++)
            {
                Table[0, j].Value = Years[j];
                Table[0, j].ReadOnly = true;
                // B returns a reference into the table, so reading Value through it sees the
                // stored coefficient, and Keep assigns through the same reference.
                ref IntensityInhr2Cmhr b = ref IdfTable.B(j + 1);
                SetCell(j, 1, b.Value, "0.####");
                SetCell(j, 2, IdfTable.D(j + 1), "0.####");
                SetCell(j, 3, IdfTable.E(j + 1), "0.####");
            }
        }

        protected override bool Keep()
        {
            for (int j = 0; j < Years.Length; j++)
            {
                // Row j holds return period j + 1 of the table, which counts periods from 1.
                IdfTable.B(j + 1).Value = Cell(j, 1);
                IdfTable.D(j + 1) = Cell(j, 2);
                IdfTable.E(j + 1) = Cell(j, 3);
            }
            Module1.INeedSaved = true;
            return true;
        }
    }
}
