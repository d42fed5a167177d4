/*
 * Drives MicroStation through its COM interop to turn a DWG into a DGN, and also handles two
 * helper jobs. Each DgnApi instance owns one MicroStation Application, created in its constructor.
 * The static entry points get an instance through CreateMsApp, open a file, set workspace
 * configuration variables and C-expression values, and save. They then close the file and quit
 * MicroStation through Utils. ExportToDgnByMicrostationAPI takes its inputs from the static
 * exportSettings, RunMsSecondTime reopens and saves an existing DGN, and
 * GetMicroStationUCFAndConfigFiles starts MicroStation only when the configured UCF paths are
 * missing. The registry helpers find the MicroStation executable and, from it, the interop
 * assembly path.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Bentley.Interop.MicroStationDGN;
using Microsoft.Win32;

namespace TalneZo
{
    public class DgnApi
    {
        /// <summary>
        /// The running MicroStation instance. It is null when ApplicationClass could not be
        /// created, which is why callers test pApp before using it.
        /// </summary>
        private Application m_msApp;
        private bool m_visible = true;

        public Application pApp
        {
            get
            {
                return m_msApp;
            }
        }

        /// <summary>
        /// Starts a new MicroStation at construction time. Every caller in this file passes true,
        /// so the window starts visible.
        /// </summary>
        public DgnApi(bool visible = true)
        {
            m_visible = visible;
            m_msApp = setMsApplication(m_visible);
        }

        /// <summary>
        /// Returns the existing instance when one is already set. When called from the constructor
        /// m_msApp is still null, so a new ApplicationClass is always created there. A COM failure
        /// is logged and gives null instead of an exception.
        /// </summary>
        private Application setMsApplication(bool visible)
        {
            if (m_msApp != null)
            {
                return m_msApp;
            }

            try
            {
                Application app = new ApplicationClass();
                app.Visible = visible;
                return app;
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("setMsApplication", ex);
                return null;
            }
        }

        /// <summary>
        /// Looks up the MicroStation process by its ProcessID and minimizes its main window. Does
        /// nothing when there is no instance or the process has no main window handle yet.
        /// </summary>
        public void MinimizeMsMainWindow()
        {
            if (m_msApp == null)
                return;
            var process = System.Diagnostics.Process.GetProcessById(m_msApp.ProcessID);
            if (process == null)
                return;
            if (process.MainWindowHandle == IntPtr.Zero)
                return;
            ShowWindow(process.MainWindowHandle, SW_SHOWMINIMIZED);
        }
        /// <summary>
        /// Win32 show command: activate the window and display it minimized.
        /// </summary>
        private const int SW_SHOWMINIMIZED = 2;

        [DllImport("user32.dll", SetLastError = true)]
        static extern int ShowWindow(IntPtr hWnd, uint nCmdShow);

        /// <summary>
        /// Opens a design file, upgrading a V7 file to V8 through msdV7ActionUpgradeToV8, then logs
        /// the two configuration variables for diagnosis. An exception from OpenDesignFile reaches
        /// the caller.
        /// </summary>
        public void openDwgFile(string sDwgFile, bool readOnly = true)
        {
            m_msApp.OpenDesignFile(sDwgFile, readOnly, MsdV7Action.msdV7ActionUpgradeToV8);
            printMSVariable(DefinedStrings.USTN_CONFIGURATION);
            printMSVariable(DefinedStrings.USTN_LAST_ACTIVE_CONFIGURATION);
        }

        public string configurationVariableValue(string variableName, bool expand = false)
        {
            return pApp.ActiveWorkspace.ConfigurationVariableValue(variableName, expand);
        }

        /// <summary>
        /// Defines or replaces a variable in the active workspace. Every caller in this file passes
        /// false for the last argument.
        /// </summary>
        public void addConfigurationVariable(string variableName, string variableValue, bool addToUserConfigurationFile)
        {
            m_msApp.ActiveWorkspace.AddConfigurationVariable(variableName, variableValue, addToUserConfigurationFile);
        }

        /// <summary>
        /// Sets a variable inside a loaded MDL application. The export passes "REMAP", so the value
        /// goes into that application's remap options.
        /// </summary>
        public void setCExpressionValue(string expression, object newValue, string mdlApplicationName = null)
        {
            this.pApp.SetCExpressionValue(expression, newValue, mdlApplicationName);
        }

        /// <summary>
        /// Polls up to 30 times, one second apart, until reading remapLevels from the REMAP
        /// application stops throwing. If the fourth try succeeds, n is 3 and 3 &lt; 30 gives true.
        /// After 30 failures (about 30 seconds) n is 30 and the result is false.
        /// </summary>
        public bool waitForRemapToBeLoaded()
        {
            int nWaitMax = 30;
            int n = 0;
            while (n < nWaitMax)
            {
                try
                {
                    // The value read is discarded; all that matters is whether the call throws.
                    pApp.GetCExpressionValue("g_remapOptions.destV8.remapLevels", "REMAP");
                }
                catch (Exception)
                {
                    Thread.Sleep(1000);
                    n++;
                    continue;
                }
                break;
            }
            return n < nWaitMax;
        }

        /// <summary>
        /// Writes the active design file to a new path. The export passes overwrite true, so an
        /// existing target is replaced.
        /// </summary>
        public void saveAs(string newFileName,
                           bool overwrite = false,
                           MsdDesignFileFormat newFormat = MsdDesignFileFormat.msdDesignFileFormatCurrent)
        {
            this.pApp.ActiveDesignFile.SaveAs(newFileName, overwrite, newFormat);
        }

        /// <summary>
        /// Closes the active design file and logs any error instead of throwing, so the caller's
        /// cleanup still runs.
        /// </summary>
        public void close()
        {
            try
            {
                if (this.pApp.ActiveDesignFile != null)
                {
                    this.pApp.ActiveDesignFile.Close();
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("ActiveDesignFile.Close", ex);
            }
        }

        /// <summary>
        /// Saves the active design file in place; failures are logged, not thrown.
        /// </summary>
        public void save()
        {
            try
            {
                if (this.pApp.ActiveDesignFile != null)
                {
                    this.pApp.ActiveDesignFile.Save();
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("ActiveDesignFile.Save", ex);
            }
        }

        internal static string SlashChar = System.IO.Path.DirectorySeparatorChar.ToString();
        internal static string MicrostationdgnDLLName = "bentley.interop.microstationdgn.dll";

        /// <summary>
        /// Builds the interop assembly path from the folder of the installed executable. For
        /// example, C:\Prog\MicroStation\MicroStation.exe gives
        /// C:\Prog\MicroStation\assemblies\bentley.interop.microstationdgn.dll. When no
        /// installation is found, only the bare file name is returned.
        /// </summary>
        internal static string GetMicrostationDllFile()
        {
            string ustationExe;
            if (!GetIsMicrostationInstalled(out ustationExe))
            {
                Utils.WriteLog("Cannot find the MicroStation application.");
                return MicrostationdgnDLLName;
            }

            string dgnDir = System.IO.Path.GetDirectoryName(ustationExe);

            return dgnDir + SlashChar +
                "assemblies" + SlashChar +
                MicrostationdgnDLLName;
        }

        /// <summary>
        /// Tries three registry locations in order and stops at the first hit. First the Bentley
        /// key with MicroStation.exe, then the Wow6432Node Bentley key with ustation.exe, then the
        /// Windows Uninstall list using DisplayName and InstallLocation. sUstationExe stays empty
        /// when all three fail.
        /// </summary>
        internal static bool GetIsMicrostationInstalled(out string sUstationExe)
        {
            sUstationExe = string.Empty;
            string microProductKeyName = "ProductName";
            string installKeyName = "ProgramPath";
            string regKeyName = "SOFTWARE\\Bentley\\MicroStation";
            string exeName = "MicroStation.exe";

            bool r = FindMicrostationLocation(ref sUstationExe,
                           microProductKeyName, "MicroStation",
                           installKeyName,
                           exeName,
                           regKeyName);

            if (!r)
            {
                microProductKeyName = "ProductName";
                installKeyName = "ProgramPath";
                regKeyName = "SOFTWARE\\Wow6432Node\\Bentley\\MicroStation";
                exeName = "ustation.exe";
                r = FindMicrostationLocation(ref sUstationExe,
                           microProductKeyName, "MicroStation",
                           installKeyName,
                           exeName,
                           regKeyName);
            }

            if (!r)
            {
                microProductKeyName = "DisplayName";
                installKeyName = "InstallLocation";
                exeName = "ustation.exe";
                regKeyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
                r = FindMicrostationLocation(ref sUstationExe,
                           microProductKeyName, "MicroStation",
                           installKeyName,
                           exeName,
                           regKeyName);
            }


            return r;
        }

        /// <summary>
        /// Scans each subkey of the given HKLM key. The first subkey whose product value contains
        /// microProductKeyValue and whose install folder holds exeName wins. A subkey whose name
        /// matches but has no executable on disk is skipped, so later subkeys are still checked.
        /// </summary>
        internal static bool FindMicrostationLocation(ref string sUstationExe,
                        string microProductKeyName,
                        string microProductKeyValue,
                        string installKeyName,
                        string exeName,
                        string regKeyName)
        {
            RegistryKey rkey = Registry.LocalMachine.OpenSubKey(regKeyName);
            if (rkey != null)
            {
                string[] keyNames = rkey.GetSubKeyNames();
                foreach (string keyName in keyNames)
                {
                    RegistryKey key = rkey.OpenSubKey(keyName);

                    object oProductName = key.GetValue(microProductKeyName);
                    if (oProductName != null
                        && oProductName.ToString().Contains(microProductKeyValue))
                    {
                        string progPath = string.Empty;
                        object oProgPath = key.GetValue(installKeyName);
                        // With no install value, progPath stays empty and Path.Combine yields just
                        // exeName. File.Exists then resolves that against the current directory.
                        if (oProgPath != null)
                        {
                            progPath = oProgPath.ToString();
                        }
                        string ustationExe = System.IO.Path.Combine(progPath, exeName);
                        if (System.IO.File.Exists(ustationExe))
                        {
                            sUstationExe = ustationExe;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts a visible MicroStation and minimizes it. If the file exists, opens it read-only
        /// so later steps have an active design file. If opening throws, a fresh instance with no
        /// file is started and returned instead. Returns null only when MicroStation itself cannot
        /// start.
        /// </summary>
        private static DgnApi CreateMsApp(string file)
        {
            DgnApi msApi = new DgnApi(true);
            if (msApi.pApp == null)
                return null;
            msApi.MinimizeMsMainWindow();
            Utils.WriteLog("Create DgnApi");
            try
            {
                if (System.IO.File.Exists(file))
                {
                    msApi.openDwgFile(file, true);
                    msApi.MinimizeMsMainWindow();
                    msApi.configurationVariableValue("_USTN_USERCFG", true);
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("ExportCommand CreateMsApp", ex);
                Utils.WriteLog("Run MicroStation visible again.");
                msApi = new DgnApi(true);
                if (msApi.pApp == null)
                    return null;
                msApi.MinimizeMsMainWindow();
            }
            return msApi;
        }
        /// <summary>
        /// Fills in the replaced and Autodesk UCF paths, plus the V8i cfg path. When both UCF paths
        /// from settings exist on disk, it returns at once with isV8i false. Otherwise it launches
        /// MicroStation with no file, reads the values from the workspace, and always quits and
        /// kills MicroStation afterwards. An undefined variable leaves its argument unchanged:
        /// replacedUcfFile keeps the value from settings and cfgFileForV8i keeps the caller's
        /// value. True is still returned in that case; false means MicroStation could not start.
        /// </summary>
        public static bool GetMicroStationUCFAndConfigFiles(ref string replacedUcfFile,
                                                            ref string autodeskUcfFile,
                                                            ref string cfgFileForV8i,
                                                            ref bool isV8i)
        {
            autodeskUcfFile = Environment.ExpandEnvironmentVariables(Settings.Default.AutodeskUcfFile).Trim();
            replacedUcfFile = Environment.ExpandEnvironmentVariables(Settings.Default.ReplacedUcfFile).Trim();
            if (System.IO.File.Exists(autodeskUcfFile) && System.IO.File.Exists(replacedUcfFile))
            {
                Utils.WriteLog(string.Format("Get the replacedUcfFile=" + replacedUcfFile +
                    " and autodeskUcfFile=" + autodeskUcfFile + " from TalneZo.exe.config"));
                isV8i = false;
                return true;
            }

            Utils.WriteLog(string.Format("Warning! Files not exist for replacedUcfFile=" + replacedUcfFile +
                    " or autodeskUcfFile=" + autodeskUcfFile + " from TalneZo.exe.config"));

            Utils.WriteLog("MicroStation will be launched and the system variables _USTN_USERCFG and _USTN_DEFAULTUSER_CFG_FILE will be got.");
            DgnApi msApi = CreateMsApp(string.Empty);
            if (msApi == null)
                return false;
            try
            {
                // V8i is recognized by a running process named ustation, the same executable name
                // the 32-bit registry probe looks for.
                var pros = System.Diagnostics.Process.GetProcessesByName("ustation");
                isV8i = pros.Length > 0;

                Workspace wps = msApi.pApp.ActiveWorkspace;
                if (wps.IsConfigurationVariableDefined("_USTN_USERCFG"))
                {
                    replacedUcfFile = msApi.pApp.ActiveWorkspace.ConfigurationVariableValue("_USTN_USERCFG", true);
                }
                if (wps.IsConfigurationVariableDefined("_USTN_DEFAULTUSER_CFG_FILE") &&
                    wps.IsConfigurationVariableDefined("_USTN_HOMEPREFS"))
                {
                    string homePrefs = msApi.pApp.ActiveWorkspace.ConfigurationVariableValue("_USTN_HOMEPREFS", true);
                    string defaultUserCfgFile = msApi.pApp.ActiveWorkspace.ConfigurationVariableValue("_USTN_DEFAULTUSER_CFG_FILE", true);
                    // Plain string concatenation, so homePrefs must already end with a separator:
                    // C:\Prefs\ plus personal gives C:\Prefs\personal.cfg.
                    cfgFileForV8i = homePrefs + defaultUserCfgFile + ".cfg";
                }
                return true;
            }
            finally
            {
                Utils.QuitMicroStation(msApi);
                Utils.KillMicrostation();
            }
        }

        /// <summary>
        /// Logs a configuration variable's expanded value, or says it is not defined. Only
        /// openDwgFile calls this, for diagnostics.
        /// </summary>
        private void printMSVariable(string vName)
        {
            Workspace wps = this.pApp.ActiveWorkspace;
            if (wps.IsConfigurationVariableDefined(vName))
            {
                string val = wps.ConfigurationVariableValue(vName, true);
                Utils.WriteLog(vName + "=" + val);
            }
            else
            {
                Utils.WriteLog(vName + " NOT defined.");
            }
        }

        /// <summary>
        /// Opens the file a second time so that startup macros can run, optionally waits
        /// MSSecondRunWaitSeconds, then saves. The save and close still run when the open or the
        /// wait throws. Returns true when MicroStation cannot be started or an exception escapes to
        /// the outer catch, so true means failure.
        /// </summary>
        public static bool RunMsSecondTime(string dgnFile)
        {
            Utils.WriteLog("Start Process - Reopen DGN File: " + dgnFile);
            bool ret = false;
            try
            {
                // A missing file returns false before MicroStation is started, so it is not
                // reported as a failure.
                if (System.IO.File.Exists(dgnFile) == false)
                {
                    Utils.WriteLog("End Process - DGN File not exists: " + dgnFile);
                    return ret;
                }

                // CreateMsApp already opens the file read-only. The open below replaces it with a
                // writable copy so that save can write back to it.
                DgnApi msApi = CreateMsApp(dgnFile);
                if (msApi == null)
                    return true;

                try
                {
                    try
                    {
                        Utils.WriteLog("Reopen DGN File: " + dgnFile);
                        msApi.openDwgFile(dgnFile, false);
                        msApi.MinimizeMsMainWindow();

                        try
                        {
                            // Errors here are only logged, so the wait and the save still happen.
                            MSWorkSetHelper.WaitForMvbaRun(msApi.pApp);
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteExceptionLog("MSWorkSetHelper.WaitForMvbaRun", ex);
                        }

                        // A value of zero or less skips the sleep; a value of 5 sleeps 5000 ms.
                        int second = Settings.Default.MSSecondRunWaitSeconds;
                        if (second > 0)
                        {
                            Utils.WriteLog(string.Format("MS second run: start sleep {0} seconds.", second));
                            System.Threading.Thread.Sleep(second * 1000);
                            Utils.WriteLog(string.Format("MS second run: sleep end."));
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog("MS OpenDesignFile", ex);
                    }

                    Utils.WriteLog("Save DGN File: " + dgnFile);
                    msApi.save();
                    Utils.WriteLog("Close DGN File: " + dgnFile);
                    msApi.close();
                }
                finally
                {
                    // Ends MicroStation on every path through the block: first through the API,
                    // then by killing the process.
                    Utils.QuitMicroStation(msApi);
                    Utils.KillMicrostation();
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("RunMsSecondTime", ex);
                ret = true;
                Utils.KillMicrostation();
            }
            return ret;
        }

        /// <summary>
        /// Shared static state. The export reads the seed, DWS, remap and version choices from
        /// here, so it must be filled in before ExportToDgnByMicrostationAPI runs.
        /// </summary>
        static internal ExportSettings exportSettings = new ExportSettings();

        /// <summary>
        /// Each step logs its own exception and the export goes on, so a failed seed, settings or
        /// remap step still produces an output file. The return value is true on failure, meaning
        /// MicroStation could not be started, a SaveAs failure or an unexpected error; the final log
        /// line decides success by whether the target file exists.
        /// </summary>
        public static bool ExportToDgnByMicrostationAPI(string fromDwgFile, string toDgnFile)
        {
            Utils.WriteLog("Export To DGN starts.");
            bool ret = false;
            bool bSaveAsFail = false;
            try
            {
                DgnApi msApi = CreateMsApp(fromDwgFile);
                if (msApi == null)
                    return true;
                try
                {
                    if (msApi.pApp == null)
                        return ret;

                    // Set before the DWG is opened, so MS_TRANSEED is already in the workspace
                    // when the open runs.
                    try
                    {
                        Utils.WriteLog("MS AddConfigurationVariable MS_TRANSEED=" + exportSettings.SeedFile);
                        msApi.addConfigurationVariable("MS_TRANSEED", exportSettings.SeedFile, false);
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog("MS AddConfigurationVariable MS_TRANSEED", ex);
                    }

                    // A failed open is only logged. The later steps and SaveAs still run against
                    // whatever design file is active.
                    try
                    {
                        Utils.WriteLog("Open DWG File: " + fromDwgFile);
                        msApi.openDwgFile(fromDwgFile, true);
                        msApi.MinimizeMsMainWindow();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog("MS OpenDesignFile", ex);
                    }

                    try
                    {
                        // The settings variable is set only for a non-empty path to an existing
                        // file; otherwise it is skipped.
                        if (!string.IsNullOrEmpty(exportSettings.DwsFile) &&
                            System.IO.File.Exists(exportSettings.DwsFile))
                        {
                            Utils.WriteLog("MS AddConfigurationVariable MS_DWGSETTINGSFILE=" + exportSettings.DwsFile);
                            msApi.addConfigurationVariable("MS_DWGSETTINGSFILE", exportSettings.DwsFile, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog("MS AddConfigurationVariable MS_DWGSETTINGSFILE", ex);
                    }

                    var hasRemapingFile = exportSettings.UseRemappingFile;
                    Utils.WriteLog("MS UseRemappingFile=" + hasRemapingFile);
                    if (hasRemapingFile)
                    {
                        // The wait and all the remap settings share one try. The block carries on
                        // after the wait whether it succeeded or timed out, and an exception while
                        // setting one flag skips the flags after it.
                        try
                        {
                            msApi.waitForRemapToBeLoaded();
                            try
                            {
                                Utils.WriteLog("MS AddConfigurationVariable MS_REMAP_CSVFILE=" + exportSettings.RemappingFile);
                                msApi.addConfigurationVariable("MS_REMAP_CSVFILE", exportSettings.RemappingFile, false);
                            }
                            catch (Exception ex)
                            {
                                Utils.WriteExceptionLog("MS AddConfigurationVariable MS_REMAP_CSVFILE", ex);
                            }

                            Utils.WriteLog("MS Remap g_remapOptions.destV8.remapLevels");
                            // Each of the five flags is set to 1 in the REMAP application to turn
                            // on remapping of levels, line styles, colors, weights and fonts.
                            msApi.setCExpressionValue("g_remapOptions.destV8.remapLevels", 1, "REMAP");
                            Utils.WriteLog("MS Remap g_remapOptions.destV8.remapLineStyles");
                            msApi.setCExpressionValue("g_remapOptions.destV8.remapLineStyles", 1, "REMAP");
                            Utils.WriteLog("MS Remap g_remapOptions.destV8.remapColors");
                            msApi.setCExpressionValue("g_remapOptions.destV8.remapColors", 1, "REMAP");
                            Utils.WriteLog("MS Remap g_remapOptions.destV8.remapWeights");
                            msApi.setCExpressionValue("g_remapOptions.destV8.remapWeights", 1, "REMAP");
                            Utils.WriteLog("MS Remap g_remapOptions.destV8.remapFonts");
                            msApi.setCExpressionValue("g_remapOptions.destV8.remapFonts", 1, "REMAP");
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteExceptionLog("MS Use remapping file: ", ex);
                        }
                    }

                    try
                    {
                        // The workspace and workset names come from Program. SetWorkSet returns
                        // without doing anything when either name is empty.
                        MSWorkSetHelper.SetWorkSet(msApi.pApp, Program._msAutodeskWorkspaceName, Program._msAutodeskWorksetName);
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog("MS set workspace", ex);
                    }
                    try
                    {
                        Utils.WriteLog("MS save design file Start.");
                        // SelectedDgnVersion 0 (V7) saves as V7. Any other value, including an
                        // out-of-range number from the arguments, saves as V8.
                        msApi.saveAs(toDgnFile, true, exportSettings.SelectedDgnVersion == 0 ?
                            MsdDesignFileFormat.msdDesignFileFormatV7 :
                            MsdDesignFileFormat.msdDesignFileFormatV8);
                        Utils.WriteLog("MS save design file End.");
                    }
                    catch (Exception ex)
                    {
                        // Both flags are set: ret reports failure to the caller, and bSaveAsFail
                        // forces the error line in the finally block even if a target file from an
                        // earlier run exists.
                        ret = true;
                        bSaveAsFail = true;
                        Utils.WriteExceptionLog("MS msApi.pApp.saveAs", ex);
                    }

                    Utils.WriteLog("MicroStation is closing.");
                    try
                    {
                        msApi.close();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog("msApi.close", ex);
                    }
                    Utils.WriteLog("MicroStation is closed.");
                    // The outer catch makes the same quit call, so MicroStation is ended on both
                    // the normal and the error path.
                    Utils.QuitMicroStation(msApi, true);
                }
                catch (Exception ex)
                {
                    ret = true;
                    Utils.WriteExceptionLog("ExportToDgnByMicrostationAPI", ex);
                    Utils.QuitMicroStation(msApi, true);
                }
            }
            finally
            {
                // Also runs on the early returns above. Unless SaveAs failed, success is judged
                // only by whether toDgnFile exists.
                if (!bSaveAsFail &&
                    System.IO.File.Exists(toDgnFile))
                {
                    Utils.WriteLog(string.Format("Export to DGN DONE! DGN file={0}", toDgnFile));
                }
                else
                {
                    Utils.WriteLog(string.Format("ERROR - Fail to export DNG! DGN file={0}", toDgnFile));
                }
            }

            return ret;
        }
    }
}
