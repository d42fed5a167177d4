/*
 * Reads a comma-separated traverse file into a list of CogoPaletteData rows. ImportToImp checks
 * the first line with ImportHeader and stops if the header fails, or if a version 2 unit flag
 * disagrees with the active drawing's units. Otherwise it reads every later line, keeps the ones
 * validateInputLine accepts, and fills a new row for each through setRowData. The header's version
 * number is passed to every value parser, so version 1 and version 2 rows can be read differently.
 * Rows are appended to the _cogo2Data list inherited from the importer base.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.UiCogo.Properties;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public class Cogo2Trv2FileImporter : TraverseFileImporterBase
    {
        const string TRVHEADER = "TrvFileHeader";
        const string VERSION = "Version";

        public const int TRVFILE_VERSION_1 = 1;
        public const int TRVFILE_VERSION = 2;

        public const string TRVX_ITEM_STR_TRUE = "True";
        public const string TRVX_ITEM_STR_FALSE = "False";

        public const char CHAR_EQUAL = '=';

        public Cogo2Trv2FileImporter(string fileInput)
            : base(fileInput)
        {
        }

        /// <summary>
        /// Accepts a split header of three or four fields whose first is the marker and whose
        /// second is key=number. For example, TrvFileHeader,Version=2,A=True,B=False gives version
        /// 2, meters true and decimal DMS false. Only the text after '=' is read; keys are not
        /// checked. Version 2 needs exactly four fields, and its flags are true only for the exact
        /// text True. Other versions leave the caller's flag values as they were. A missing '=' or
        /// a non-numeric version throws, is logged and yields false.
        /// </summary>
        bool ImportHeader(string[] sLine, ref int iVersion, ref bool unitIsMeters, ref bool isDecimalDMS)
        {
            try
            {
                if (sLine.Count() != 3 && sLine.Count() != 4)
                    return false;

                if (sLine.First() != TRVHEADER)
                    return false;

                string[] sVersion = sLine[1].Split(CHAR_EQUAL);
                iVersion = int.Parse(sVersion[1]);

                if (iVersion == TRVFILE_VERSION)
                {
                    if (sLine.Length != 4)
                        return false;

                    string[] asUnitIsMeters = sLine[2].Split(CHAR_EQUAL);
                    unitIsMeters = (asUnitIsMeters[1] == TRVX_ITEM_STR_TRUE);
                    string[] asIsDecimalDMS = sLine[3].Split(CHAR_EQUAL);
                    isDecimalDMS = (asIsDecimalDMS[1] == TRVX_ITEM_STR_TRUE);
                }
                return true;

            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }

            return false;
        }

        /// <summary>
        /// Reads the drawing units of the active Civil document and returns true only for meters.
        /// </summary>
        public static bool IsDrawingSettingMeters()
        {
            var doc = CivilApplication.ActiveDocument;
            SettingsUnitZone unitZoneSettings = doc.Settings.DrawingSettings.UnitZoneSettings;
            var unit = unitZoneSettings.DrawingUnits;

            return unit == DrawingUnitType.Meters;
        }

        /// <summary>
        /// Reads the header line first, then the data lines to the end of the stream. It returns
        /// false before reading any rows when the header is rejected or the units conflict, after
        /// showing a warning. On an empty stream the first ReadLine returns null, the Split throws,
        /// and the catch returns false.
        /// </summary>
        public override bool ImportToImp(StreamReader sr)
        {
            int iVersion = -1;
            try
            {
                string sLine = sr.ReadLine();
                Utils.WriteLog(sLine);
                string[] sNewline = sLine.Split(COMMA_SYMBOL_CHAR);
                // Splitting on raw commas first and then restoring escaped commas keeps a comma
                // written inside a field from creating an extra field.
                ReplaceCommaSymbol(sNewline, true);

                bool unitIsMeters = false; //when version1, its not used. dms angles is in version2
                bool isDecimalDMS = false; //when version1, its not used. dms angles is in version2
                bool bRet = ImportHeader(sNewline, ref iVersion, ref unitIsMeters, ref isDecimalDMS);
                if (!bRet)
                {
                    MessageBox.Show(Resources.STR_MSG_SAVE_TRAVERSE_TO_NEW_FORMAT,
                        Resources.TITLE_SAVE_TO_NEW_FORMAT,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return false;
                }
                bool isDrawingSettingMeters = IsDrawingSettingMeters();
                // Version 1 files carry no unit flag, so the unit check is skipped for them.
                if (iVersion > TRVFILE_VERSION_1 && unitIsMeters != isDrawingSettingMeters)
                {
                    MessageBox.Show(Resources.AECCCGP_STR_TRAVERSE_FILE_UNIT_CONFLICT,
                        Resources.TITLE_IMPORT_TRVX_FILE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
                return false;
            }

            //read all cogodata
            while (sr.EndOfStream == false)
            {
                string sLine = sr.ReadLine();
                Utils.WriteLog(sLine);
                string[] sNewline = sLine.Split(COMMA_SYMBOL_CHAR);
                ReplaceCommaSymbol(sNewline, true);

                // Lines with too few fields or no usable values are skipped silently, so positions
                // in _cogo2Data need not match file line numbers.
                if (validateInputLine(sNewline))
                {
                    CogoPaletteData cogo2 = new CogoPaletteData();
                    _cogo2Data.Add(cogo2);
                    setRowData(cogo2, sNewline, iVersion);
                }
            }

            return true;
        }

        /// <summary>
        /// Field order of a data line. eIoMaxIndex equals the column count, 12, which is also the
        /// minimum field count validateInputLine requires.
        /// </summary>
        public enum NewTrv2IoCols { eIoSide, eIoAngle, eIoDistance, eIoLocation, eIoReverse, eIoRadialAngle, eIoRadius, eIoDeltaAngle, eIoArcLength, eIoPointNumOrName, eIoPointDescription, eIoTBD, eIoMaxIndex };

        /// <summary>
        /// Walks the first twelve fields in column order and stores each non-blank one into the
        /// matching CogoPaletteData member. Blank fields keep the member's NaN or empty default.
        /// Numbers and text go through UserInputParser with the file version. Callers must pass at
        /// least twelve fields, which validateInputLine ensures.
        /// </summary>
        void setRowData(CogoPaletteData cogo2, string[] values, int version)
        {
            Utils.WriteLog(values[0]);
            int i = 0;
            for (; i < (int)NewTrv2IoCols.eIoMaxIndex; i++)
            {
                string val = values[i].Trim();
                if (val.isNullOrEmpty())
                {
                    continue;
                }

                NewTrv2IoCols index = (NewTrv2IoCols)i;
                // Location fields separate their coordinate pair with a tab, so 5000\t3000 becomes
                // 5000,3000 before parsing.
                if (index == NewTrv2IoCols.eIoLocation)
                    val = val.Replace('\t',',');

                switch (index)
                {
                    case NewTrv2IoCols.eIoSide:
                        cogo2.Side = val;
                        Utils.WriteLog(string.Format("side name is:{0}", cogo2.Side));
                        break;
                    case NewTrv2IoCols.eIoAngle:
                        cogo2.LineAngle = UserInputParser.ParseUserInputDataForDouble(val, version);
                        break;
                    case NewTrv2IoCols.eIoDistance:
                        cogo2.LineDistance = UserInputParser.ParseUserInputDataForDouble(val, version);
                        break;
                    case NewTrv2IoCols.eIoLocation:
                        cogo2.LineLocation = UserInputParser.ParseUserInputDataForLocation(val, version);
                        break;
                    case NewTrv2IoCols.eIoReverse:
                        cogo2.LineReverse = val.ToBool();
                        break;
                    case NewTrv2IoCols.eIoRadialAngle:
                        cogo2.ArcAngle = UserInputParser.ParseUserInputDataForDouble(val, version);
                        break;

                    case NewTrv2IoCols.eIoRadius:
                        cogo2.ArcRadius = UserInputParser.ParseUserInputDataForDouble(val, version);
                        break;
                    case NewTrv2IoCols.eIoDeltaAngle:
                        cogo2.ArcDeltaAngle = UserInputParser.ParseUserInputDataForDouble(val, version);
                        break;
                    case NewTrv2IoCols.eIoArcLength:
                        cogo2.ArcLength = UserInputParser.ParseUserInputDataForDouble(val, version);
                        break;

                    case NewTrv2IoCols.eIoPointNumOrName:
                        cogo2.seIoPointNumOrName = UserInputParser.ParseUserInputDataForString(val, version);
                        break;
                    case NewTrv2IoCols.eIoPointDescription:
                        cogo2.seIoPointDescription = UserInputParser.ParseUserInputDataForString(val, version);
                        break;
                    case NewTrv2IoCols.eIoTBD:
                        cogo2.seIoTBD = UserInputParser.ParseUserInputDataForString(val, version);
                        break;
                    default:
                        break;
                }
            }

            // Uses the raw, untrimmed angle text after the loop, so the parsed LineAngle already
            // exists. The angle is turned by π and passed to Normalize2Pi when three things hold:
            // the text contains a backslash, the text before the first backslash parses as a
            // number, and the distance text starts with '-'. For example, 0.5 rad becomes about
            // 3.64 rad.
            string sAngle = values[(int)NewTrv2IoCols.eIoAngle];
            if (sAngle.Contains("\\"))
            {
                string[] asSplit = sAngle.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                string sQuadrant = values[(int)NewTrv2IoCols.eIoDistance];
                double dQuadrant = 0;
                if (double.TryParse(asSplit.First(), out dQuadrant) && sQuadrant.StartsWith("-", StringComparison.Ordinal))
                {
                    cogo2.LineAngle = (cogo2.LineAngle + Math.PI).Normalize2Pi();
                }
            }
        }

        /// <summary>
        /// An Arc row passes if any of radial angle, radius or delta angle is non-empty. Every
        /// other side passes if any of angle, distance or location is non-empty. Fields are
        /// compared untrimmed, so a field of spaces counts as present here, though setRowData skips
        /// it later.
        /// </summary>
        private bool validateInputLine(string[] values)
        {
            try
            {
                if (values.Length >= (int)NewTrv2IoCols.eIoMaxIndex)
                {
                    string s = values[(int)NewTrv2IoCols.eIoSide];
                    if (s == TRVX_ARC)
                    {
                        return (values[(int)NewTrv2IoCols.eIoRadialAngle] != "" ||
                                 values[(int)NewTrv2IoCols.eIoRadius] != "" ||
                                values[(int)NewTrv2IoCols.eIoDeltaAngle] != "");
                    }
                    else
                    {
                        return (values[(int)NewTrv2IoCols.eIoAngle] != "" ||
                             values[(int)NewTrv2IoCols.eIoDistance] != "" ||
                             values[(int)NewTrv2IoCols.eIoLocation] != "");
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }

            return false;
        }

    }
}
