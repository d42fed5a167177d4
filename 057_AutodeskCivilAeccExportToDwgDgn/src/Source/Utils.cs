/*
 * Provides the shared static helpers behind exporting Civil 3D drawings to DWG or DGN. These cover
 * QAFLAGS-gated logging, DWG version mapping and saving, temporary file naming and cleanup,
 * detaching, binding and exploding xrefs, style renaming, building the layout tree for the export
 * dialog, scanning source folders, and finding MicroStation. State is shared through static
 * fields. Logging stays off until ReadQAFlagsValue stores QAFLAGS. gTempFilesShouldDeleted
 * collects names until DeleteTempDwgFiles removes them. _sXrefNames carries resolved xref names
 * from HandleXrefsBeforeExport or GetXrefNamesAndBind to ExplodeXrefBlockRefernces. Folder
 * scanning records the user's answers to the read-only and too-many-drawings dialogs in static
 * flags, and viewModel_EventBuildLayoutsTree resets those flags before each build.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Interop;
using Autodesk.Windows;
using System.Security;
using System.Reflection;
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Win = System.Windows;

using aaa = Autodesk.AutoCAD.ApplicationServices;
using aad = Autodesk.AutoCAD.DatabaseServices;
using aag = Autodesk.AutoCAD.Geometry;
using aar = Autodesk.AutoCAD.Runtime;
using aai = Autodesk.AutoCAD.Interop;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Caeec = Autodesk.Civil.AeccUiMgd;
using Aecd = Autodesk.Civil.DatabaseServices;
using Aeca = Autodesk.Civil.ApplicationServices;
using Aecs = Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Microsoft.Win32;
// Imported for the host API's extension members (xref graph, annotation scale, COM document).
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.AeccExportToDwgDgn.Source
{
    internal static class Utils
    {
        #region Constants	
        /// <summary>
        /// Fallback folder for GetDefaultDwsFilePath when the ini file has no usable dwsfilepath
        /// entry; it is returned only if the folder exists on disk.
        /// </summary>
        internal const string DefaultWeltatorDGN_Setups = @"C:\Weltator\HQ\C3D_2020\DGN_Setups\";
        /// <summary>
        /// File name only; GetC3DDGNSetupIniPath joins it to the folder of the running assembly.
        /// </summary>
        internal const string C3DDGN_SetupsIni = @"C3DDGNSetups.ini";
        /// <summary>
        /// Compared ordinally against ini lines that have already been lowercased and trimmed, so
        /// this key must stay lowercase.
        /// </summary>
        internal const string DWS_FILE_PATH = @"dwsfilepath";
        internal const string SlashChar = "\\";
        /// <summary>
        /// Lowercase suffix: DeleteTempDwgFile and the xref filters lowercase the path first, while
        /// DetachXrefs and GetTreeViewItem compare it as it stands.
        /// </summary>
        internal const string DwgFileSuffix = ".dwg";
        internal const string TxtFileSuffix = ".txt";

        private const double MinPrintTimeSpan = 0.5;  // Minutes.
        private const string standardLower = "standard";
        /// <summary>
        /// Threshold for DrawingsAddRange: the confirmation dialog appears only once the running
        /// drawing count exceeds it, so the 201st drawing triggers it and 200 do not.
        /// </summary>
        private const int _alterDwgingNum = 200;
        /// <summary>
        /// Base path of the log in the user's temp folder; WriteToLogFile appends a per-day suffix
        /// and the .txt extension to it.
        /// </summary>
        private static readonly string _LogFile = System.IO.Path.GetTempPath() + "ExportC3DDrawing";
        #endregion

        #region Static Varibles
        /// <summary>
        /// Stays 0 until ReadQAFlagsValue runs, and both logging switches require a positive value,
        /// so nothing is logged before that call.
        /// </summary>
        static short _QAFlagsValue = 0;
        /// <summary>
        /// Paths registered through AddToTBDFiles or AddTempDwgFile; DeleteTempDwgFiles removes
        /// each file with its side files and then empties the list.
        /// </summary>
        static List<string> gTempFilesShouldDeleted = new List<string>();
        /// <summary>
        /// Resolved, top-level .dwg xref names. HandleXrefsBeforeExport fills it through
        /// HasXref_GetResolvedXrefNames, and GetXrefNamesAndBind copies its list here before
        /// exploding. ExplodeXrefBlockRefernces matches block reference names against it.
        /// </summary>
        public static List<string> _sXrefNames = new List<string>();
        /// <summary>
        /// Replaced by a new instance on every GetExportViewModel call.
        /// </summary>
        private static ExportViewModel _exportViewModel = null;
        /// <summary>
        /// Null means not yet checked; after the first IsMicroStationInstalled read it caches true
        /// or false for the rest of the session.
        /// </summary>
        private static bool? _bIsMicrostationInstalled = null;
        /// <summary>
        /// Process names without extension, filled once by AllMicrostationProcesses when the list
        /// is empty.
        /// </summary>
        internal static List<string> _dgnExeList = new List<string>();
        /// <summary>
        /// Tri-state answer to the too-many-drawings dialog: null means not asked during this scan,
        /// false means continue, and true means cancelled, which empties every later result.
        /// </summary>
        private static bool? _canceledByUserOnGettingAllDrawingsInFolder = null;
        /// <summary>
        /// Records the folder passed to the most recent GetAllDrawingsInFolder call.
        /// </summary>
        private static string _currentSourceFolder = string.Empty;
        /// <summary>
        /// Ensures the read-only source folder dialog appears at most once per layout tree build;
        /// viewModel_EventBuildLayoutsTree resets it to false.
        /// </summary>
        static internal bool _hasPop_SourceFolderReadOnlyTaskDialog = false;
        /// <summary>
        /// Set when the user picks CancelExport in the read-only dialog; GetAllDrawingsInFolder
        /// then returns null and the tree build returns null.
        /// </summary>
        static internal bool _sourceFolderReadOnly_CancelExport = false;
        #endregion

        #region write logs

        #region log
        /// <summary>
        /// Writes a timestamped line with the caller's file, line and method, but only while the
        /// QAFLAGS value is a positive multiple of 16.
        /// </summary>
        internal static void WriteDebugLog(string str, int skipFrame = 3)
        {
            if (!_isWriteDebugLog) return;
            WriteToLogFile(str, _LogFile, skipFrame);
        }
        /// <summary>
        /// Writes the text exactly as given, with no timestamp or code location, under the same
        /// multiple-of-16 rule as WriteDebugLog.
        /// </summary>
        internal static void WritePureDebugLog(string str, int skipFrame = 3)
        {
            if (!_isWriteDebugLog) return;
            WriteToLogFile(str, _LogFile, skipFrame, true);
        }
        /// <summary>
        /// Writes a timestamped line whenever the QAFLAGS value is a positive multiple of 8. The
        /// code location is added only when debug logging is also on.
        /// </summary>
        internal static void WriteLog(string str, int skipFrame = 3)
        {
            if (!_isWriteLog) return;
            WriteToLogFile(str, _LogFile, skipFrame);
        }
        /// <summary>
        /// Opens the file in append mode for each call and closes it again. Any failure, such as a
        /// locked file, is swallowed, so logging never interrupts an export.
        /// </summary>
        private static void WriteToLogFile(string str, string logfile, int skipFrame, bool pureLog = false)
        {
            try
            {
                // One file per day: the base path plus ".<year>-<month>-<day>.txt", with month and
                // day written without zero padding.
                string file = logfile + string.Format(".{0}-{1}-{2}.txt", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);

                if (pureLog)
                {
                    sw.WriteLine(str);
                }
                else
                {
                    string strTemp = DateTime.Now.ToString() + " " + str;
                    // The location suffix depends on the debug switch and not on which public
                    // method was called, so WriteLog lines also carry it when QAFLAGS is a
                    // multiple of 16.
                    if (_isWriteDebugLog)
                        strTemp += CodeInfo(skipFrame);

                    sw.WriteLine(strTemp);
                }

                sw.Close();
                fs.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// Frame 0 is CodeInfo itself, frame 1 WriteToLogFile and frame 2 the public log method, so
        /// the default skipFrame of 3 names the caller of WriteLog or WriteDebugLog.
        /// </summary>
        private static string CodeInfo(int skipFrame) // Get the code file name and line number
        {
            StackFrame sf = new StackFrame(skipFrame, true);
            string fileName = sf.GetFileName();
            if (sf.GetFileLineNumber() > 0)
                return string.Format(" ;File={0} Line={1} Method={2}", Path.GetFileName(fileName), sf.GetFileLineNumber(), sf.GetMethod());
            else
                return string.Format(" ;Method={0}", sf.GetMethod());
        }
        /// <summary>
        /// Worked values: QAFLAGS 8 or 24 turns this on and debug logging off; 16 or 32 turns both
        /// on; 4 or 0 turns both off.
        /// </summary>
        internal static bool _isWriteLog
        {
            get
            {
                return _QAFlagsValue > 0 && _QAFlagsValue % 8 == 0;
            }
        }
        internal static bool IsWriteLog
        {
            get
            {
                return _isWriteLog;
            }
        }
        /// <summary>
        /// Every multiple of 16 is also a multiple of 8, so debug logging on always means plain
        /// logging is on too.
        /// </summary>
        internal static bool _isWriteDebugLog
        {
            get
            {
                return _QAFlagsValue > 0 && _QAFlagsValue % 16 == 0;
            }
        }
        /// <summary>
        /// Must run before logging is expected; it re-reads the system variable on each call so the
        /// switches follow the current QAFLAGS value.
        /// </summary>
        internal static void ReadQAFlagsValue()
        {
            object setting = AcAp.GetSystemVariable("QAFLAGS");

            _QAFlagsValue = Convert.ToInt16(setting);
        }
        #endregion

        #region common helper functions
        /// <summary>
        /// Forwards the flag unchanged to the Civil UI library's ObjectExploder; nothing else is
        /// done here.
        /// </summary>
        internal static void SetAeccBaseServicesExportToDwgDgnFlag(bool IsInExportToDwgDgn)
        {
            Caeec.ObjectExploder.SetIsInExplodeCogoPoints(IsInExportToDwgDgn);
        }

        /// <summary>
        /// Handles the ltscale if necessary.
        /// </summary>
        /// <param name="db">Database to check</param>
        /// <returns>True if there was a multiple of ltscale otherwise false.</returns>
        internal static bool HandleLTScale(aad.Database db)
        {
            try
            {
                // Applies only when model-space linetype scaling is on. Otherwise the method
                // returns false and the database is left untouched.
                if (db != null && db.MsLtScale)
                {
                    using(AcApi.CurDoc.LockDocument())
                    {
                        // Folds the current annotation scale into LTSCALE. For example, LTSCALE
                        // 1.0 with a current scale of 600 drawing units per paper unit becomes
                        // 600.0.
                        db.Ltscale = db.Ltscale * db.Cannoscale.DrawingUnits; // ltscale will become number like 600.0.
                        // Cleared after the multiplication so that the annotation scale is not
                        // applied a second time on top of the new LTSCALE.
                        db.MsLtScale = false;
                    }
                    // Any exception, including a failed document lock, falls through to the false
                    // return with nothing logged.
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        internal static void WriteExceptionLog(string exceptionPoint, Exception ex)
        {
            Utils.WriteLog(string.Format("!Exception here - {0}, {1}", exceptionPoint, ex.Message), 3);
        }

        internal static void WriteExceptionDebugLog(string exceptionPoint, Exception ex)
        {
            Utils.WriteDebugLog(string.Format("!Exception here - {0}, {1}", exceptionPoint, ex.Message), 3);
        }

        /// <summary>
        /// tsFrom is expected to be a TimeSpan built from DateTime.Now.Ticks at the start of the
        /// export; a line is logged only when more than half a minute has passed.
        /// </summary>
        internal static void PrintTimeSpanLog(TimeSpan tsFrom)
        {
            TimeSpan tsNow = new TimeSpan(DateTime.Now.Ticks);
            // Duration makes the span positive, so a start value later than now still gives a
            // positive elapsed time.
            TimeSpan ts = tsNow.Subtract(tsFrom).Duration();

            if (ts.TotalMinutes > MinPrintTimeSpan)
            {
                string str = String.Format("[Export time] {0} minutes", ts.TotalMinutes);
                Utils.WriteLog(str, 3);
            }
        }

        /// <summary>
        /// Opens the entity for read and explodes it into dbObjs. blockId is set to the owning
        /// block. The old entity is erased only on request. On failure, whatever was gathered so
        /// far is returned after a log line.
        /// </summary>
        internal static aad.DBObjectCollection ExplodeEntityAtCurDB(aad.ObjectId objId, ref aad.ObjectId blockId, bool eraseOldObj = false)
        {
            string logObjClassName = string.Empty;
            aad.DBObjectCollection dbObjs = new aad.DBObjectCollection();
            try
            {
                aad.Entity ent = objId.GetObject(aad.OpenMode.ForRead) as aad.Entity;
                if (ent != null)
                {
                    blockId = ent.BlockId;
                    logObjClassName = ent.ObjectId.ObjectClass.Name + " " + ent.ObjectId.ObjectClass.DxfName;

                    // Explode returns new objects that are not yet in any database; adding them to
                    // the owner block is the caller's job.
                    ent.Explode(dbObjs);

                    if (eraseOldObj)
                    {
                        // Explode needs only read access, but erasing needs write access, so the
                        // object is upgraded first.
                        ent.UpgradeOpen();
                        ent.Erase();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog(string.Format(" ExplodeEntityAtCurDB {0}", logObjClassName), ex);
            }
            return dbObjs;
        }
        #endregion

        #region save dwg format
        /// <summary>
        /// Maps a DWG file version to the export format of the same release family; any version not
        /// listed, including older ones, maps to ACAD2018.
        /// </summary>
        internal static Caeec.ExportSaveFormat ToExportSaveFormat(aad.DwgVersion originalFileVersion)
        {
            switch (originalFileVersion)
            {
                case aad.DwgVersion.AC1032:
                    return Caeec.ExportSaveFormat.ACAD2018;
                case aad.DwgVersion.AC1027:
                    return Caeec.ExportSaveFormat.ACAD2013;
                case aad.DwgVersion.AC1024:
                    return Caeec.ExportSaveFormat.ACAD2010;
                case aad.DwgVersion.AC1021:
                    return Caeec.ExportSaveFormat.ACAD2007;
                case aad.DwgVersion.AC1018:
                    return Caeec.ExportSaveFormat.ACAD2004;
                case aad.DwgVersion.AC1015:
                    return Caeec.ExportSaveFormat.ACAD2000;
                default:
                    return Caeec.ExportSaveFormat.ACAD2018;
            }
        }

        /// <summary>
        /// Inverse of ToExportSaveFormat. Formats not listed, such as ACAD2000_MS2, fall back to
        /// AC1032.
        /// </summary>
        internal static aad.DwgVersion ToDwgVersion(Caeec.ExportSaveFormat exportSaveFormat)
        {
            switch (exportSaveFormat)
            {
                case Caeec.ExportSaveFormat.ACAD2018:
                    return aad.DwgVersion.AC1032;
                case Caeec.ExportSaveFormat.ACAD2013:
                    return aad.DwgVersion.AC1027;
                case Caeec.ExportSaveFormat.ACAD2010:
                    return aad.DwgVersion.AC1024;
                case Caeec.ExportSaveFormat.ACAD2007:
                    return aad.DwgVersion.AC1021;
                case Caeec.ExportSaveFormat.ACAD2004:
                    return aad.DwgVersion.AC1018;
                case Caeec.ExportSaveFormat.ACAD2000:
                    return aad.DwgVersion.AC1015;
                default:
                    return aad.DwgVersion.AC1032;
            }
        }

        /// <summary>
        /// Returns false on an unknown format or when SaveAs throws; the exception is only logged,
        /// so callers must check the result.
        /// </summary>
        internal static bool SaveToDwg(aad.Database db, string sFileName, Caeec.ExportSaveFormat dwgVersion)
        {
            try
            {
                switch (dwgVersion)
                {
                    // This format keeps the database's own original file version instead of
                    // choosing a release.
                    case Caeec.ExportSaveFormat.ACAD2000_MS2:
                        db.SaveAs(sFileName, db.OriginalFileVersion);
                        break;
                    case Caeec.ExportSaveFormat.ACAD2018:
                        db.SaveAs(sFileName, aad.DwgVersion.AC1032);
                        break;
                    case Caeec.ExportSaveFormat.ACAD2013:
                        db.SaveAs(sFileName, aad.DwgVersion.AC1027);
                        break;
                    case Caeec.ExportSaveFormat.ACAD2010:
                        db.SaveAs(sFileName, aad.DwgVersion.AC1024);
                        break;
                    case Caeec.ExportSaveFormat.ACAD2007:
                        db.SaveAs(sFileName, aad.DwgVersion.AC1021);
                        break;
                    case Caeec.ExportSaveFormat.ACAD2004:
                        db.SaveAs(sFileName, aad.DwgVersion.AC1018);
                        break;
                    case Caeec.ExportSaveFormat.ACAD2000:
                        db.SaveAs(sFileName, aad.DwgVersion.AC1015);
                        break;
                    // Unknown formats return false without writing any file.
                    default:
                        return false;
                }

            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("SaveToDwg", ex);
                return false;
            }
            return true;
        }
        #endregion

        #region lisp DWS
        /// <summary>
        /// Get the default value of dws file path for lisp command.
        /// </summary>
        /// <returns></returns>
        internal static string GetDefaultDwsFilePath()
        {
            string defaultDwsFilePath = string.Empty;
            // The ini file next to the assembly takes priority. If it is missing or has no entry,
            // the fixed fallback folder is tried. A result is returned only if the folder exists,
            // otherwise an empty string.
            string dgnsetupini = GetC3DDGNSetupIniPath();
            if (File.Exists(dgnsetupini))
                defaultDwsFilePath = ReadDefaultDwsFilePath(dgnsetupini);
            if (string.IsNullOrEmpty(defaultDwsFilePath))
                defaultDwsFilePath = DefaultWeltatorDGN_Setups;

            defaultDwsFilePath = PathAppendSlashOnNeeded(defaultDwsFilePath);
            if (Directory.Exists(defaultDwsFilePath))
                return defaultDwsFilePath;
            else
                return string.Empty;
        }
        /// <summary>
        /// Returns the first dwsfilepath entry. A line such as "DwsFilePath = D:\Setups" yields
        /// "d:\setups", because the whole line is lowercased before splitting.
        /// </summary>
        internal static string ReadDefaultDwsFilePath(string dgnsetupini)
        {
            IEnumerable<string> lines = File.ReadLines(dgnsetupini);
            foreach (var line in lines)
            {
                string strLine = line.ToLower().Trim();
                if (strLine.StartsWith(DWS_FILE_PATH, StringComparison.Ordinal))
                {
                    // A value that itself contains '=' splits into more than two parts and is
                    // skipped, so the search continues with later lines.
                    string[] ary = strLine.Split('=');
                    if (ary.Length == 2)
                    {
                        return ary[1].Trim();
                    }
                }
            }
            return string.Empty;
        }
        #endregion


        #region without lisp
        /// <summary>
        /// Get directory of the current .NET module running.
        /// </summary>
        /// <returns></returns>
        internal static string GetCurModulePath()
        {
            // Location of the assembly containing this code, as its folder path always ending in a
            // separator.
            string curModulePath = Assembly.GetExecutingAssembly().Location;
            curModulePath = Path.GetDirectoryName(curModulePath);
            return PathAppendSlashOnNeeded(curModulePath);
        }

        /// <summary>
        /// Adds a separator only when missing: "C:\Data" becomes "C:\Data\" and "C:\Data\" is
        /// returned unchanged.
        /// </summary>
        internal static string PathAppendSlashOnNeeded(string sPath)
        {
            return sPath + (sPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) ? string.Empty : Path.DirectorySeparatorChar.ToString());
        }

        internal static string GetC3DDGNSetupIniPath()
        {
            return GetCurModulePath() + C3DDGN_SetupsIni;
        }

        /// <summary>
        /// Read the default DWS file path from the Layer standards path of AutoCAD environment.
        /// </summary>
        /// <returns>DWS file path, e.g. C:\ProgramData\Autodesk\C3D 2016\ENU\Data\Layer Standards</returns>
        internal static string GetDefaultDwsFilePath_FromACADEnv()
        {
            try
            {
                // The host's per-user registry root key, joined under HKEY_CURRENT_USER to read
                // the AllUsersFolder value.
                string userRegistryProductRootKey = aad.HostApplicationServices.Current.UserRegistryProductRootKey;
                string key = @"HKEY_CURRENT_USER\" + userRegistryProductRootKey;
                string defaultValue = string.Empty;
                // The default value is returned when the value is absent. A missing key yields
                // null, which throws inside the try and ends in the logged empty return.
                string allUsersFolder = (string)Microsoft.Win32.Registry.GetValue(key, "AllUsersFolder", defaultValue);
                if (!allUsersFolder.EndsWith("\\", StringComparison.Ordinal))
                    allUsersFolder += "\\";
                // Example: an AllUsersFolder of "C:\ProgramData\X\" becomes
                // "C:\ProgramData\X\Data\Layer Standards", returned only if that folder exists.
                allUsersFolder += @"Data\Layer Standards";

                if (Directory.Exists(allUsersFolder))
                    return allUsersFolder;
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("GetDefaultDwsFilePath_FromACADEnv", ex);
            }
            return string.Empty;
        }
        #endregion

        #region copy
        // temp files should be deleted
        internal static void AddToTBDFiles(string file)
        {
            // Duplicates are allowed; DeleteTempDwgFiles simply tries each entry, and a missing
            // file is skipped.
            gTempFilesShouldDeleted.Add(file);
        }
        /// <summary>
        /// Create a temp dwg file
        /// </summary>
        /// <param name="sourceDwgFile"></param>
        /// <returns></returns>
        internal static string GetNotExistingTempDwgFile(string sourceDwgFile)
        {
            // Builds a name in the source folder from "TBD-", the source name and a random part.
            // The name is registered for deletion before it is returned, even if it is never
            // created.
            string sourceFolder = Path.GetDirectoryName(sourceDwgFile);
            if (!sourceFolder.EndsWith("\\", StringComparison.Ordinal))
                sourceFolder += "\\";
            string tempFileName = @"TBD-" + Path.GetFileNameWithoutExtension(sourceDwgFile) + "-" + Path.GetRandomFileName();
            // GetRandomFileName returns an 8.3 name such as "k3f9qz2a.1xb"; stripping the
            // extension leaves "TBD-Site-k3f9qz2a" for a source "Site.dwg".
            tempFileName = Path.GetFileNameWithoutExtension(tempFileName);
            string tempFileFullName = sourceFolder + tempFileName;
            string tempFileFullNameWithExt = tempFileFullName + DwgFileSuffix;
            int ix = 0;
            // On a clash a counter is appended to the base name, giving "TBD-Site-k3f9qz2a0.dwg",
            // then "...1.dwg", until a free name is found.
            while (File.Exists(tempFileFullNameWithExt))
            {
                tempFileFullNameWithExt = string.Format(@"{0}{1}{2}", tempFileFullName, ix++.ToString(), DwgFileSuffix);
            }
            AddToTBDFiles(tempFileFullNameWithExt);
            return tempFileFullNameWithExt;
        }

        internal static string GetNotExistingTxtFile(string sourceDwgFile)
        {
            // Same naming as GetNotExistingTempDwgFile but with .txt. It is not registered for
            // deletion, so callers such as HasWriteAccessToFolder delete the file themselves.
            string sourceFolder = Path.GetDirectoryName(sourceDwgFile) + "\\";
            string tempFileName = @"TBD-" + Path.GetFileNameWithoutExtension(sourceDwgFile) + "-" + Path.GetRandomFileName();
            tempFileName = Path.GetFileNameWithoutExtension(tempFileName);
            string tempFileFullName = sourceFolder + tempFileName;
            string tempFileFullNameWithExt = tempFileFullName + TxtFileSuffix;
            int ix = 0;
            while (File.Exists(tempFileFullNameWithExt))
            {
                tempFileFullNameWithExt = string.Format(@"{0}{1}{2}", tempFileFullName, ix++.ToString(), TxtFileSuffix);
            }
            return tempFileFullNameWithExt;
        }

        /// <summary>
        /// Add a temp dwg file will be deleted afterwards.
        /// </summary>
        /// <param name="temdwgFile"></param>
        internal static void AddTempDwgFile(string temdwgFile)
        {
            // Same effect as AddToTBDFiles: the path is queued for DeleteTempDwgFiles.
            gTempFilesShouldDeleted.Add(temdwgFile);
        }

        /// <summary>
        /// Delete all temp dwg files.
        /// </summary>
        internal static void DeleteTempDwgFiles()
        {
            // Each file is handled in its own try inside DeleteTempDwgFile, so one failure does
            // not stop the rest. The list is emptied even if some deletions failed.
            foreach (string filePath in gTempFilesShouldDeleted)
            {
                DeleteTempDwgFile(filePath);
            }
            gTempFilesShouldDeleted.Clear();
        }

        /// <summary>
        /// Delete temp dwg file as well as the file with extension of .bak, .dwl or .dwl2
        /// </summary>
        /// <param name="dwgFilePath"></param>
        internal static void DeleteTempDwgFile(string dwgFilePath)
        {
            // Lowercasing lets the ".dwg" replacements below match paths given in any case;
            // Windows paths are case-insensitive, so deletion still finds the files.
            dwgFilePath = dwgFilePath.ToLower();
            try
            {
                if (File.Exists(dwgFilePath))
                    File.Delete(dwgFilePath);

                // Side files share the drawing's base name: "tbd-site-x.dwg" also removes
                // "tbd-site-x.bak", ".dwl" and ".dwl2". Any exception ends the remaining deletions
                // for this file and is logged.
                string dwgBakFilePath = dwgFilePath.Replace(DwgFileSuffix, ".bak");
                if (File.Exists(dwgBakFilePath))
                    File.Delete(dwgBakFilePath);

                string dwgDwlFilePath = dwgFilePath.Replace(DwgFileSuffix, ".dwl");
                if (File.Exists(dwgDwlFilePath))
                    File.Delete(dwgDwlFilePath);

                String dwgDwl2FilePath = dwgFilePath.Replace(DwgFileSuffix, ".dwl2");
                if (File.Exists(dwgDwl2FilePath))
                    File.Delete(dwgDwl2FilePath);
            }
            catch (Exception ex)
            {
                WriteExceptionLog(string.Format("DeleteTempDwgFile file is {0}", dwgFilePath), ex);// should be continue
            }
        }

        /// <summary>
        /// Example: fullFileName = C:\Temp\VGT141_1E06E.dat
        /// return 1E06E
        /// </summary>
        /// <param name="fullFileName">file full path</param>
        /// <returns>the hex string</returns>
        private static string GetSurfaceObjIdHexString(string fullFileName)
        {
            string filenameWoExt = Path.GetFileNameWithoutExtension(fullFileName);
            int ix = filenameWoExt.LastIndexOf("_", StringComparison.Ordinal);
            // A name with no underscore, such as "Site", yields an empty string, which
            // IsValidObjIdHexString then rejects.
            if (ix < 0)
                return string.Empty;
            else
                return filenameWoExt.Substring(ix + 1);
        }
        private static bool IsValidObjIdHexString(string objIdHexStr)
        {
            try
            {
                // Accepts one to eight hex digits. "1E06E" passes, while an empty string, non-hex
                // text or more than eight digits throws and gives false.
                Int32.Parse(objIdHexStr, NumberStyles.AllowHexSpecifier);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies external files that belong to the source drawing next to the destination drawing
        /// under the destination's name. Each copy is queued for deletion. Copy errors are not
        /// caught here and reach the caller.
        /// </summary>
        internal static void CopySurfaceExternalFiles(string sourceDwgFile, string destDwgFile, string fileExtension)
        {
            string sourceFolder = Path.GetDirectoryName(sourceDwgFile);
            string destFolder = Path.GetDirectoryName(destDwgFile);

            string sourceFilenameWoExt = Path.GetFileNameWithoutExtension(sourceDwgFile);
            string destFilenameWoExt = Path.GetFileNameWithoutExtension(destDwgFile);

            DirectoryInfo dinfo = new DirectoryInfo(sourceFolder);

            // Pattern "<source name>_*<extension>" limited to the source folder; for Site.dwg and
            // ".dat" it matches Site_1E06E.dat.
            FileInfo[] arySurfaceExtFiles = dinfo.GetFiles(string.Format(@"{0}_*{1}", sourceFilenameWoExt, fileExtension), SearchOption.TopDirectoryOnly);

            foreach (var ffinfo in arySurfaceExtFiles)
            {
                string sourceFullFile = ffinfo.FullName.ToLower();
                string fileNameExt = Path.GetFileName(sourceFullFile);

                string objIdHexString = GetSurfaceObjIdHexString(sourceFullFile);
                // Only files whose part after the last underscore parses as hex are copied, so
                // "Site_backup.dat" is skipped.
                if (IsValidObjIdHexString(objIdHexString))
                {
                    // The source name prefix is swapped for the destination name: Site_1E06E.dat
                    // copied for Road.dwg becomes Road_1e06e.dat in the destination folder, since
                    // the source path was lowercased.
                    string destFullFile = Path.Combine(destFolder, destFilenameWoExt + fileNameExt.Substring(sourceFilenameWoExt.Length));
                    // Overwrite is off, so an existing destination file throws and stops the
                    // remaining copies.
                    File.Copy(sourceFullFile, destFullFile);
                    Utils.WriteLog(string.Format("Copy surface external file: {0} to {1}", sourceFullFile, destFullFile), 3);
                    AddToTBDFiles(destFullFile);
                }
            }
        }

        /// <summary>
        /// Null or empty paths and missing files are ignored; other failures are logged and not
        /// rethrown.
        /// </summary>
        internal static void DeleteFile(string filePath)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath))
                    return;
                if (File.Exists(filePath))
                    File.Delete(filePath);
            }
            catch (Exception e)
            {
                WriteExceptionLog(string.Format("DeleteFile file is {0}", filePath), e);
            }
        }
        #endregion

        #region close documents
        /// <summary>
        /// Closes every open document whose database file name matches one of the given paths,
        /// discarding unsaved changes. The caller's list is cleared afterwards.
        /// </summary>
        internal static void CloseDocumentsByFileNames(List<string> fileNames)
        {
            try
            {
                if (fileNames == null || fileNames.Count == 0)
                {
                    return;
                }

                foreach (string sDwg in fileNames)
                {
                    string sDwgLower = sDwg.ToLower().Trim();
                    aaa.DocumentCollection docList = aaa.Core.Application.DocumentManager;
                    foreach (aaa.Document doc in docList)
                    {
                        // The match is case-insensitive, so lowercasing the name beforehand does
                        // not affect which document is found.
                        if (doc != null && doc.Database != null &&
                            (string.Compare(doc.Database.Filename, sDwgLower, StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            try
                            {
                                doc.CloseAndDiscard();
                            }
                            catch(Exception ex)
                            {
                                Utils.WriteExceptionLog(string.Format("CloseDocumentsByFileNames file={0}", sDwgLower), ex);
                            }
                            // Only the first matching document is closed per name; the document
                            // collection is not enumerated further after a close.
                            break;
                        }
                    }
                }
                // The list passed in is emptied here, so callers that reuse it must copy it first.
                fileNames.Clear();
            }
            catch (Exception e)
            {
                Utils.WriteExceptionLog("CloseDocumentsByFileNames", e);
            }
        }
        #endregion

        #region Xrefs

        /// <summary>
        /// Before actual export, the _XREFINSERT _XREFBIND _XREFDETACH command should be handled before or after all validation of the selected layouts.
        /// </summary>
        internal static void HandleXrefsBeforeExport()
        {
            // Cleared first so that a previous export's names never drive this export's explode
            // step.
            _sXrefNames.Clear();

            ViewModelEnum.XREFOption option = ExportCommand._viewModel.SelectedXrefOption;
            if (option == Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum.XREFOption.Ignore)
                return;

            // Let us find if any xrefs exist.
            if (!HasXref_GetResolvedXrefNames(AcApi.CurDoc))
                return;
            // Reached only when the current drawing has at least one resolved, top-level .dwg
            // xref.
            try
            {
                string sCommand;
                if (option == ViewModelEnum.XREFOption.BindInsertExplode || option == ViewModelEnum.XREFOption.BindInsert)
                {
                    sCommand = "_XREFINSERT";
                }
                else if (option == ViewModelEnum.XREFOption.BindExplode || option == ViewModelEnum.XREFOption.Bind)
                {
                    sCommand = "_XREFBIND";
                }
                else if (option == ViewModelEnum.XREFOption.Detach)
                {
                    sCommand = "_XREFDETACH";
                }
                else
                {
                    // while the user selected "ignore", this part should not be reached.
                    return;
                }

                // Exploding applies only to the two options that include Explode; plain Bind,
                // BindInsert and Detach leave the block references as they are.
                bool bToExplode = option == ViewModelEnum.XREFOption.BindInsertExplode || option == ViewModelEnum.XREFOption.BindExplode;

                // Each newline acts as an Enter key press on the command line: the command name,
                // then the _ALL answer, then two further Enters.
                sCommand += "\n_ALL\n\n";
                // The document is switched to model space before the command is sent, and
                // ExplodeXrefBlockRefernces scans model space afterwards.
                SwitchCurDocToModelSpace();
                aai.IAcadDocument acadDoc = (aai.IAcadDocument)AcApi.CurDoc.GetAcadDocument();
                // The command goes through the COM document interface; any failure, including a
                // COM error, is logged and the export continues.
                acadDoc.SendCommand(sCommand);

                // Uses the names stored in _sXrefNames by HasXref_GetResolvedXrefNames above.
                if (bToExplode) ExplodeXrefBlockRefernces(AcApi.CurDatabase);
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("HandleXrefsBeforeExport", ex);
            }
        }

        /// <summary>
        /// Does the xref step through the managed API instead of command strings. Bind variants go
        /// through GetXrefNamesAndBind, Detach through DetachXrefs, and Ignore changes nothing.
        /// </summary>
        internal static void HandleXrefs(ViewModelEnum.XREFOption xrefOption)
        {
            try
            {
                bool bIncludeNestedXrefs = true;
                bool bExplode = xrefOption == ViewModelEnum.XREFOption.BindInsertExplode || xrefOption == ViewModelEnum.XREFOption.BindExplode;
                switch (xrefOption)
                {
                    case ViewModelEnum.XREFOption.Bind:
                    case ViewModelEnum.XREFOption.BindInsert:
                    case ViewModelEnum.XREFOption.BindExplode:
                    case ViewModelEnum.XREFOption.BindInsertExplode:
                        // The insert flag is true for the two Insert options, so BindInsert and
                        // BindInsertExplode bind in insert mode while Bind and BindExplode do not.
                        GetXrefNamesAndBind(AcApi.CurDoc, xrefOption == ViewModelEnum.XREFOption.BindInsert || xrefOption == ViewModelEnum.XREFOption.BindInsertExplode, bExplode);
                        break;
                    case ViewModelEnum.XREFOption.Detach:
                        DetachXrefs();
                        break;
                    case ViewModelEnum.XREFOption.Ignore:
                        // do nothing. 
                        break;
                }

            }
            catch (Exception e)
            {
                Utils.WriteExceptionLog("HandleXrefs", e);
            }
        }

        /// <summary>
        /// Detaches every xref found in the given database and reports whether anything was
        /// detached, so the caller knows to save it.
        /// </summary>
        internal static bool DetachDBXrefs(aad.Database db)
        {
            bool needSave = false;
            try
            {
                using (aad.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // List all xrefs in the drawing: xref Database object id
                    try
                    {
                    }
                    catch (Exception e)
                    {
                        WriteExceptionLog("DetachDBXrefs ResolveXrefs", e);
                    }
                    List<aad.ObjectId> xrefBTRIds = new List<aad.ObjectId>();
                    // Passing false leaves out ghost nodes; index 0 is the host drawing itself, so
                    // a graph with three nodes yields two xref ids.
                    aad.XrefGraph xrGraph = db.GetHostDwgXrefGraph(false);
                    int xrefCount = xrGraph.NumNodes;
                    for (int i = 1; i < xrefCount; i++)
                    {
                        // skip the first node of the graph because it represents the host drawing
                        aad.XrefGraphNode xrNode = xrGraph.GetXrefNode(i);
                        xrefBTRIds.Add(xrNode.BlockTableRecordId);
                    }

                    // Now detach the xrefs from the host drawing
                    foreach (aad.ObjectId id in xrefBTRIds)
                    {
                        try
                        {
                            // A failed detach is ignored and the remaining xrefs are still tried.
                            db.DetachXref(id);
                        }
                        catch
                        {
                        }
                    }
                    // With no xrefs the transaction is disposed without Commit, and needSave stays
                    // false.
                    if (xrefBTRIds.Count > 0)
                    {
                        needSave = true;
                        tr.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                WriteExceptionLog("DetachDBXrefs", e);
            }
            return needSave;
        }
        /// <summary>
        /// Detaches the current document's .dwg xrefs one by one, rebuilding the graph after each
        /// pass, and then saves the document. Errors are shown to the user in a message box.
        /// </summary>
        private static void DetachXrefs()
        {
            // Detach xrefs
            try
            {
                aaa.Document doc = AcApi.CurDoc;
                aad.Database db = doc.Database;
           
                using (doc.LockDocument())
                {
                    aad.Transaction tr = db.TransactionManager.StartTransaction();
                    using (tr)
                    {
                        try
                        {
                        }
                        catch (Exception)
                        {
                        }
                        // Passing true includes ghost nodes, so the node count matches the graph
                        // that the loop index walks.
                        aad.XrefGraph xg = db.GetHostDwgXrefGraph(true);
                        int numXrefs = xg.NumNodes;
                        // The graph is rebuilt after every pass. A node that is not detached is
                        // skipped by moving on to the next index, so the loop ends.
                        int nodeIx = 1;
                        while (numXrefs > nodeIx)
                        {
                            aad.XrefGraphNode xNode = xg.GetXrefNode(nodeIx);
                            string blockname = xNode.Name;
                            aad.BlockTableRecord btr = (aad.BlockTableRecord)tr.GetObject(xNode.BlockTableRecordId, aad.OpenMode.ForRead);
                            // Opening the xref database for its file name decides whether the node
                            // is detached; a non-.dwg file just moves the index on.
                            string xrefFile = btr.GetXrefDatabase(true).Filename;
                            if (xrefFile.EndsWith(DwgFileSuffix, StringComparison.OrdinalIgnoreCase))
                            {
                                aad.ObjectId id = xNode.BlockTableRecordId;
                                // Example: host, X1.dxf, X2.dwg. Index 1 (X1) is not .dwg, so the
                                // index becomes 2. X2 is detached, the rebuilt graph has two
                                // nodes, and the loop ends.
                                db.DetachXref(id);
                            }
                            else
                            {
                                nodeIx++;
                            }

                            // At the end of the loop we need to refresh our entity collection and decrement our numXrefs value.
                            xg = db.GetHostDwgXrefGraph(true);
                            numXrefs = xg.NumNodes;
                        }
                        tr.Commit();
                    }
                }
                // Saving happens after the lock is released and only if no exception occurred
                // above.
                AcApi.SaveCurDoc();
            }
            catch (System.Exception ex)
            {
                System .Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Get resolved xref names.
        /// </summary>
        /// <param name="docCur">Current dwg document.</param>
        /// <returns></returns>
        internal static bool HasXref_GetResolvedXrefNames(aaa.Document docCur)
        {
            // Replaces the shared list, so ExplodeXrefBlockRefernces later works from exactly
            // these names.
            _sXrefNames = GetResolvedXrefNames(docCur);
            return (_sXrefNames.Count > 0);
        }
        /// <summary>
        /// Returns the names of xrefs that are resolved, not nested, and point to .dwg files.
        /// Nested, unresolved, non-.dwg and non-xref nodes are left out.
        /// </summary>
        internal static List<string> GetResolvedXrefNames(aaa.Document docCur)
        {
            aaa.Document doc = docCur;
            aad.Database db = doc.Database;
            // The transaction starts before the lock and is disposed at the end without Commit,
            // since it is only used for reading.
            aad.Transaction tr = db.TransactionManager.StartTransaction();
            List<string> resovledXrefNames = new List<string>();
            using (doc.LockDocument())
            {
                // The Document's own database is used here and is left open, since any later
                // use of docCur.Database relies on that object.
                {
                    using (tr)
                    {
                        aad.XrefGraph xrGraph = db.GetHostDwgXrefGraph(false);
                        int numXrefs = xrGraph.NumNodes;
                        for (int i = 1; i < numXrefs; i++)
                        {
                            // skip the first node of the graph because it represents the host drawing
                            aad.XrefGraphNode xrNode = xrGraph.GetXrefNode(i);
                            aad.BlockTableRecord btr = (aad.BlockTableRecord)tr.GetObject(xrNode.BlockTableRecordId, aad.OpenMode.ForRead);
                            string xrefName = xrNode.Name;
                            // Resolved means: aad.XrefStatus.FileNotFound; aad.XrefStatus.NeedsReload; aad.XrefStatus.NotAnXref; aad.XrefStatus.Resolved; aad.XrefStatus.Unreferenced; aad.XrefStatus.Unloaded;
                            if (xrNode.XrefStatus == aad.XrefStatus.Resolved && !xrNode.IsNested)
                            {
                                // The path is lowercased so that the ordinal suffix check also
                                // accepts ".DWG".
                                string xrefPath = btr.GetXrefDatabase(true).Filename.ToLower();
                                if (xrefPath.EndsWith(DwgFileSuffix, StringComparison.Ordinal))
                                    resovledXrefNames.Add(xrefName);
                            }
                            else if (xrNode.XrefStatus != aad.XrefStatus.NotAnXref
                                && xrNode.XrefStatus != aad.XrefStatus.Resolved
                                )
                            {
                            }
                        }
                    }
                }
            }
            return resovledXrefNames;
        }

        /// <summary>
        /// Get xref names.
        /// </summary>
        /// <param name="docCur">Current dwg document</param>
        /// <param name="insertBind">To bind as a block reference if true</param>
        /// <returns></returns>
        internal static List<string> GetXrefNamesAndBind(aaa.Document docCur, bool insertBind, bool bExplode)
        {
            // Binds all resolved, top-level .dwg xrefs of the document and detaches those in any
            // other xref state. With bExplode set, it also explodes the bound block references. It
            // returns the bound names, or an empty or partial list on error.
            List<string> resovledXrefNames = new List<string>();
            try
            {
                aaa.Document doc = docCur;
                aad.Database db = doc.Database;
                using (doc.LockDocument())
                {
                    aad.ObjectIdCollection xrefIds = new aad.ObjectIdCollection();
                    using (aad.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        aad.BlockTable bt = tr.GetObject(db.BlockTableId, aad.OpenMode.ForRead) as aad.BlockTable;
                        aad.BlockTableRecord ms = tr.GetObject(bt[aad.BlockTableRecord.ModelSpace], aad.OpenMode.ForRead) as aad.BlockTableRecord;
                        aad.XrefGraph xrGraph = db.GetHostDwgXrefGraph(false);
                        int numXrefs = xrGraph.NumNodes;
                        for (int i = 1; i < numXrefs; i++)
                        {
                            // skip the first node of the graph because it represents the host drawing
                            aad.XrefGraphNode xrNode = xrGraph.GetXrefNode(i);
                            aad.BlockTableRecord btr = (aad.BlockTableRecord)tr.GetObject(xrNode.BlockTableRecordId, aad.OpenMode.ForRead);
                            string xrefName = xrNode.Name;
                            // Resolved means: aad.XrefStatus.FileNotFound; aad.XrefStatus.NeedsReload; aad.XrefStatus.NotAnXref; aad.XrefStatus.Resolved; aad.XrefStatus.Unreferenced; aad.XrefStatus.Unloaded;
                            if (xrNode.XrefStatus == aad.XrefStatus.Resolved && !xrNode.IsNested)
                            {
                                string xrefPath = btr.GetXrefDatabase(true).Filename.ToLower();
                                if (xrefPath.EndsWith(DwgFileSuffix, StringComparison.Ordinal))
                                {
                                    resovledXrefNames.Add(xrefName);
                                    // The names and the block table record ids are added together,
                                    // so every returned name was also passed to BindXrefs.
                                    xrefIds.Add(btr.ObjectId);
                                }
                            }
                            else if (xrNode.XrefStatus != aad.XrefStatus.NotAnXref
                                && xrNode.XrefStatus != aad.XrefStatus.Resolved
                                )
                            {
                                // Detach unresolved xrefs since C3D has already created temp dwg files without those xrefs.
                                db.DetachXref(xrNode.BlockTableRecordId);
                            }
                        }
                        try
                        {
                            // A failed bind is logged but the transaction still commits, so the
                            // detaches of unresolved xrefs above are kept.
                            db.BindXrefs(xrefIds, insertBind);
                        }
                        catch (Exception e)
                        {
                            WriteExceptionLog("GetXrefNamesAndBind db.BindXrefs", e);
                        }
                        tr.Commit();
                    }
                    if (bExplode)
                    {
                        // The shared list is set only here and only when exploding, because
                        // ExplodeXrefBlockRefernces reads its names from that field.
                        _sXrefNames = new List<string>(resovledXrefNames);
                        ExplodeXrefBlockRefernces(db);
                    }
                }
            }
            catch (Exception e)
            {
                WriteExceptionLog("GetXrefNamesAndBind", e);
            }
            return resovledXrefNames;
        }

        /// <summary>
        /// True when the block name equals an xref name, or equals one once the last "_" and what
        /// follows it are removed. "Base" and "Base_1" match xref "Base"; "Base_Site_2" matches
        /// only an xref named "Base_Site".
        /// </summary>
        private static bool BlockReferenceExplodeNeeded(string blockName, List<string> _xrefBlockNames)
        {
            int lastUnderscore = blockName.LastIndexOf('_');
            string blockNameWithoutSuffix = string.Empty;
            // An underscore at position 0 does not count, so a name like "_X" is compared only as
            // a whole.
            if (lastUnderscore > 0)
                blockNameWithoutSuffix = blockName.Substring(0, lastUnderscore);

            foreach (string xrefName in _xrefBlockNames)
            {
                if (blockNameWithoutSuffix == xrefName || blockName == xrefName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Explode the block references
        /// </summary>
        /// <param name="db">database holding the block references</param>
        internal static bool ExplodeXrefBlockRefernces(aad.Database db)
        {
            // Nothing is scanned when no xref names are stored, so calling this before the names
            // are collected does nothing.
            if (_sXrefNames.Count == 0)
                return false;
            if (_isWriteDebugLog)
            {
                string strXrefNames = string.Empty;
                foreach (string sXrefName in _sXrefNames)
                {
                    strXrefNames += sXrefName;
                    strXrefNames += " ; ";
                }
                Utils.WriteDebugLog(string.Format("xref names= {0}", strXrefNames), 3);
            }
            aad.DBObjectCollection xrefBrCol = new aad.DBObjectCollection();
            try
            {
                using (AcApi.CurDoc.LockDocument())
                {
                    aad.BlockTable bt = null;
                    aad.BlockTableRecord space = null;
                    aad.Entity ent = null;

                    using (aad.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        bt = tr.GetObject(db.BlockTableId, aad.OpenMode.ForRead) as aad.BlockTable;
                        space = tr.GetObject(bt[aad.BlockTableRecord.ModelSpace], aad.OpenMode.ForRead) as aad.BlockTableRecord;
                        foreach (aad.ObjectId id in space)
                        {
                            ent = id.GetObject(aad.OpenMode.ForRead) as aad.Entity;
                            // Only visible block references are collected; other entity types in
                            // model space are never exploded here.
                            if (ent != null && ent is aad.BlockReference && ent.Visible == true)
                            {
                                aad.LayerTableRecord objLayer = ent.LayerId.GetObject(aad.OpenMode.ForRead) as aad.LayerTableRecord;
                                // References on frozen, off or hidden layers are skipped as well,
                                // so they keep their block form.
                                if (!(objLayer.IsFrozen || objLayer.IsOff || objLayer.IsHidden))
                                {
                                    aad.BlockReference br = ent as aad.BlockReference;
                                    try
                                    {
                                        // A failure while reading the name or matching skips just
                                        // this reference.
                                        if (BlockReferenceExplodeNeeded(br.Name, _sXrefNames))
                                            xrefBrCol.Add(ent);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        // The collected references are exploded inside the same transaction, so a
                        // later failure before Commit discards the explode as well.
                        ExportEntities.ExBlockReference.ExplodeBlockReferenceCollectionLevel1(db, tr, xrefBrCol);
                        tr.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                WriteExceptionLog("ExplodeXrefBlockRefernces", e);
            }
            // Reports whether any reference was collected, not whether the explode succeeded;
            // after an exception the collected count is still returned.
            return xrefBrCol.Count > 0;
        }
        #endregion

        #region Styles Renaming
        /// <summary>
        /// Appends the suffix to the name of every style in the document's Civil style tree; any
        /// failure while loading the tree is logged and ends the renaming.
        /// </summary>
        internal static void RenameStyles(aaa.Document docCur, string suffix)
        {
            try
            {
                aad.Database db = docCur.Database;
                Aecs.StylesRoot root = Aeca.CivilDocument.GetCivilDocument(db).Styles;
                renameStylesInCollection(root, suffix);
            }
            catch (Exception e)
            {
                WriteExceptionLog("RenameStyles", e);
            }
        }

        /// <summary>
        /// For each styles contains in the root
        /// </summary>
        /// <param name="root"></param>
        /// <param name="suffix"></param>
        private static void renameStylesInCollection(Aecd.TreeOidWrapper root, string suffix)
        {
            #region .Net Type System Reflection
            // Walks the public properties of the given node by reflection. Properties whose type
            // derives from StyleCollectionBase are renamed in place, and those deriving from
            // TreeOidWrapper are searched recursively.
            PropertyInfo[] pis1 = root.GetType().GetProperties();

            foreach (System.Reflection.PropertyInfo p in pis1)
            {
                // rename each styles in the style collections and sub-collections
                if (p.PropertyType.IsSubclassOf(typeof(Aecs.StyleCollectionBase)))
                {
                    // IsSubclassOf is false for the base types themselves, so a property typed
                    // exactly as StyleCollectionBase or TreeOidWrapper is not visited.
                    MethodInfo m = p.GetGetMethod();
                    Aecs.StyleCollectionBase collection = m.Invoke(root, null) as Aecs.StyleCollectionBase;
                    // A name snapshot of the collection; it is both the lookup key for each style
                    // and the set checked for clashes while renaming.
                    string[] aryNames = new string[collection.Count];
                    for (int ix = 0; ix < collection.Count; ix++)
                    {
                        Aecs.StyleBase s = collection[ix].GetObject(aad.OpenMode.ForRead) as Aecs.StyleBase;
                        aryNames[ix] = s.Name; // for fast search name
                    }

                    for (int ix = 0; ix < collection.Count; ix++)
                    {
                        try
                        {
                            // The style is fetched by its name from the snapshot, so position ix
                            // in the array must always hold that style's current name.
                            Aecs.StyleBase s = collection[aryNames[ix]].GetObject(aad.OpenMode.ForWrite) as Aecs.StyleBase;
                            string newName = s.Name + suffix;
                            // Example with suffix "-x" and styles "Basic" and "Basic-x": "Basic"
                            // would clash, so it becomes "Basic-x-x"; then "Basic-x" clashes with
                            // that and becomes "Basic-x-x-x".
                            while (HasStyleName(aryNames, newName))
                            {
                                newName += suffix;
                            }
                            s.Name = newName;
                            // The snapshot is updated at once so that later styles in the loop are
                            // checked against the new name.
                            aryNames[ix] = newName; // for fast search name
                    }
                        catch(Exception ex)
                        {
                            // could not rename "basic"
                        Utils.WriteLog(ex.Message, 3);
                        }
                    }

                }
                // deal with sub-collection recursively
                else if (p.PropertyType.IsSubclassOf(typeof(Aecd.TreeOidWrapper)))
                {
                    // Sub-collections are handled depth first with the same suffix.
                    MethodInfo m = p.GetGetMethod();
                    Aecd.TreeOidWrapper collection = m.Invoke(root, null) as Aecd.TreeOidWrapper;
                    renameStylesInCollection(collection, suffix);
                   }
            }
            #endregion
        }

        /// <summary>
        /// Exact, case-sensitive linear search; its cost grows with the collection size for each
        /// candidate name.
        /// </summary>
        private static bool HasStyleName(string[] styleNameArray, string styleName)
        {
            for (int ix = 0; ix < styleNameArray.Length; ix++)
            {
                if (styleNameArray[ix] == styleName)
                    return true;
            }
            return false;
        }
        #endregion

        #region make sure the current doc is model space
        /// <summary>
        /// Make sure the current doc is model space
        /// </summary>
        internal static void SwitchCurDocToModelSpace()
        {
            // TileMode false means a layout tab is active. Setting it to true under a lock
            // switches to the Model tab; a missing current document is ignored.
            aaa.Document curDoc = AcApi.CurDoc;
            if (curDoc != null)
            {
                if (!curDoc.Database.TileMode)
                {
                    using (curDoc.LockDocument())
                    {
                        curDoc.Database.TileMode = true; // check if the current space is model space
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when there is no current document.
        /// </summary>
        internal static bool IsCurDocModelSpaceActive()
        {
            aaa.Document curDoc = AcApi.CurDoc;
            if (curDoc != null)
            {
                return curDoc.Database.TileMode;
            }
            return false;
        }
        #endregion

        #region ExportTreeViewItem
        /// <summary>
        /// Check if the current dwg is readonly and unnamed.
        /// </summary>
        /// <param name="showMsgBoxWhenDwgUnnamed">To pop up a message box saying the current dwg is unnamed.</param>
        /// <returns></returns>
        internal static bool IsCurrentDwgReadyForExport(bool showMsgBoxWhenDwgUnnamed)
        {
            // Despite the name, only the DWGTITLED check is done here; a drawing that has never
            // been saved to a file fails it.
            bool ok = true;

            try
            {
                string caption = Resources.STRING_EXPORT_CIVIL_3D_DRAWING;
                string msg = "";

                // If reading the variable throws, the catch leaves ok at true, so the drawing is
                // treated as ready.
                object setting = AcAp.GetSystemVariable("DWGTITLED");
                if (Convert.ToInt16(setting) == 0)
                {
                    ok = false;
                }

                // The message is shown only to callers that ask for it; GetCurDocLayouts passes
                // false and checks silently.
                if (!ok & showMsgBoxWhenDwgUnnamed)
                {
                    msg = Resources.STRING_DWG_NOT_NAMED;
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception)
            {

            }

            return ok;
        }

        internal static bool IsCurrentDwgUnSaved()
        {
            bool unsaved = false;
            try
            {
                // DBMOD is non-zero once the drawing has unsaved changes; if reading it throws,
                // the method reports saved.
                object setting = AcAp.GetSystemVariable("DBMOD");
                if (Convert.ToInt16(setting) != 0)
                {
                    unsaved = true;
                }
            }
            catch (System.Exception)
            {
            }
            return unsaved;

        }

        /// <summary>
        /// Builds a new view model on every call and stores it in the static field, with each
        /// command given the view model it acts on.
        /// </summary>
        internal static ExportViewModel GetExportViewModel()
        {
            _exportViewModel = new ExportViewModel();
            _exportViewModel.HelpCommand = new HelpCommand();
            _exportViewModel.ExportCommand = new ExportCommand(_exportViewModel);
            _exportViewModel.CloseCommand = new CloseCommand(_exportViewModel);
            return _exportViewModel;
        }

        internal static ExportLayoutsViewModel GetCurDocLayouts(ExportViewModel vm, bool includeSheets)
		{
            // Returns null without a current document. For an unnamed drawing it returns a view
            // model whose layout list was never assigned.
            if (AcApi.CurDoc == null) return null;

            ExportLayoutsViewModel exportLayout = new ExportLayoutsViewModel();
            if (IsCurrentDwgReadyForExport(false))
                exportLayout.ExportLayouts = GetExportLayoutsCurDB(vm, AcApi.CurDoc.Database, includeSheets);
            return exportLayout;
        }

        /// <summary>
        /// Builds one tree item per drawing in the source folder. An already open document's
        /// database is used directly; other drawings are read from disk and disposed after use. It
        /// returns null when the scan was cancelled or the read-only dialog chose CancelExport.
        /// </summary>
        [SecurityCritical]
        internal static ExportLayoutsViewModel viewModel_EventBuildLayoutsTree(ExportViewModel vm, string sourceFolder, bool includeSubFolders, bool includeSheets, ref bool selectAnotherSourceFolder)
        {
            ExportLayoutsViewModel exportLayouts = new ExportLayoutsViewModel();
            List<ExportTreeViewItem> exportLayoutsList = new List<ExportTreeViewItem>();
            exportLayouts.ExportLayouts = exportLayoutsList;

            selectAnotherSourceFolder = false;
            _hasPop_SourceFolderReadOnlyTaskDialog = false;
            _sourceFolderReadOnly_CancelExport = false;

            // This call may show the read-only and too-many-drawings dialogs, and it sets the
            // flags checked on the next line.
            List<string> sourceFilesList = Utils.GetAllDrawingsInFolder(sourceFolder, includeSubFolders, ref selectAnotherSourceFolder);
            if (!selectAnotherSourceFolder && sourceFilesList != null && !_sourceFolderReadOnly_CancelExport) //selectAnotherSourceFolder == false
            {
                foreach (string strFile in sourceFilesList)
                {
                    try
                    {
                        aad.Database sourceDB = null;

                        // Reusing the open document's database avoids reading a file the host
                        // already has open; that database must not be disposed here.
                        aaa.Document doc = AcApi.GetTheOpenedDocument(strFile);
                        if (doc == null)
                        {
                            sourceDB = Utils.GetDbByReadDwgFile(strFile);
                        }
                        else
                        {
                            sourceDB = doc.Database;
                        }

                        if (sourceDB != null)
                        {
                            ExportTreeViewItem item = Utils.GetTreeViewItem(vm, sourceDB, includeSheets);
                            if (item != null)
                                exportLayoutsList.Add(item);

                            // Only databases read from file are disposed; a failure between
                            // reading and disposal is caught below and skips the Dispose.
                            if (doc == null)
                            {
                                sourceDB.Dispose();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Utils.WriteExceptionLog("viewModel_EventBuildLayoutsTree", e);
                    }
                }
                return exportLayouts;
            }
            return null;
        }

        /// <summary>
        /// Reads a drawing into a new database with no document. It returns null for a missing file
        /// or a read error. The caller owns the result and must dispose it.
        /// </summary>
        public static aad.Database GetDbByReadDwgFile(string file)
        {
            aad.Database sourceDB = null;
            try
            {
                if (File.Exists(file))
                {
                    // No default drawing is built, since ReadDwgFile fills the database, and the
                    // database is not tied to a document window.
                    sourceDB = new aad.Database(false, true);
                    // The file is shared for reading so other programs can still read it, and the
                    // null password means encrypted drawings fail and return null.
                    sourceDB.ReadDwgFile(file, FileShare.Read, false, null); // Read DWG file signature and header
                }
            }
            catch (Exception e)
            {
                if (sourceDB != null)
                    sourceDB.Dispose();
                sourceDB = null;
                Utils.WriteExceptionLog(string.Format("GetDbByReadDwg: file is {0}", file), e);
            }
            return sourceDB;
        }

        /// <summary>
        /// Returns the current drawing's tree item. If the drawing's folder cannot be written to,
        /// it shows the read-only dialog and returns an empty list.
        /// </summary>
        internal static List<ExportTreeViewItem> GetExportLayoutsCurDB(ExportViewModel vm, aad.Database db, bool includeSheets)
        {
            List<ExportTreeViewItem> exportLayoutsList = new List<ExportTreeViewItem>();

            // Determine if we can write on source folder.
            // If we can write, let go; if not, abort.
            try
            {
                string filename = db.Filename;
                // A template or other non-.dwg file falls back to the file the database was
                // originally opened from.
                if (Path.GetExtension(filename) != DwgFileSuffix) // maybe it is a DWT
                {
                    filename = db.OriginalFileName;
                }
                string sourceFolder = System.IO.Path.GetDirectoryName(filename);
                // Any exception in this check is swallowed, and the item is then built as if the
                // folder were writable.
                if (!Utils.HasWriteAccessToFolder(sourceFolder))
                {
                    Autodesk.Civil.AeccExportToDwgDgn.View.SourceFolderReadOnlyTaskDialog task = new Autodesk.Civil.AeccExportToDwgDgn.View.SourceFolderReadOnlyTaskDialog(sourceFolder);
                    task.ShowDialog();
                    return exportLayoutsList;
                }
            }
            catch
            {
            }

            ExportTreeViewItem item = Utils.GetTreeViewItem(vm, db, includeSheets);
            if (item != null)
                exportLayoutsList.Add(item);
            return exportLayoutsList;
        }
        /// <summary>
        /// Tests write access by creating and deleting a probe file. A missing folder, a failed
        /// create or any other exception gives false.
        /// </summary>
        internal static bool HasWriteAccessToFolder(string folderPath)
        {
            string txtFile = string.Empty;
            try
            {
                if (!Directory.Exists(folderPath)) return false;
                // "C:\Out\" is trimmed to "C:\Out" so that the probe path below gets exactly one
                // separator.
                if (folderPath.EndsWith("\\", StringComparison.Ordinal))
                    folderPath = folderPath.Substring(0, folderPath.Length - 1);

                // Example: folder "C:\Out" gives a probe such as "C:\Out\TBD-1-k3f9qz2a.txt", a
                // name chosen not to exist yet.
                txtFile = Utils.GetNotExistingTxtFile(folderPath + "\\1.txt");
                try
                {
                    using (FileStream sw = new FileStream(txtFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(sw))
                        {
                            tw.WriteLine(" ");
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                // The finally also runs on the early returns. A probe path that is still empty
                // when the folder is missing is skipped by DeleteFile.
                Utils.DeleteFile(txtFile);
            }
            return true;
        }
        /// <summary>
        /// Builds a tree item for the drawing, with one child per layout: Model Space first, then
        /// paper layouts in dictionary order, and those only when includeSheets is true.
        /// </summary>
        internal static ExportTreeViewItem GetTreeViewItem(ExportViewModel vm, aad.Database db, bool includeSheets)
		{
            if (db == null) return null;

            string sheetFileNameOnly = string.Empty; 
            string sheetSourceFolder = string.Empty;

            // A database with no file name, such as a new unsaved drawing, produces no item.
            if (string.IsNullOrEmpty(db.Filename)) return null;

            string filename = db.Filename;
            if (System.IO.Path.GetExtension(filename) != DwgFileSuffix) // maybe it is a DWT
            {
                filename = db.OriginalFileName;
            }
            sheetFileNameOnly = System.IO.Path.GetFileNameWithoutExtension(filename);
            sheetSourceFolder = System.IO.Path.GetDirectoryName(filename);
            // The item keeps the database's own file name, while the display name and folder come
            // from the adjusted path for non-.dwg files.
            ExportTreeViewItem sheetItem = new ExportTreeViewItem(db.Filename, sheetFileNameOnly, sheetSourceFolder);
           sheetItem.Children = new List<ExportTreeViewItem>();
            ExportTreeViewItem spaceItem = null;
            using (aad.Transaction tr = db.TransactionManager.StartTransaction())
            {
                aad.DBDictionary dict = tr.GetObject(db.LayoutDictionaryId, aad.OpenMode.ForRead, false) as aad.DBDictionary;
                foreach (aad.DBDictionaryEntry item in dict)
                {
                    aad.ObjectId id = item.Value;
                    aad.Layout layout = tr.GetObject(id, aad.OpenMode.ForRead) as aad.Layout;
                    if (layout != null)
                    {
                        // The layout's display text comes from the view model's GetLayoutName,
                        // while its key stays the real layout name.
                        ExportTreeViewItem newItem = new ExportTreeViewItem(layout.LayoutName, vm.GetLayoutName(layout.LayoutName), sheetSourceFolder);
                        newItem.IsModelSpace = layout.ModelType;
                        if (newItem.IsModelSpace) spaceItem = newItem;
                        else
                        {
                            if (includeSheets)
                                sheetItem.Children.Add(newItem);
                        }
                    }
                }
                tr.Commit();
            }
            // Model Space is inserted even when includeSheets is false, so the item has at least
            // that child when a model layout exists.
            if (spaceItem != null)
                sheetItem.Children.Insert(0, spaceItem);   // insert Model Space as the first item for Sheet 2   
            sheetItem.SetParentForChildren();
            return sheetItem;
        }
        #endregion

        /// <summary>
        /// Determins whether Microstation is installed.
        /// </summary>
        internal static bool IsMicroStationInstalled
        {
            get
            {
                // The first read does the registry search and caches the result, false included. A
                // miss is logged only once, and later reads never search again.
                if (_bIsMicrostationInstalled == null)
                {
                    string sUstationExe = string.Empty;
                    _bIsMicrostationInstalled = GetIsMicrostationInstalled(out sUstationExe);

                    if (!_bIsMicrostationInstalled.Value)
                    {
                        Utils.WriteLog("!!GetIsMicrostationInstalled return false!!", 3);
                    }
                }
                return _bIsMicrostationInstalled.Value;
            }
        }

        /// <summary>
        /// Copy the microstation.exe file to the current exe folder, beacuse the Bentley_ss.dll refer to Microstation.exe.
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <returns></returns>
        private static string CopyFileToExeFolder(string sourceFile)
        {
            try
            {
                if (!File.Exists(sourceFile))
                    return string.Empty;

                string fileNameOnly = System.IO.Path.GetFileName(sourceFile);

                // The folder of the host process's executable, not of this assembly.
                string exeFolder = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName; // executable folder
                exeFolder = System.IO.Path.GetDirectoryName(exeFolder);
                if (!exeFolder.EndsWith(@"\", StringComparison.Ordinal))
                    exeFolder += @"\";
                exeFolder += fileNameOnly;
                // An existing target is kept and not overwritten, but its path is still returned.
                if (!File.Exists(exeFolder))
                {
                    File.Copy(sourceFile, exeFolder, true);
                    WriteLog("CopyFileToAcadFolder targetFile=" + exeFolder, 3);
                }

                if (File.Exists(exeFolder))
                    return exeFolder;
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("CopyFileToAcadFolder", ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Get the install location of Microstation.
        /// </summary>
        /// <param name="keyPath">
        /// Microstysion XM:  HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{1A60BDB4-AD19-44A5-8891-31CB0210F061}\InstallLocation
        /// Microstysion CONNECT: HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{2A8DB0D1-D506-4C51-8DF4-67E9642EA65D}\ProductName Bentley MicroStation Connect Edition
        /// HKEY_LOCAL_MACHINE\SOFTWARE\Bentley\MicroStation\08\ProgramPath  value of product path
        /// </param>
        /// <returns></returns>
        internal static bool GetIsMicrostationInstalled(out string sUstationExe)
        {
            // Tries three registry locations in order and stops at the first that leads to an
            // existing executable, returning its path in sUstationExe.
            sUstationExe = string.Empty;
            string microProductKeyName = "DisplayName";
            string microProductKeyValue = "MicroStation";
            string installKeyName = "InstallLocation";
            string exeName = "ustation.exe";
            string regKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            bool bFound = FindMicrostationLocation(ref sUstationExe, microProductKeyName, microProductKeyValue, installKeyName, exeName, regKeyName);

            if (!bFound)
            {
                // The second probe reads ProductName and ProgramPath under the 32-bit registry
                // view, still looking for ustation.exe.
                microProductKeyName = "ProductName";
                installKeyName = "ProgramPath";
                regKeyName = @"SOFTWARE\Wow6432Node\Bentley\MicroStation";
                bFound = FindMicrostationLocation(ref sUstationExe, microProductKeyName, microProductKeyValue, installKeyName, exeName, regKeyName);
            }

            if (!bFound)
            {
                microProductKeyName = "ProductName";
                installKeyName = "ProgramPath";
                // The last probe uses the 64-bit key and a different executable name,
                // MicroStation.exe.
                regKeyName = @"SOFTWARE\Bentley\MicroStation";
                exeName = "MicroStation.exe";
                bFound = FindMicrostationLocation(ref sUstationExe, microProductKeyName, microProductKeyValue, installKeyName, exeName, regKeyName);
            }

            return bFound;
        }

        internal static bool FindMicrostationLocation(ref string sUstationExe, string microProductKeyName, string microProductKeyValue, string installKeyName, string exeName, string regKeyName)
        {
            // Returns false at once if the key is missing. Otherwise it checks each subkey and
            // returns true on the first whose product value and executable both fit.
            Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKeyName);
            if (localKey != null)
            {
                // Open all sub keys and check for Microstation related data.
                string[] subKeys = localKey.GetSubKeyNames();

                foreach (string s in subKeys)
                {
                    Microsoft.Win32.RegistryKey microKey = localKey.OpenSubKey(s);
                    object keyValue = microKey.GetValue(microProductKeyName);
                    // Contains is case-sensitive, so the product value must include "MicroStation"
                    // spelled exactly this way.
                    if (keyValue != null
                        && keyValue.ToString().Contains(microProductKeyValue))
                    {
                        string installLocation = string.Empty;
                        object installValue = microKey.GetValue(installKeyName);
                        if (installValue != null)
                        {
                            installLocation = installValue.ToString();
                        }

                        // Build up the file path to make sure the file exists.
                        string filepath = System.IO.Path.Combine(installLocation, exeName);
                        // When the install value is missing, Combine yields the bare executable
                        // name, which File.Exists resolves against the current directory.
                        if (File.Exists(filepath))
                        {
                            sUstationExe = filepath;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        internal static bool IsMicrostationRunning()
        {
            // True when at least one process with any of the listed names is running.
            List<Process> procs = AllMicrostationProcesses();
            return procs.Count > 0;
        }

        internal static List<Process> AllMicrostationProcesses()
        {
            // The name list is filled once; GetProcessesByName expects names without the ".exe"
            // extension.
            if (_dgnExeList.Count == 0)
            {
                _dgnExeList.Add("ustation");
                _dgnExeList.Add("microstation");
                _dgnExeList.Add("openroadsdesigner");
            }

            List<Process> procs = new List<Process>();
            foreach (string s in _dgnExeList)
                procs.AddRange(Process.GetProcessesByName(s));
            return procs;
        }

        internal static void KillMicrostation()
        {
            try
            {
                // Every matching process is killed; a single try wraps the loop, and exceptions
                // are not reported.
                List<Process> procs = AllMicrostationProcesses();
                foreach (Process p in procs)
                {
                    p.Kill();
                }
            }
            catch
            {
            }
        }
        #region
        /// <summary>
        /// True only when the name contains a separator, its folder exists, and FileInfo accepts
        /// the name. "Out.dwg" fails for lack of a folder, and "C:\Out\a.dwg" passes when C:\Out
        /// exists.
        /// </summary>
        internal static bool IsValidFile(string sFileName)
        {
            bool blnValidFileName = false;

            //split the string on the assumption that it contains a path.
            int ilastSlashPos = sFileName.LastIndexOf(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal);

            //if there is no slash at all this cannot be valid
            if (ilastSlashPos < 0)
                return blnValidFileName = false;

            //create path from sFile name
            string sPath = sFileName.Substring(0, ilastSlashPos);

            //IF the evaluated path does not exist cancel
            DirectoryInfo dirInfo = new DirectoryInfo(sPath);

            //Check is the path valid
            if (!dirInfo.Exists)
                return blnValidFileName = false;

            //try to create a file type object from the path and name
            //if this fails the file name has invalid charachters
            try
            {
                // FileInfo only checks the path text; it does not create the file or require it to
                // exist.
                FileInfo fInfo = new FileInfo(sFileName);
                blnValidFileName = true;
            }
            catch (ArgumentException) { blnValidFileName = false; }
            catch (System.IO.PathTooLongException) { blnValidFileName = false; }
            catch (NotSupportedException) { blnValidFileName = false; }

            return blnValidFileName;
        }
        #endregion
        #endregion

        #region dwg validation
        /// <summary>
        /// validate the current top options
        /// </summary>
        /// <returns>
        /// true : the current options of source folder, destination folder are valid;
        /// false : the current options of source folder, destination folder are not valid.
        /// </returns>
        public static bool IsContinueUseCurSourceFolder()
        {
            // Without the main window there is no owner for the dialog, so the answer is false,
            // meaning stop.
            if (ExtensionApplication.mainWind==null) return false;

            Uri u = new Uri("/AeccUiTaskDialogContent;component/TaskDialogs.xaml", UriKind.Relative);
            // The task dialog comes from a XAML resource in another assembly and is looked up by
            // its id.
            Autodesk.Windows.TaskDialog dialog = Autodesk.Windows.TaskDialog.CreateFromFile(u, "Export.ManyFilesInSourceFolder", null);

            WindowInteropHelper interopHelper = new WindowInteropHelper(ExtensionApplication.mainWind);
            int dialogResult = dialog.Show(interopHelper.Handle);
            // Every result other than 1002 is taken as permission to continue with the current
            // folder.
            return (dialogResult != 1002);
        }

        /// <summary>
        /// Is the dwg having any Civil entities.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        /// 
        public static bool DbHasCivilEntities(aad.Database db)
        {
            // Only delegates to HandleAeccEntities; the false argument is passed through
            // unchanged.
            ExportEntities.HandleAeccEntities h = new ExportEntities.HandleAeccEntities(db, false);
            return h.HasC3DEntities();
        }


        #endregion

        /// <summary>
        /// Retains the Ids and, saves that list out as the dwg file.
        /// </summary>
        /// <param name="sFileName"></param>
        public static bool WblockObjectsToNewDb(String sFileName, Caeec.ExportSaveFormat iVersion)
        {
            // Writes the current drawing's visible, non-AEC model space objects into a new
            // database and saves it. The current view, the "standard" text style and the current
            // annotation scale are carried over. If anything throws, the whole current database is
            // saved instead.
            Utils.WriteLog("*** Use the WblockObjectsToNewDb to export " + sFileName, 3);
            aad.Database db = AcApi.CurDatabase;
            aaa.Document doc = AcApi.CurDoc;

            // Returns false at once without a current database.
            if (db == null) return false;

            try
            {
                // Let us create a new database
                bool result = false;
                aad.ObjectIdCollection modelSpaceObjectIds = new aad.ObjectIdCollection();
                using (doc.LockDocument())
                {
                    // A default drawing is built so the new database already has its own standard
                    // text style, viewport record and scale list to adjust.
                    using (aad.Database destDB = new aad.Database(true, false))
                    {
                        using (aad.Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            aad.BlockTable bt = tr.GetObject(db.BlockTableId, aad.OpenMode.ForRead) as aad.BlockTable;
                            aad.BlockTableRecord modelSpace = tr.GetObject(bt[aad.BlockTableRecord.ModelSpace], aad.OpenMode.ForRead) as aad.BlockTableRecord;

                            // Copy text style "standard" from source database to destination database, avoid the error message when opening the dwg, "cannot resolve text style standard from dwg reference".
                            aad.SymbolTable tableST = tr.GetObject(db.TextStyleTableId, aad.OpenMode.ForRead) as aad.SymbolTable;
                            // Placeholder until a source style named "standard" in any case is
                            // found; the properties are copied below only if one was.
                            aad.TextStyleTableRecord styleRecord = new aad.TextStyleTableRecord();
                            foreach (aad.ObjectId id in tableST) // for source database
                            {
                                aad.TextStyleTableRecord r0 = tr.GetObject(id, aad.OpenMode.ForRead) as aad.TextStyleTableRecord;
                                if (r0.Name.ToLower() == standardLower)
                                {
                                    styleRecord = r0;
                                    break;
                                }
                            }

                            // for destination database
                            aad.SymbolTable tableST1 = tr.GetObject(destDB.TextStyleTableId, aad.OpenMode.ForRead) as aad.SymbolTable;
                            foreach (aad.ObjectId id in tableST1)
                            {
                                aad.TextStyleTableRecord r1 = tr.GetObject(id, aad.OpenMode.ForWrite) as aad.TextStyleTableRecord;
                                // Only the destination style named "standard" is updated; its name
                                // and object stay, and just the font and text settings are taken
                                // from the source.
                                if (r1.Name.ToLower() == standardLower && styleRecord.Name.ToLower() == standardLower)
                                {
                                    r1.FileName = styleRecord.FileName;
                                    r1.BigFontFileName = styleRecord.BigFontFileName;
                                    r1.Font = styleRecord.Font;
                                    r1.ObliquingAngle = styleRecord.ObliquingAngle;
                                    r1.TextSize = styleRecord.TextSize;
                                    r1.IsVertical = styleRecord.IsVertical;
                                    r1.IsShapeFile = styleRecord.IsShapeFile;
                                    r1.Annotative = styleRecord.Annotative;
                                    break;
                                }
                            }

                            // layer frozen related?
                            aad.LayerTable lt = tr.GetObject(db.LayerTableId, aad.OpenMode.ForRead) as aad.LayerTable;
                            aad.LayerTableRecord objLayer = null;

                            // Transfer all view "port" on source database
                            aad.ViewTable viewTable = tr.GetObject(db.ViewTableId, aad.OpenMode.ForRead) as aad.ViewTable;


                            // Switches the source document to model space if needed, so the copied
                            // view is the model space view.
                            if (!db.TileMode)
                                db.TileMode = true;
                            // The view settings of the source's current viewport record are copied
                            // one by one to the destination's, so the saved file opens on the same
                            // model view.
                            if (db.TileMode) // in model space
                            {
                                aad.ViewportTableRecord currentRec = tr.GetObject(db.CurrentViewportTableRecordId, aad.OpenMode.ForRead) as aad.ViewportTableRecord;

                                aad.ViewTable viewTabDestDB = (aad.ViewTable)tr.GetObject(destDB.ViewTableId, aad.OpenMode.ForWrite);
                                aad.ViewportTableRecord currentRecDestDB = (aad.ViewportTableRecord)tr.GetObject(destDB.CurrentViewportTableRecordId, aad.OpenMode.ForWrite);

                                currentRecDestDB.CenterPoint = currentRec.CenterPoint;
                                currentRecDestDB.Target = currentRec.Target;

                                currentRecDestDB.ViewDirection = currentRec.ViewDirection;
                                currentRecDestDB.ViewTwist = currentRec.ViewTwist;
                                currentRecDestDB.Height = currentRec.Height;
                                currentRecDestDB.Width = currentRec.Width;

                                currentRecDestDB.SnapAngle = currentRec.SnapAngle;
                                currentRecDestDB.SnapBase = currentRec.SnapBase;
                                currentRecDestDB.SnapEnabled = currentRec.SnapEnabled;
                                currentRecDestDB.SnapIncrements = currentRec.SnapIncrements;

                                currentRecDestDB.LowerLeftCorner = currentRec.LowerLeftCorner;
                                currentRecDestDB.UpperRightCorner = currentRec.UpperRightCorner;

                                currentRecDestDB.Elevation = currentRec.Elevation;

                                currentRecDestDB.CircleSides = currentRec.CircleSides;

                                currentRecDestDB.BackClipDistance = currentRec.BackClipDistance;
                                currentRecDestDB.BackClipEnabled = currentRec.BackClipEnabled;

                                currentRecDestDB.Background = currentRec.Background;
                                currentRecDestDB.Brightness = currentRec.Brightness;

                                currentRecDestDB.FrontClipAtEye = currentRec.FrontClipAtEye;
                                currentRecDestDB.FrontClipDistance = currentRec.FrontClipDistance;
                                currentRecDestDB.FrontClipEnabled = currentRec.FrontClipEnabled;

                                currentRecDestDB.LensLength = currentRec.LensLength;
                                currentRecDestDB.PerspectiveEnabled = currentRec.PerspectiveEnabled;

                                currentRecDestDB.GridAdaptive = currentRec.GridAdaptive;
                                currentRecDestDB.GridBoundToLimits = currentRec.GridBoundToLimits;
                                currentRecDestDB.GridEnabled = currentRec.GridEnabled;
                                currentRecDestDB.GridFollow = currentRec.GridFollow;
                                currentRecDestDB.GridIncrements = currentRec.GridIncrements;
                                currentRecDestDB.GridMajor = currentRec.GridMajor;
                                currentRecDestDB.GridSubdivisionRestricted = currentRec.GridSubdivisionRestricted;

                                currentRecDestDB.IconAtOrigin = currentRec.IconAtOrigin;
                                currentRecDestDB.IconEnabled = currentRec.IconEnabled;

                                currentRecDestDB.IsometricSnapEnabled = currentRec.IsometricSnapEnabled;

                                currentRecDestDB.SnapPair = currentRec.SnapPair;

                                currentRecDestDB.ToneOperatorParameters = currentRec.ToneOperatorParameters;

                                currentRecDestDB.UcsSavedWithViewport = currentRec.UcsSavedWithViewport;
                            }

                            // Retain the current annotation scales
                            var currentScale = getCurrrentAnnotationScale(db);
                            // We need to remove the annotation scales on the new destination database.
                            removeAnnotationScales(destDB);

                            // After the removal the scale is looked up by name in the destination;
                            // if no scale of that name remains, the current scale is left
                            // unchanged.
                            setCurrrentAnnotationScale(destDB, currentScale);

                            // Skip objects on frozen, off or hidden layers and AEC objects.
                            foreach (aad.ObjectId id in modelSpace)
                            {
                                aad.Entity ent = id.GetObject(aad.OpenMode.ForRead) as aad.Entity;
                                objLayer = ent.LayerId.GetObject(aad.OpenMode.ForRead) as aad.LayerTableRecord;
                                // Each model space object is copied unless its layer is frozen,
                                // off or hidden, or its DXF class name starts with "AEC".
                                bool areaToCopy = true;

                                // layer frozen related?
                                if (objLayer.IsFrozen || objLayer.IsOff || objLayer.IsHidden || ent.ObjectId.ObjectClass.DxfName.StartsWith("AEC", StringComparison.Ordinal))
                                    areaToCopy = false;

                                if (areaToCopy)
                                    modelSpaceObjectIds.Add(id);
                            }

                            // Duplicate symbol records are ignored, so records already in the
                            // destination, such as the adjusted "standard" style, are kept.
                            db.Wblock(destDB, modelSpaceObjectIds, aag.Point3d.Origin, aad.DuplicateRecordCloning.Ignore);

                            tr.Commit();
                        }
                        // Saved after the transaction commits but while the destination database
                        // is still open; the result of the save is the method's result.
                        result = SaveToDwg(destDB, sFileName, iVersion);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Utils.WriteExceptionLog("WblockObjectsToNewDb", e);
                // The fallback saves the current database unfiltered, so the output may then
                // include hidden layers and AEC objects.
                return SaveToDwg(db, sFileName, iVersion);
            }
        }

        /// <summary> 
        /// Get all annotation scales of an specified database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private static List<aad.AnnotationScale> getAnnotationScales(aad.Database db)
        {
            // Collects every AnnotationScale in the database's ACDB_ANNOTATIONSCALES collection;
            // any error returns what was gathered, possibly an empty list.
            List<aad.AnnotationScale> annoScales = new List<aad.AnnotationScale>();

            try
            {
                aad.ObjectContextManager ocm = db.ObjectContextManager;
                if (ocm != null)
                {
                    aad.ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                    if (occ != null)
                    {
                        foreach (aad.ObjectContext oc in occ)
                        {
                            // limited to the transferring annotation scales only.
                            if (oc is aad.AnnotationScale)
                            {
                                var annoScale = oc as aad.AnnotationScale;
                                annoScales.Add(annoScale);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return annoScales;
        }

        /// <summary>
        /// Get the current annotation scale of the specified database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private static aad.AnnotationScale getCurrrentAnnotationScale(aad.Database db)
        {
            // A new, unnamed scale is returned when the context collection is missing or an error
            // occurs; otherwise the database's current scale.
            aad.AnnotationScale curAnnoScale = new aad.AnnotationScale();
            try
            {
                aad.ObjectContextManager ocm = db.ObjectContextManager;
                if (ocm != null)
                {
                    aad.ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                    if (occ != null)
                    {
                        // limited to the transferring annotation scales only.
                        curAnnoScale = db.Cannoscale;
                    }
                }
            }
            catch (Exception)
            {
            }
            return curAnnoScale;
        }

        private static void setCurrrentAnnotationScale(aad.Database db, aad.AnnotationScale aCurScale)
        {
            try
            {
                // Makes the database's scale with the same name current; with no name match the
                // current scale is left as it was.
                aad.ObjectContextManager ocm = db.ObjectContextManager;
                if (ocm != null)
                {
                    aad.ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                    if (occ != null)
                    {
                        foreach (aad.ObjectContext oc in occ)
                        {
                            // limited to the transferring annotation scales only.
                            if (oc is aad.AnnotationScale)
                            {
                                var annoScale = oc as aad.AnnotationScale;
                                if (annoScale.Name == aCurScale.Name)
                                {
                                    db.Cannoscale = annoScale;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adding list of AnnotationScale objects to a database.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="listScales"></param>
        private static void addAnnotationScales(aad.Database db, List<aad.AnnotationScale> listScales)
        {
            // Adds a new scale for each listed one, copying its name and unit ratio. A scale that
            // the collection refuses, such as a duplicate name, is skipped.
            try
            {
                aad.Transaction transaction = db.TransactionManager.StartTransaction();
                using (transaction)
                {
                    // Managers an object's context data for a database.
                    aad.ObjectContextManager ocm = db.ObjectContextManager;
                    if (ocm != null)
                    {
                        // Manage a group of Autodesk.AutoCAD.DatabaseServices.ObjectContext objects in a database.
                        aad.ObjectContextCollection ocmColl = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                        // limited to the transferring annotation scales only.

                        // We will create a new scale for the database, but copy known important properties
                        // from our saved list.
                        foreach (aad.AnnotationScale listScale in listScales)
                        {
                            try
                            {
                                // A new object is made instead of adding the listed one, since
                                // that one belongs to another database.
                                aad.AnnotationScale scale = new aad.AnnotationScale();
                                scale.Name = listScale.Name;
                                scale.PaperUnits = listScale.PaperUnits;
                                scale.DrawingUnits = listScale.DrawingUnits;

                                ocmColl.AddContext(scale);
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary> 
        /// Removing all annotation scales from a database.
        /// </summary>
        /// <param name="db"></param>
        private static void removeAnnotationScales(aad.Database db)
        {
            // Tries to remove every annotation scale by name. Each refused removal, such as that
            // of the current scale, is ignored and the others are still tried.
            try
            {
                aad.ObjectContextManager ocm = db.ObjectContextManager;
                if (ocm != null)
                {
                    // gets a database's collection.
                    aad.ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                    if (occ != null)
                    {
                        foreach (aad.ObjectContext oc in occ)
                        {
                            // limited to the transferring annotation scales only.
                            if (oc is aad.AnnotationScale)
                            {
                                var annoScale = oc as aad.AnnotationScale;
                                try
                                {
                                    occ.RemoveContext(annoScale.Name);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get Civil3d Local Application Path.
        /// </summary>
        public static string C3DLocalAppPath
        {
            get
            {
                // LOCALROOTPREFIX is the host's per-user local root folder, returned here always
                // ending in a backslash.
                object setting = AcAp.GetSystemVariable("LOCALROOTPREFIX");
                string localAppPath = Convert.ToString(setting).Trim();
                if (!localAppPath.EndsWith(@"\", StringComparison.Ordinal))
                    localAppPath += @"\";
                return localAppPath;
            }
        }

        /// <summary>
        /// Lists the .dwg files in the folder, and optionally its subfolders, resetting the
        /// too-many-drawings answer for this scan. It returns null when the read-only dialog chose
        /// CancelExport, and an empty list for a missing folder.
        /// </summary>
        public static List<string> GetAllDrawingsInFolder(string sourceFolder, bool includeSubFolder, ref bool selectAnotherSourceFolder)
        {
            List<string> drawings = new List<string>();
            // Reset so that the too-many-drawings dialog can be asked again for this scan.
            _canceledByUserOnGettingAllDrawingsInFolder = null;
            _currentSourceFolder = sourceFolder;

            if (Directory.Exists(sourceFolder))
            {
                // A bare drive such as "D:" becomes "D:\"; without the backslash Windows would
                // read the drive's current directory instead of its root.
                if (sourceFolder.EndsWith(":", StringComparison.Ordinal))
                    sourceFolder = sourceFolder + @"\";

                // The top folder is scanned first even when subfolders are included, so the write
                // check and its dialog run before any recursion.
                List<string> drawingsInTopFolder = GetAllDrawingsInTopFolder(sourceFolder);
                if (_sourceFolderReadOnly_CancelExport)
                    return null;

                // The recursive scan rescans the top folder itself, so the list gathered on the
                // line above is used only when subfolders are excluded.
                if (includeSubFolder)
                    drawings = GetAllDrawingsIncludeSubFolders(sourceFolder);
                else
                    drawings = drawingsInTopFolder;
            }
            // True only when the user cancelled in the too-many-drawings dialog, telling the
            // caller to ask for another source folder.
            selectAnotherSourceFolder = _canceledByUserOnGettingAllDrawingsInFolder.GetValueOrDefault();
            return drawings;
        }

        /// <summary>
        /// To return all drawings in the top folder only.
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <returns></returns>
        private static List<string> GetAllDrawingsInTopFolder(string sourceFolder)
        {
            // Returns the .dwg files directly in the folder. If the folder has drawings but cannot
            // be written to, the list is emptied and the read-only dialog is shown once per build.
            List<string> drawings = new List<string>();
            if (_canceledByUserOnGettingAllDrawingsInFolder == true || _sourceFolderReadOnly_CancelExport)
                return drawings;

            try
            {
                string[] drawingsInTopFolder = System.IO.Directory.GetFiles(sourceFolder, "*.dwg", SearchOption.TopDirectoryOnly);

                drawings.AddRange(drawingsInTopFolder);

                // Check the folder is having write access.
                bool hasWriteAccess = true;
                // The write probe runs only when drawings were found, so an empty read-only folder
                // raises no dialog.
                if (drawings.Count > 0)
                    hasWriteAccess = HasWriteAccessToFolder(sourceFolder);
                if (!hasWriteAccess)
                {
                    drawings.Clear();
                    if (!_hasPop_SourceFolderReadOnlyTaskDialog)
                    {
                        _hasPop_SourceFolderReadOnlyTaskDialog = true;
                        Autodesk.Civil.AeccExportToDwgDgn.View.SourceFolderReadOnlyTaskDialog task = new Autodesk.Civil.AeccExportToDwgDgn.View.SourceFolderReadOnlyTaskDialog(sourceFolder);
                        Autodesk.Civil.AeccExportToDwgDgn.View.SourceFolderReadOnlyTaskDialog.FolderReadonlyOption feedback = task.ShowDialog();
                        // Only the CancelExport answer is recorded; any other answer lets the scan
                        // go on with this folder skipped.
                        _sourceFolderReadOnly_CancelExport = feedback == Autodesk.Civil.AeccExportToDwgDgn.View.SourceFolderReadOnlyTaskDialog.FolderReadonlyOption.CancelExport;
                    }
                }
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (Exception)
            {
            }

            return drawings;
        }

        /// <summary>
        /// To return all dwgs in source folder and its sub folders.
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <returns></returns>
        private static List<string> GetAllDrawingsIncludeSubFolders(string sourceFolder)
        {
            // Depth-first scan: the folder's own drawings come first, then each subfolder's, in
            // the order GetDirectories returns them. For Root\a.dwg and Root\Sub1\b.dwg the result
            // is a.dwg then b.dwg.
            List<string> drawings = new List<string>();
            if (_canceledByUserOnGettingAllDrawingsInFolder == true || _sourceFolderReadOnly_CancelExport)
                return drawings;

            // A CancelExport answer in a subfolder returns null, which DrawingsAddRange ignores in
            // the parent, so the parent keeps what it had.
            List<string> drawingsInTopFolder = GetAllDrawingsInTopFolder(sourceFolder);
            if (_sourceFolderReadOnly_CancelExport)
                return null;

            try
            {
                // If listing subfolders throws, the catch returns the list as built so far, which
                // is empty at that point, so this folder's own drawings are left out.
                string[] allSubFolders = System.IO.Directory.GetDirectories(sourceFolder);
                if (allSubFolders.Length > 0)
                {
                    // The same append is used for both branches so the count check in
                    // DrawingsAddRange runs after every addition.
                    DrawingsAddRange(drawings, drawingsInTopFolder);

                    // Get all drawings from the sub folders.
                    foreach (string folder in allSubFolders)
                    {
                        DrawingsAddRange(drawings, GetAllDrawingsIncludeSubFolders(folder));
                    }
                }
                else // last sub folder
                    DrawingsAddRange(drawings, drawingsInTopFolder);

            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (Exception)
            {
            }

            return drawings;
        }
        /// <summary>
        /// Appends drawings and asks the user once, when the running total first exceeds the
        /// threshold. A cancel empties the list and makes every later call empty its list too.
        /// </summary>
        private static void DrawingsAddRange(List<string> sourceDrawings, List<string> drawingsTobeAdded)
        {
            // whether to break down the source folder selection and options
            if (_canceledByUserOnGettingAllDrawingsInFolder == true) // once set it can't be modified.
            {
                sourceDrawings.Clear();
            }
            else
            {
                if (drawingsTobeAdded == null)
                    return;

                sourceDrawings.AddRange(drawingsTobeAdded);

                // As for an option set remain unchanged, we wonder to show the dialog once, as for setting changed,
                // we will ask for once again.
                if (_canceledByUserOnGettingAllDrawingsInFolder == null)
                {
                    // Example: adding 150 and then 60 drawings gives 210, which exceeds 200 and
                    // shows the dialog. A continue answer sets the state to false, so no further
                    // dialog appears in this scan.
                    if (sourceDrawings.Count > _alterDwgingNum)
                    {
                        bool IsUsecurrentOption = Utils.IsContinueUseCurSourceFolder();
                        if (IsUsecurrentOption)
                        {
                            _canceledByUserOnGettingAllDrawingsInFolder = false;
                        }
                        else
                        {
                            // The list is cleared and the state set to true, which the callers
                            // read as cancelled by the user.
                            sourceDrawings.Clear(); // User Cancels  
                            _canceledByUserOnGettingAllDrawingsInFolder = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates the folder that will hold the file. A root path, whose folder name is null,
        /// makes CreateDirectory throw and gives false.
        /// </summary>
        public static bool CreateDirIfNotExists(string destFile)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(destFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destFile));
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the folder exists afterwards; any error while creating it gives false.
        /// </summary>
        public static bool CreateFolderIfNotExists(string folderName)
        {
            try
            {
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool FileNotWriteable(string filePath)
        {
            return !FileWriteable(filePath);
        }

        /// <summary>
        /// A file that does not exist counts as writable, without checking its folder. An existing
        /// file must open for exclusive read/write, so a read-only or locked file gives false.
        /// </summary>
        public static bool FileWriteable(string filePath)
        {
            bool isWriteable = false;

            try
            {
                System.IO.FileInfo fILeInfo = new System.IO.FileInfo(filePath);

                if (!fILeInfo.Exists)
                {
                    isWriteable = true;
                }
                else
                {
                    System.IO.FileStream l_FileStream = null;

                    try
                    {
                        // FileShare.None fails if any other process holds the file open, such as a
                        // drawing still open in another program.
                        l_FileStream = fILeInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                        isWriteable = true;
                    }
                    catch (Exception)
                    {
                        isWriteable = false;
                    }
                    finally
                    {
                        if (l_FileStream != null)
                            l_FileStream.Close();
                    }
                }
            }
            catch (Exception)
            {
                isWriteable = false;
            }

            return isWriteable;
        }

        /// <summary>
        /// Template folder below the host's local root, with no trailing separator.
        /// </summary>
        internal static string GetSeedFilePath()
        {
            return C3DLocalAppPath + @"Template\AutoCAD Template";
        }

        /// <summary>
        /// DgnSetups.ini in the folder named by DGNMAPPINGPATH, with a separator added only when
        /// missing.
        /// </summary>
        internal static string GetDgnMappingFilePath()
        {
            string DgnMappinPath = (string)AcAp.GetSystemVariable("DGNMAPPINGPATH");
            return DgnMappinPath + (DgnMappinPath.EndsWith("\\", StringComparison.Ordinal) ? "" : "\\") + @"DgnSetups.ini";
        }

        internal static void GetDgnMappingSetupsFromIniFile(out List<string> lstNames, bool forceReadIniFile)
        {
            Autodesk.Civil.AeccUiMgd.DgnSetupsIniFile mySettings = Autodesk.Civil.AeccUiMgd.DgnSetupsIniFile.GlobalDgnSetupsIniFile;
            // Reset makes the shared settings object read the ini file again; otherwise its
            // earlier values are returned.
            if (forceReadIniFile)
                mySettings.Reset(); // Read ini file once more.

            lstNames = mySettings.ExportMappingSetups;
        }

        // One Layout exporting
        internal static bool ExportingOneLayoutToDwg = false;
        internal static ExportOneLayoutInfo ExportOneLayoutInfo = null;
        internal static Dictionary<string, string> OriginalNameResolvedName_Map = new Dictionary<string, string>();
        static bool? _canExportLayoutEngineSupportMtext = null;
        /// <summary>
        /// Probes once whether the export layout engine's assembly defines
        /// CustomObjectConversionSettings and caches the answer for the session.
        /// </summary>
        public static bool CanExportLayoutEngineTreatTextAsMText()
        {
            if (_canExportLayoutEngineSupportMtext != null)
                return _canExportLayoutEngineSupportMtext.Value;
            // Set to false before the scan, so if GetTypes throws, later calls return the cached
            // false.
            _canExportLayoutEngineSupportMtext = false;
            Type myType = typeof(Autodesk.AutoCAD.ExportLayout.Engine);
            Assembly myAssembly = Assembly.GetAssembly(myType);
            Type[] types = myAssembly.GetTypes();
            foreach (var item in types)
            {
                // The type is matched by full name rather than referenced directly, so this code
                // still loads against engine assemblies that do not define it.
                if (item.FullName == "Autodesk.AutoCAD.ExportLayout.CustomObjectConversionSettings")
                {
                    _canExportLayoutEngineSupportMtext = true;
                    Utils.WriteLog("The export layout engine can support exporting the C3D labels to MText.", 3);
                    break;
                }
            }
            return _canExportLayoutEngineSupportMtext.Value;
        }
    }
}
