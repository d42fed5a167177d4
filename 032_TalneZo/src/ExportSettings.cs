/*
 * Turns the program's command-line arguments into typed settings. ParseArgs matches each argument
 * against the prefixes in DefinedStrings and stores the text after the prefix. A numeric flag is
 * true only when its value parses to 1, and a value that does not parse leaves the field at its
 * default. TestOnly mode then turns on console and file logging and fills in missing paths with
 * sample files from the program folder. In the export process, which is any run that is not the
 * UCF replacement process, the parsed arguments are written to the log.
 */
namespace TalneZo
{
    internal class ExportSettings
    {
        /// <summary>
        /// The numeric values match the SelectedDgnVersion argument: 0 for V7, 1 for V8.
        /// </summary>
        public enum DgnVersion
        {
            V7 = 0,
            V8 = 1
        }

        public string RemappingFile = string.Empty;
        public DgnVersion SelectedDgnVersion = DgnVersion.V8;

        /// <summary>
        /// Export is the default mode; only ReplacePersonalUcfProcess=1 switches it off.
        /// </summary>
        public bool ExportToDgnProcess { get { return !ReplacePersonalUcfProcess; } }

        public string FromDwgFile = null;
        public string ToDgnFile = null;
        public string DwsFile = null;
        public string SeedFile = null;
        public bool UseRemappingFile = false;
        public bool OutputLog = false;
        public bool TestOnly = false;
        public bool ReplacePersonalUcfProcess = false;
        public string RestoreUcfInfoFile = string.Empty;
        /// <summary>
        /// Unlike the other flags this defaults to true. It turns off only when HandleMSConfig=
        /// parses to a number other than 1.
        /// </summary>
        public bool HandleMSConfig = true;
        public bool RunMsSecondTimeProcess = false;


        /// <summary>
        /// Arguments without a known prefix are ignored, and a later repeat of a prefix overwrites
        /// the earlier value. Matching uses StartsWith on the whole argument, so the RemappingFile=
        /// prefix does not catch an argument that starts with UseRemappingFile=.
        /// </summary>
        internal void ParseArgs(string[] args)
        {
            foreach (string v in args)
            {
                if (v.StartsWith(DefinedStrings.SeedFile))
                {
                    SeedFile = v.Replace(DefinedStrings.SeedFile, "");
                }
                else if (v.StartsWith(DefinedStrings.SelectedDgnVersion))
                {
                    try
                    {
                        string sVersion = v.Replace(DefinedStrings.SelectedDgnVersion, "");
                        // Any integer is accepted and cast, so 5 becomes an unnamed DgnVersion
                        // value. Non-numeric text keeps the default V8.
                        SelectedDgnVersion = (DgnVersion)int.Parse(sVersion);
                    }
                    catch { }
                }
                else if (v.StartsWith(DefinedStrings.UseRemappingFile))
                {
                    try
                    {
                        string sUseRemapping = v.Replace(DefinedStrings.UseRemappingFile, "");
                        UseRemappingFile = (int.Parse(sUseRemapping) == 1);
                    }
                    catch { }
                }
                else if (v.StartsWith(DefinedStrings.OutputLog))
                {
                    try
                    {
                        string sOutputLog = v.Replace(DefinedStrings.OutputLog, "");
                        OutputLog = (int.Parse(sOutputLog) == 1);
                        // Passed to Utils right away so the logging switch follows the argument.
                        Utils.IsWriteLog = OutputLog;
                    }
                    catch { }
                }
                else if (v.StartsWith(DefinedStrings.FromDwgFile))
                {
                    FromDwgFile = v.Replace(DefinedStrings.FromDwgFile, "");
                }
                else if (v.StartsWith(DefinedStrings.ToDgnFile))
                {
                    ToDgnFile = v.Replace(DefinedStrings.ToDgnFile, "");
                }
                else if (v.StartsWith(DefinedStrings.DwsFile))
                {
                    DwsFile = v.Replace(DefinedStrings.DwsFile, "");
                }
                else if (v.StartsWith(DefinedStrings.RemappingFile))
                {
                    RemappingFile = v.Replace(DefinedStrings.RemappingFile, "");
                }
                else if (v.StartsWith(DefinedStrings.TestOnly))
                {
                    try
                    {
                        string sTestOnly = v.Replace(DefinedStrings.TestOnly, "");
                        TestOnly = (int.Parse(sTestOnly) == 1);
                    }
                    catch { }
                }
                else if (v.StartsWith(DefinedStrings.ReplacePersonalUcfProcess))
                {
                    try
                    {
                        string sc = v.Replace(DefinedStrings.ReplacePersonalUcfProcess, "");
                        ReplacePersonalUcfProcess = (int.Parse(sc) == 1);
                    }
                    catch { }
                }
                else if (v.StartsWith(DefinedStrings.HandleMSConfig))
                {
                    try
                    {
                        string sc = v.Replace(DefinedStrings.HandleMSConfig, "");
                        HandleMSConfig = (int.Parse(sc) == 1);
                    }
                    catch { }
                }
                else if (v.StartsWith(DefinedStrings.RestoreUcfInfoFile))
                {
                    RestoreUcfInfoFile = v.Replace(DefinedStrings.RestoreUcfInfoFile, "");
                }
                else if (v.StartsWith(DefinedStrings.RunMsSecondTimeProcess))
                {
                    try
                    {
                        string sStr = v.Replace(DefinedStrings.RunMsSecondTimeProcess, "");
                        RunMsSecondTimeProcess = (int.Parse(sStr) == 1);
                    }
                    catch { }
                }
            }

            // TestOnly also sends log output to the console.
            if (TestOnly)
            {
                Utils.IsConsoleLog = TestOnly;
            }

            // Test mode forces file logging and fills each missing path with a file next to the
            // executable. The input, seed and DWS files are used only if they exist. The output
            // path is always set, because the output file need not exist yet.
            if (TestOnly)
            {
                OutputLog = true;
                Utils.IsWriteLog = OutputLog;

                if (string.IsNullOrEmpty(FromDwgFile))
                {
                    string fromDwg = System.IO.Path.Combine(Utils.GetCurModulePath(), "acad2007.dwg");
                    if (System.IO.File.Exists(fromDwg))
                    {
                        FromDwgFile = fromDwg;
                    }
                }
                if (string.IsNullOrEmpty(ToDgnFile))
                {
                    string toDgn = System.IO.Path.Combine(Utils.GetCurModulePath(), "acad2007.dwg.dgn");
                    ToDgnFile = toDgn;
                }
                if (string.IsNullOrEmpty(SeedFile))
                {
                    string seedFile = System.IO.Path.Combine(Utils.GetCurModulePath(), "V8-Metric-Seed3D.dgn");
                    if (System.IO.File.Exists(seedFile))
                    {
                        SeedFile = seedFile;
                    }
                }
                if (string.IsNullOrEmpty(DwsFile))
                {
                    string dwsFile = System.IO.Path.Combine(Utils.GetCurModulePath(), "NCS Civil 3D Layer Standards.dws");
                    if (System.IO.File.Exists(dwsFile))
                    {
                        DwsFile = dwsFile;
                    }
                }
            }

            // Only the export process logs its arguments; the UCF replacement process skips this.
            if(ExportToDgnProcess)
            {
                PrintProcessInfo();
            }
        }

