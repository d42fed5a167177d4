/*
 * Handles an unhandled exception in the editor process in three steps. It writes a minidump of the
 * process into DumpDir, then starts the senddmp.exe reporter in CERRootDir with a command line of
 * product, locale, dump-file, settings and serial-number switches. It waits for the reporter to
 * exit and then kills the process. Both folders are read through the shared Instance, so they must
 * be set before DomainUnhandledException can run. GetCommandLineArgs stores the separator in a
 * field that every get* helper appends, so it must set that field before calling them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.CER
{
    class CCERWrapper
    {
        #region Private Fields
        private const string DMP_FILE_NAME = "CatalogEditor_dump.dmp";
        private const string PROD_SERVER_NAME = "https://errorreport.example";
        private const string SPACER = " ";
        private const string CARRIAGE_RETURN = "\r\n";
        private const string CEDDUMP = "senddmp.exe";
        private const string PRODUCT = "AutoCAD Civil 3D 2013";

        private static CCERWrapper _instance;
        /// <summary>
        /// Separator appended after each switch. It is set by GetCommandLineArgs before the helpers
        /// read it, so a helper called on its own uses whatever separator the last call left.
        /// </summary>
        private string m_csSeparationChar;
        #endregion

        [DllImport("DBGHELP.DLL", EntryPoint = "MiniDumpWriteDump")]
        private static extern int MiniDumpWriteDump(IntPtr hProcess, int ProcessId, IntPtr hFile, int DumpType,
            ref MINIDUMP_EXCEPTION_INFORMATION ExceptionParam, IntPtr UserStreamParam, IntPtr CallbackParam);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();

        #region Public Properties
        /// <summary>
        /// Created lazily on first access and then shared; the unhandled-exception handler reads
        /// CERRootDir and DumpDir through it.
        /// </summary>
        public static CCERWrapper Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new CCERWrapper();
                return _instance;
            }
        }

        public string CERRootDir { get; set; }

        public string DumpDir { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Signature matches UnhandledExceptionEventHandler. The dump file is written and closed
        /// before the reporter starts, and Kill runs only after WaitForExit returns.
        /// </summary>
        public static void DomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            dumpMiniDump(Marshal.GetExceptionPointers());
            unleashCERClient(Instance.CERRootDir, Instance.GetCommandLineArgs(false));
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Passing true joins the switches with CRLF, one per line; false joins them with a space
        /// for a real command line. Example with false and UI culture LCID 1033: "/APPXML ...
        /// /APPLOCALEID 1033 /DMP "&lt;DumpDir&gt;\CatalogEditor_dump.dmp" /UPITOKEN ..." with a
        /// trailing space.
        /// </summary>
        public string GetCommandLineArgs(bool m_bForDisplay)
        {
            if (m_bForDisplay)
            {
                m_csSeparationChar = CARRIAGE_RETURN;
            }
            else
            {
                m_csSeparationChar = SPACER;
            }

            string commandLine = getProdInfo() + getLocaleID() + getDMPFile() + getUPIToken() + getCADSettingsPath() + getSerialNumber();
            return commandLine;
        }
        #endregion

        #region Private Methods
        private static void dumpMiniDump(IntPtr ExceptionInfo)
        {
            MINIDUMP_EXCEPTION_INFORMATION exceptionInformation;
            // This passes the operating-system thread id.
            exceptionInformation.ThreadId = GetCurrentThreadId();
            // ClientPointers = 1 tells MiniDumpWriteDump that the exception pointer lies in this
            // process's own address space.
            exceptionInformation.ClientPointers = 1;
            exceptionInformation.Exception = ExceptionInfo;

            // File.Create overwrites any earlier dump of the same name, so only the latest crash
            // is kept.
            FileStream dumpFile = File.Create(Path.Combine(Instance.DumpDir, DMP_FILE_NAME));
            IntPtr fileHandle = dumpFile.SafeFileHandle.DangerousGetHandle();
            if (fileHandle != IntPtr.Zero)
            {
                Process currentProcess = Process.GetCurrentProcess();
                // Dump type 0 is MiniDumpNormal, the smallest standard dump kind.
                int result = MiniDumpWriteDump(currentProcess.Handle, currentProcess.Id, fileHandle, 0,
                    ref exceptionInformation, IntPtr.Zero, IntPtr.Zero);
                dumpFile.Close();
            }
        }

        private static void unleashCERClient(string cerFolder, string allParams)
        {
            Process cerProcess = Process.Start(Path.Combine(cerFolder, CEDDUMP), allParams);
            cerProcess.WaitForExit();
        }

        private string getCADSettingsPath()
        {
            string settingsPath = "/CADSETTINGSPATH SOFTWARE";
            settingsPath += m_csSeparationChar;
            return settingsPath;
        }

        private string getDMPFile()
        {
            string dmpFile = "/DMP ";
            dmpFile = dmpFile + "\"" + Path.Combine(DumpDir, DMP_FILE_NAME) + "\"" + m_csSeparationChar;
            return dmpFile;
        }

        private string getLocaleID()
        {
            // {0:D} writes the LCID as a plain decimal integer, e.g. 1033.
            return string.Format("/APPLOCALEID {0:D}", Thread.CurrentThread.CurrentUICulture.LCID) + m_csSeparationChar;
        }

        private string getProdInfo()
        {
            // The XML is wrapped in outer quotes and its attribute quotes are escaped as \", so
            // the whole element reaches the reporter as one argument, e.g. /APPXML
            // "<ProductInformation name=\"...\" registry_localeID=\"1033\" />".
            string prodInfo = string.Format("/APPXML \"<ProductInformation name=\\\"{0}\\\" registry_localeID=\\\"{1}\\\" />\"{2}",
                PRODUCT, Thread.CurrentThread.CurrentUICulture.LCID, m_csSeparationChar);
            return prodInfo;
        }

        private string getSerialNumber()
        {
            return "/SERIALNUM 000-00000000" + m_csSeparationChar;
        }

        private string getUPIToken()
        {
            return "/UPITOKEN \"" + Path.Combine(EditorHelper.InstalledLanguagePath, "upi\\upiconfig.xml") + "\"" + m_csSeparationChar;
        }
        #endregion
    }
}
