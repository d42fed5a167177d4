/*
 * Parses a traverse text file into 13-slot grid rows in m_GridList. The file holds a discarded
 * header line, a start point line that becomes the first Point row, an angular unit line and a
 * scale and rotation block that is skipped up to the line after "Rotation". Seven-field records
 * keyed by a side code follow. Each record is converted inline or by the tangent, chord or radial
 * helpers, which normalize negative delta angles and, for tangent curves, derive the radial angle
 * from trvXLastSide. Any exception discards all rows and returns an empty list.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using AeccTraverseEditor;

namespace AeccTraverseEditor
{
    internal class TrvXFileImporter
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
        /// Empty unless the preceding records were a run of tangent curves; it then holds "L" or
        /// "R" from the first of them.
        /// </summary>
        private string trvXLastSide = "";
        #endregion

        #region Overloaded Constructors.
        public TrvXFileImporter() { }

        #endregion

        #region Methodss.
        internal List<string[]> Import(string sFilename)
        {
            try
            {
                using (sr = new StreamReader(sFilename))
                {
                    assertHeader(sr);
                    var startPoint = sr.ReadLine();
                    var angularUnit = sr.ReadLine();
                    startPoint = startPoint.Trim();
                    
                    // A blank start point falls back to "0,0"; at end of file startPoint is null,
                    // Trim throws and the catch returns an empty result.
                    if (startPoint.isNullOrEmpty()) startPoint = "0,0";
                    var firstRow = new string[13];
                    firstRow[0] = "Point";
                    firstRow[1] = startPoint;
                    m_GridList.Add(firstRow);
                    
                    var firstRowString = string.Join(",", firstRow);
                    
                    Utilities.WriteLog("Import traverse file:" + sFilename);
                    Utilities.WriteLog(firstRowString);

                    // If no "Rotation" line exists, this consumes the rest of the file, and only
                    // the start point row is returned.
                    SkipScaleAndRotation(sr);
                    while (!sr.EndOfStream)
                    {
                        var sColumn = sr.ReadLine();
                        var sTypes = sColumn.Split(',');
                        // Exactly seven fields are required; the first record of any other width
                        // stops reading and keeps the rows already added.
                        if (sTypes.Length != 7)
                        {
                            break;
                        }

                        var sNewline = new string[13];

                        switch (sTypes[(int)TrvxColIndex.eSide])
                        {
                            case "L":
                                sNewline[0] = "Line".ToLocalSide();
                                sNewline[2] = sTypes[1];
                                sNewline[3] = sTypes[2];

                                trvXLastSide = "";
                                break;

                            // Tangent curves are the only case that leaves trvXLastSide as it is,
                            // so consecutive tangent curves see the side chosen by the first one.
                            case "T":
                                TrvxImportTangentCurve(sTypes, ref sNewline);
                                break;

                            case "C":
                                TrvxImportChordCurve(sTypes, ref sNewline);

                                trvXLastSide = "";
                                break;
                            case "R":
                                TrvxImportRadialCurve(sTypes, ref sNewline);

                                trvXLastSide = "";
                                break;
                            case "S":
                                sNewline[0] = "Side Shot".ToLocalSide();
                                sNewline[2] = sTypes[1];
                                sNewline[3] = sTypes[2];

                                trvXLastSide = "";
                                break;
                        }

                        
                        // Enum values offset by 6 put the description (field 5) in slot 11 and the
                        // marker in slot 12, e.g. 5 + 6 = 11. Unknown side codes still produce a
                        // row with only these two slots filled.
                        sNewline[(int)TrvxColIndex.ePointDiscription + 6] = sTypes[5];
                        sNewline[(int)TrvxColIndex.eHold + 6] = "FromTrvxFile";
                        m_GridList.Add(sNewline);
                    }

                    sr.Close();
                    return m_GridList;
                }
            }
            catch (System.Exception ex)
            {
                Utils.WriteDebugLog(ex);
                // Returns a fresh list, so a failure part way through reports no rows even though
                // m_GridList keeps the partial ones.
                return new List<string[]>();
            }
        }

        /// <summary>
        /// Reads forward to a line exactly equal to "Rotation", then discards the one line after
        /// it; all lines before it are dropped.
        /// </summary>
        private void SkipScaleAndRotation(StreamReader sr)
        {
            while (!sr.EndOfStream)
            {
                var line = sr.ReadLine();
                if (line == "Rotation")
                {
                    // Skip 1 more line
                    sr.ReadLine();
                    break;
                }
            }
        }

        private Point2d readPoint(StreamReader sr)
        {
            var firstLine = sr.ReadLine();
            var xyArray = firstLine.Split(',');
            return new Point2d(xyArray[0].Trim().ToDouble(), xyArray[1].Trim().ToDouble());
        }

        /// <summary>
        /// Reads and discards one line without checking its content, which leaves the reader on the
        /// start point line.
        /// </summary>
        private void assertHeader(StreamReader sr)
        {
            var header = sr.ReadLine();
        }

        /// <summary>
        /// After a non-tangent record, a radius without a leading '-' gives L90 and a negative one
        /// gives R90, and the letter is remembered; within a run of tangent curves the result is 0
        /// or 180 relative to that letter. The delta is normalized first, e.g. -30 becomes 330, and
        /// then passed to negateValueInString when the radius is not negative. A negative radius is
        /// made absolute instead and keeps the normalized delta.
        /// </summary>
        private void TrvxImportTangentCurve(string[] sLine, ref string[] sNewline)
        {
            sNewline[(int)TrvxColIndex.eSide] = "Radial Arc".ToLocalSide();
            var trvxRadius = sLine[(int)TrvxColIndex.eRadius];
            var trvxDelta = sLine[(int)TrvxColIndex.eIncludedAngle];
            trvxDelta = NegativeDeltaAngleToPositive(trvxDelta);
            // If radius is negative, deal with it.
            var bReverseDelta = false;
            if (trvxRadius.StartsWith("-", System.StringComparison.Ordinal))
                bReverseDelta = true;

            // For radial angle setting.
            string sRadialAngle = "";
            switch (trvXLastSide)
            {
                case "":
                    if (!bReverseDelta) //1
                        sRadialAngle = "L90";
                    else //2
                        sRadialAngle = "R90";
                    trvXLastSide = sRadialAngle.Substring(0, 1);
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
        /// Only numeric text with a leading '-' changes: 360 is added until the value is
        /// non-negative, e.g. -30 gives 330 and -400 gives 320. Empty, non-numeric or positive
        /// values return unchanged.
        /// </summary>
        private static string NegativeDeltaAngleToPositive(string sDelta)
        {
            if (sDelta.IsNotNullOrEmpty())
            {
                if (sDelta.IsDouble())
                {
                    if (sDelta.StartsWith("-", System.StringComparison.Ordinal))
                    {
                        var dbdelta = sDelta.ToDouble();
                        while (dbdelta< 0)
                        {
                            dbdelta += 360;
                        }
                        sDelta = dbdelta.ToString();
                    }
                }
            }

            return sDelta;
        }

        /// <summary>
        /// Chord arcs copy angle, distance and radius into slots 2, 3 and 5, and unlike radial arcs
        /// they leave the delta slot empty.
        /// </summary>
        private void TrvxImportChordCurve(string[] sLine, ref string[] sNewline)
        {
            sNewline[(int)TrvxColIndex.eSide] = "Chord Arc".ToLocalSide();
            sNewline[2] = sLine[(int)TrvxColIndex.eAngle];
            sNewline[3] = sLine[(int)TrvxColIndex.eDistance];
            sNewline[5] = sLine[(int)TrvxColIndex.eRadius];
        }

        /// <summary>
        /// Radial arcs keep the source angle as the radial angle; only the delta is rewritten, by
        /// HandleDeltaAngle.
        /// </summary>
        private void TrvxImportRadialCurve(string[] sLine, ref string[] sNewline)
        {
            sNewline[(int)TrvxColIndex.eSide] = "Radial Arc".ToLocalSide();
            sNewline[4] = sLine[(int)TrvxColIndex.eAngle];
            sNewline[5] = sLine[(int)TrvxColIndex.eRadius];
            HandleDeltaAngle(sNewline, sLine[(int)TrvxColIndex.eIncludedAngle]);
        }

        /// <summary>
        /// An empty delta leaves slot 6 null. Otherwise a negative value is normalized and every
        /// numeric value is negated, so -30 becomes 330 and then -330, and 45 becomes -45. Text for
        /// which IsDouble is false, such as a DMS string, is stored unchanged.
        /// </summary>
        private static void HandleDeltaAngle(string[] sNewline, string sDeltaAngle)
        {
            if (sDeltaAngle.isNullOrEmpty()) return;
            sDeltaAngle = NegativeDeltaAngleToPositive(sDeltaAngle);

            if (sDeltaAngle.IsDouble())
            {
                var dbAngle = sDeltaAngle.ToDouble();
                dbAngle = 0 - dbAngle;
                sDeltaAngle = dbAngle.ToString();
            }
             
            sNewline[6] = sDeltaAngle;
        }
        #endregion
    }
}
