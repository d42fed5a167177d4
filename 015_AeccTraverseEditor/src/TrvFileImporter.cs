/*
 * Reads a quoted record data file into 12-slot grid rows in m_GridList. The file has a header line
 * that must match exactly, a start row built from the second line and five skipped lines, followed
 * by four-field records that are read until the first malformed or angle-less one. Records with a
 * blank type become lines, and "C" records become radial arcs that also consume the following
 * line. The tangent, chord and radial curve helpers map wider rows to grid slots, and the tangent
 * helper uses trvxLastSide to choose a radial angle from the previous records.
 */
using System.Collections.Generic;
using System.IO;

namespace AeccTraverseEditor
{
    internal class TrvFileImporter
    {
        #region Definitions.
        #region Enumerations.
        private enum TrvxColIndex
        {
            eSide = 0,
            eAngle = 1,
            eDistance = 2,
            eRadius = 3,
            eIncludedAngle = 4,
            ePointDiscription = 5,
            eHold = 6
        }

        #endregion
        #endregion

        #region Members.
        internal List<string[]> m_GridList = new List<string[]>();
        private StreamReader sr;

        /// <summary>
        /// Empty after a line or at the start; a first tangent curve sets it to "L" or "R", and it
        /// is kept through consecutive tangent curves.
        /// </summary>
        private string trvxLastSide = "";
        #endregion

        #region Overloaded Constructors.
        public TrvFileImporter() { }

        #endregion

        #region Methodss.
        internal List<string[]> Import(string sFilename)
        {
            using (sr = new StreamReader(sFilename))
            {
                // Quotes are stripped before the comparison, so a quoted header still matches; any
                // other first line returns without adding rows.
                var sFirstLine = sr.ReadLine().Replace("\"", "");
                if (sFirstLine != "Record Data file")
                    return m_GridList;
                var sLine = new string[12];
                sLine[(int)TrvxColIndex.eSide] = Properties.Resources.AECCCGP_STR_SIDE_POINT;
                // The second line fills the angle slot of the starting point row.
                sLine[(int)TrvxColIndex.eAngle] = sr.ReadLine().Replace("\"", "");
                m_GridList.Add(sLine);

                // Skips up to five lines, stopping early at end of file.
                for (var i = 0; i < 5; i++)
                    if (!sr.EndOfStream)
                        sr.ReadLine();

                while (!sr.EndOfStream)
                {
                    var sColumn = sr.ReadLine().Replace("\"", "");
                    var sTypes = sColumn.Split(',');
                    // A record that is not exactly four fields, or has an empty angle, ends the
                    // import, and later records are not read.
                    if (sTypes.Length is not 4)
                        break;
                    if (sTypes[(int)TrvxColIndex.eAngle] == string.Empty)
                        break;
                    var sNewline = new string[12];

                    switch (sTypes[(int)TrvxColIndex.eSide])
                    {
                        // An empty type field denotes a straight line and resets the tangent-curve
                        // state.
                        case "":
                            sNewline[0] = "Line";
                            sNewline[2] = sTypes[1];
                            sNewline[3] = sTypes[2];

                            trvxLastSide = "";
                            break;

                        case "C":
                            sNewline[0] = "Radial Arc";
                            sNewline[4] = sTypes[1];
                            sNewline[5] = sTypes[2];

                            // An arc spans two lines: the second field of the next line goes to
                            // slot 6.
                            sColumn = sr.ReadLine().Replace("\"", "");
                            sTypes = sColumn.Split(',');
                            sNewline[(int)TrvxColIndex.eHold] = sTypes[1];
                            break;
                    }

                    // Records with any other type code are still added, with every slot empty.
                    m_GridList.Add(sNewline);
                }

                sr.Close();
            }

            return m_GridList;
        }
        /// <summary>
        /// Picks the radial angle from the previous records and the sign of the radius. After a
        /// line, a radius without a leading '-' gives L90 and a negative one gives R90, and that
        /// letter is remembered. Example: radius -50 after a line gives R90 and last side "R"; a
        /// following tangent curve with radius 40 then gets 180, and one with radius -40 gets 0.
        /// </summary>
        private void TrvxImportTangentCurve(string[] sLine, ref string[] sNewline)
        {
            sNewline[(int)TrvxColIndex.eSide] = "Radial Arc";
            var trvxRadius = sLine[(int)TrvxColIndex.eRadius];
            var trvxDelta = sLine[(int)TrvxColIndex.eIncludedAngle];

            // If radius is negative, deal with it.
            var bReverseDelta = false;
            if (trvxRadius.StartsWith("-", System.StringComparison.Ordinal))
                bReverseDelta = true;

            // For radial angle setting.
            var sRadialAngle = "";
            switch (trvxLastSide)
            {
                case "":
                    if (!bReverseDelta) //1
                        sRadialAngle = "L90";
                    else //2
                        sRadialAngle = "R90";
                    trvxLastSide = sRadialAngle.Substring(0, 1);
                    break;
                case "L":
                    if (!bReverseDelta) //3
                        sRadialAngle = "0";
                    else //4
                        sRadialAngle = "180";
                    break;
                case "R":
                    if (!bReverseDelta) //5
                        sRadialAngle = "180";
                    else //6
                        sRadialAngle = "0";
                    break;
            }

            // Now, we make radius positive, and reverse the delta.
            if (bReverseDelta)
                trvxRadius = Utilities.absoluteValueInString(trvxRadius);
            else
                trvxDelta = Utilities.negateValueInString(trvxDelta);

            sNewline[4] = sRadialAngle;
            sNewline[5] = trvxRadius;
            sNewline[6] = trvxDelta;
        }

        /// <summary>
        /// Chord arcs copy angle, distance and radius into slots 2, 3 and 5 and leave the delta
        /// empty.
        /// </summary>
        private void TrvxImportChordCurve(string[] sLine, ref string[] sNewline)
        {
            sNewline[(int)TrvxColIndex.eSide] = "Chord Arc";
            sNewline[2] = sLine[(int)TrvxColIndex.eAngle];
            sNewline[3] = sLine[(int)TrvxColIndex.eDistance];
            sNewline[5] = sLine[(int)TrvxColIndex.eRadius];
        }

        /// <summary>
        /// Radial arcs copy the source angle into radial-angle slot 4 and the included angle into
        /// slot 6 unchanged.
        /// </summary>
        private void TrvxImportRadialCurve(string[] sLine, ref string[] sNewline)
        {
            sNewline[(int)TrvxColIndex.eSide] = "Radial Arc";
            sNewline[4] = sLine[(int)TrvxColIndex.eAngle];
            sNewline[5] = sLine[(int)TrvxColIndex.eRadius];
            sNewline[6] = sLine[(int)TrvxColIndex.eIncludedAngle];
        }
        #endregion
    }
}
