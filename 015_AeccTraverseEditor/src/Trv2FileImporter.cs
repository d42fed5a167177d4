/*
 * Converts a comma-separated traverse file into 13-slot grid rows held in m_GridList, with one
 * record per line and the record type in the first field. Import reads line by line and sends each
 * record by type to inline conversion, ImportCurve or ImportHeader. It keeps only rows that
 * received a value. The header record sets version, unit and angle-format state for later rows,
 * and from then on shifts the last three source columns one slot right. A bad header or a unit
 * conflict stops the import with a warning and returns the rows gathered so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AeccTraverseEditor.Properties;

namespace AeccTraverseEditor
{
    internal class Trv2FileImporter
    {
        /// <summary>
        /// Never cleared, so a second Import on the same instance appends to the rows of the first.
        /// </summary>
        internal List<string[]> m_GridList = new List<string[]>();

        private const char CHAR_EQUAL = '=';

        internal List<string[]> Import(string sFilename)
        {
            using var sr = new StreamReader(sFilename);
            // Receives the header's version number and stays 0 until a header is read.
            var count = 0;
            var bPointFlip = false;
            var importPointNotExists = false;
            var unitIsMeters = false;
            var isDecimalDMS = false;
            while (!sr.EndOfStream)
            {
                var sLine = sr.ReadLine();
                var sTypes = sLine.Split(',');
                Utilities.ReplaceCommaSymbol(sTypes, true);
                var sNewline = new string[13];
                // Set only after a valid header, so the header line itself is not shifted; source
                // columns 9, 10 and 11 move to slots 10, 11 and 12, so later records need at least
                // 12 fields.
                if (bPointFlip)
                {
                    sNewline[(int) OldTrv2ColIndex.eFlip] = sTypes[(int) OldTrv2ColIndex.eCenter];
                    sNewline[(int) OldTrv2ColIndex.eControlPoint] = sTypes[(int) OldTrv2ColIndex.eFlip];
                    sNewline[12] = sTypes[(int) OldTrv2ColIndex.eControlPoint];
                }

                switch (sTypes[0])
                {
                    case "Point":
                        sNewline[(int)OldTrv2ColIndex.eSide] = sTypes[0].ToLocalSide();
                        sNewline[1] = sTypes[(int)OldTrv2ColIndex.eLocation].HandleImportForLocation(ref importPointNotExists);
                        sNewline[2] = sTypes[(int)OldTrv2ColIndex.eAngle].HandleImportForAngle(isDecimalDMS);
                        sNewline[3] = sTypes[(int)OldTrv2ColIndex.eDistance].HandleImportForDistance();
                        break;

                    case "Line":
                    case "Side Shot":
                        sNewline[(int)OldTrv2ColIndex.eSide] = sTypes[0].ToLocalSide();
                        sNewline[1] = sTypes[(int)OldTrv2ColIndex.eLocation].HandleImportForLocation(ref importPointNotExists);
                        sNewline[2] = sTypes[(int)OldTrv2ColIndex.eAngle].HandleImportForAngle(isDecimalDMS);
                        sNewline[3] = sTypes[(int)OldTrv2ColIndex.eDistance].HandleImportForDistance();
                        // A reversed line or side shot is stored as a negative distance by
                        // prefixing '-' to the converted text, e.g. 25.0 becomes -25.0.
                        if (sTypes[(int)OldTrv2ColIndex.eReverse] == "True")
                            sNewline[3] = "-" + sNewline[3];
                        
                        break;

                    case "Arc":
                        ImportCurve(sTypes, ref sNewline, ref importPointNotExists, isDecimalDMS);

                        break;

                    case "TrvFileHeader":
                        // The header fills no slots, so the empty-row test below drops it.
                        var bHeader = ImportHeader(sTypes, ref count, ref unitIsMeters, ref isDecimalDMS);
                        if (!bHeader)
                        {
                            MessageBox.Show(Resources.AECCCGP_STR_TRAVERSE_FILE_HEADER_ERROR, Resources.AECCCGP_STR_COGO_EDITOR, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return m_GridList;
                        }

                        var isMeters = Utilities.IsDrawingSettingMeters();
                        // Version 1 headers carry no unit, so only versions above 1 are compared
                        // with the drawing's unit setting.
                        if (count > 1 && unitIsMeters != isMeters)
                        {
                            MessageBox.Show(Resources.AECCCGP_STR_TRAVERSE_FILE_UNIT_CONFLICT, Resources.AECCCGP_STR_COGO_EDITOR,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return m_GridList;
                        }

                        bPointFlip = true;
                        break;
                }

                var isEmptyRow = true;
                // Slots 0 and 12 are ignored, so a Point whose converted location, angle and
                // distance are all empty is dropped even though its side is set; after the header,
                // a record of unknown type survives if its shifted center or flip column had a
                // value.
                for (var i = 1; i < 12; i++)
                {
                    if (!string.IsNullOrEmpty(sNewline[i])) isEmptyRow = false;
                }
                if (!isEmptyRow) m_GridList.Add(sNewline);
            }
            // All location conversions share one ref flag, so this warning appears at most once,
            // after the whole file; the early returns above skip it.
            if (importPointNotExists)
                MessageBox.Show(Resources.AECCCGP_STR_ERROR_NO_POINTS_IN_DWG, Resources.AECCCGP_STR_COGO_EDITOR, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            return m_GridList;
        }

        /// <summary>
        /// Returns true for a record of 3 or 4 fields whose first field is the header tag and whose
        /// second is a key=value pair with an integer value, e.g. "V=2" gives version 2. Version 2
        /// needs exactly 4 fields and reads the unit and DMS flags from the values after '='; other
        /// versions accept either length and leave both flags unchanged. Parse errors, such as a
        /// field without '=', are logged and yield false.
        /// </summary>
        private bool ImportHeader(string[] sLine, ref int iVersion, ref bool unitIsMeters, ref bool isDecimalDMS)
        {
            try
            {
                if (sLine.Length is not (3 or 4))
                    return false;
                if (sLine.First() != "TrvFileHeader")
                    return false;
                var version = sLine[1].Split(CHAR_EQUAL);
                iVersion = int.Parse(version[1]);
                if (iVersion == 2)
                {
                    if (sLine.Length != 4)
                        return false;
                    var unit = sLine[2].Split(CHAR_EQUAL);
                    unitIsMeters = unit[1] == "True";
                    var decimalDMS = sLine[3].Split(CHAR_EQUAL);
                    isDecimalDMS = decimalDMS[1] == "True";
                    // Also stored as the application default, so it outlives this import.
                    Settings.Default.Option_Default_DecimalDMS = isDecimalDMS;
                }
                return true;
            }
            catch (Exception e)
            {
                Utils.WriteDebugLog(e);
            }

            return false;
        }

        /// <summary>
        /// An empty angle column marks a radial arc: radial angle, radius, delta and arc length go
        /// to slots 4 to 7, and slots 1 to 3 stay empty. Otherwise it is a chord arc, which also
        /// fills location, angle and distance in slots 1 to 3 and, when the flip column is "True",
        /// negates the radius with a leading '-'.
        /// </summary>
        private void ImportCurve(string[] sLine, ref string[] sNewline, ref bool importPointNotExists, bool isDecimalDMS)
        {
            if (sLine[(int)OldTrv2ColIndex.eAngle] == string.Empty)
            {
                sNewline[(int)OldTrv2ColIndex.eSide] = "Radial Arc".ToLocalSide();
                sNewline[4] = sLine[(int)OldTrv2ColIndex.eRadialAngle].HandleImportForAngle(isDecimalDMS);
                sNewline[5] = sLine[(int)OldTrv2ColIndex.eRadius].HandleImportUserinputForDouble();
                sNewline[6] = sLine[(int)OldTrv2ColIndex.eDeltaAngle].HandleImportForAngle(isDecimalDMS);
                sNewline[7] = sLine[(int)OldTrv2ColIndex.eArcLength].HandleImportUserinputForDouble();
            }
            else
            {
                sNewline[(int)OldTrv2ColIndex.eSide] = "Chord Arc".ToLocalSide();
                sNewline[2] = sLine[(int)OldTrv2ColIndex.eAngle].HandleImportForAngle(isDecimalDMS);
                sNewline[3] = sLine[(int)OldTrv2ColIndex.eDistance].HandleImportForDistance();
                sNewline[1] = sLine[(int)OldTrv2ColIndex.eLocation].HandleImportForLocation(ref importPointNotExists);
                sNewline[5] = sLine[(int)OldTrv2ColIndex.eRadius].HandleImportUserinputForDouble();
                sNewline[6] = sLine[(int)OldTrv2ColIndex.eDeltaAngle].HandleImportForAngle(isDecimalDMS);
                sNewline[7] = sLine[(int)OldTrv2ColIndex.eArcLength].HandleImportUserinputForDouble();
                if (sLine[(int)OldTrv2ColIndex.eFlip] == "True")
                    sNewline[5] = "-" + sNewline[5];
            }
        }

        /// <summary>
        /// Column positions in the source records before the post-header shift; eSide also serves
        /// as the grid's type slot.
        /// </summary>
        private enum OldTrv2ColIndex
        {
            eSide = 0,
            eAngle = 1,
            eDistance = 2,
            eLocation = 3,
            eReverse = 4,
            eRadialAngle = 5,
            eRadius = 6,
            eDeltaAngle = 7,
            eArcLength = 8,
            eCenter = 9,
            eFlip = 10,
            eControlPoint = 11,
        }
    }
}
