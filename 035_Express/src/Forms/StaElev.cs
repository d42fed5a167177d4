/*
 * Edits up to 50 station, elevation and n value points of the user-defined section of scenario Sc.
 * Stations and elevations live in StaEl, indexed by point, then by 0 for station or 1 for
 * elevation, then by scenario; n values live in ChUNVC.
 */
namespace Express
{
    /// <summary>Station, elevation and n value of the points of a user-defined channel section (up to 50).</summary>
    internal class StaElev : TableForm
    {
        private const int Points = 50;

        public StaElev() : base("Sta / Elev", "Station", "Elevation", "n value")
        {
            Table.Rows.Add(Points);
        }

        protected override void Fill()
        {
            Table.Columns[0].HeaderText = "Station (" + LengthFt2M.Unit + ")";
            Table.Columns[1].HeaderText = "Elevation (" + LengthFt2M.Unit + ")";
            // When there is no StaEl array, or the array is too short for Sc, the grid stays empty
            // rather than indexing out of range.
            if (Module1.StaEl == null || Module1.StaEl.GetLength(2) <= Module1.Sc)
            {
                return;
            }
            for (int h = 1; h <= Points; h++)
            {
                SetCell(h - 1, 0, Module1.StaEl[h, 0, Module1.Sc].Value);
                SetCell(h - 1, 1, Module1.StaEl[h, 1, Module1.Sc].Value);
                SetCell(h - 1, 2, Module1.ChUNVC[h, Module1.Sc]);
            }
        }

        protected override bool Keep()
        {
            if (Module1.StaEl == null || Module1.StaEl.GetLength(2) <= Module1.Sc)
            {
                // Allocates room for points 1 to 50 and scenarios 0 to Module1.Max before the
                // writes below; point 0 is not used.
                Module1.StaEl = new LengthFt2M[Points + 1, 2, Module1.Max + 1];
            }
            for (int h = 1; h <= Points; h++)
            {
                Module1.StaEl[h, 0, Module1.Sc].Value = Cell(h - 1, 0);
                Module1.StaEl[h, 1, Module1.Sc].Value = Cell(h - 1, 1);
                Module1.ChUNVC[h, Module1.Sc] = Cell(h - 1, 2);
            }
            Module1.INeedSaved = true;
            return true;
        }
    }
}
