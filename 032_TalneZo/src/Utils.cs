using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace TalneZo
{
    /// <summary>
    /// Logging, module path and process helpers. The log goes to the same daily file as the
    /// export plug-in's, so one file shows both sides of a conversion.
    /// </summary>
    internal static class Utils
    {
        private static readonly string _LogFile = Path.GetTempPath() + "ExportC3DDrawing";
        private static readonly List<string> _dgnExeList = new List<string> { "ustation", "microstation", "openroadsdesigner" };

        internal static bool IsWriteLog { get; set; }

        internal static bool IsConsoleLog { get; set; }

        internal static void WriteLog(string str)
        {
            if (IsConsoleLog)
                Console.WriteLine(str);
            if (!IsWriteLog) return;
            // Logging must never break an export, so any I/O failure is swallowed.
            try
            {
                string file = _LogFile + string.Format(".{0}-{1}-{2}.txt", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                using (var sw = new StreamWriter(new FileStream(file, FileMode.Append, FileAccess.Write)))
                {
                    sw.WriteLine(DateTime.Now.ToString() + " " + str);
                }
            }
            catch
            { }
        }

        internal static void WriteExceptionLog(string exceptionPoint, Exception ex)
        {
            WriteLog(string.Format("Exception at {0}: {1}", exceptionPoint, ex.Message));
        }

        /// <summary>Directory of this program, ending with a separator.</summary>
        internal static string GetCurModulePath()
        {
            string curModulePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return curModulePath + (curModulePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) ? string.Empty : Path.DirectorySeparatorChar.ToString());
        }

        /// <summary>Quits the instance the wrapper holds; with kill, any process left running is ended too.</summary>
        internal static void QuitMicroStation(DgnApi msApi, bool kill = false)
        {
            try
            {
                if (msApi?.pApp != null)
                {
                    WriteLog("Quit MicroStation.");
                    msApi.pApp.Quit();
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog("QuitMicroStation", ex);
            }
            if (kill)
                KillMicrostation();
        }

        internal static void KillMicrostation()
        {
            try
            {
                var procs = new List<Process>();
                foreach (string s in _dgnExeList)
                    procs.AddRange(Process.GetProcessesByName(s));
                foreach (Process p in procs)
                    p.Kill();
            }
            catch
            {
            }
        }
    }
}