        private void PrintProcessInfo()
        {
            Utils.WriteLog(Program._version);
            Utils.WriteLog(GetToDgnArgumentsToLog());
        }

        /// <summary>
        /// Builds a multi-line log text of the arguments that matter for the mode. UCF replacement
        /// is checked first, then the second run, then the full export. Booleans are shown as 0 or
        /// 1, and OutputLog is always the last line. A plain export gives lines such as
        /// FromDwgFile="a.dwg".
        /// </summary>
        private string GetToDgnArgumentsToLog()
        {
            string argsToLog = "Process Arguments:\n";

            if (TestOnly)
            {
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.TestOnly, TestOnly ? 1 : 0);
            }

            if (this.ReplacePersonalUcfProcess)
            {
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.ReplacePersonalUcfProcess, this.ReplacePersonalUcfProcess ? 1 : 0);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.RestoreUcfInfoFile, this.RestoreUcfInfoFile);
            }
            else if (this.RunMsSecondTimeProcess)
            {
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.RunMsSecondTimeProcess, this.RunMsSecondTimeProcess ? 1 : 0);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.ToDgnFile, ToDgnFile);
            }
            else
            {
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.FromDwgFile, FromDwgFile);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.ToDgnFile, ToDgnFile);

                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.SeedFile, this.SeedFile);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.DwsFile, this.DwsFile);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.UseRemappingFile, this.UseRemappingFile ? 1 : 0);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.RemappingFile, this.RemappingFile);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.SelectedDgnVersion, this.SelectedDgnVersion);
                argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.HandleMSConfig, this.HandleMSConfig ? 1 : 0);
            }

            argsToLog += string.Format(" {0}\"{1}\"\n", DefinedStrings.OutputLog, this.OutputLog ? 1 : 0);

            return argsToLog;
        }
    }
}
