/*
 * Application entry point. It starts trace logging to a file in the temp folder, hooks unhandled
 * exceptions and applies the installed culture. It then extends PATH with FDO, language, Map and
 * ASC folders, sets the CER root and dump directories, and runs the WPF app with MainWindow as its
 * start page. All of this setup happens before Run, so anything loaded later from those folders
 * can be found. The ASC bootstrapper is destroyed only after Run returns.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using Autodesk.Aec.Content.CatalogEditor.CER;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor {
    public class App : System.Windows.Application {
		// Trace log name
        private const string TRACE_LOG_FILE = "CatalogEditorTrace.log";

        #region Main entry
        [STAThread]
        public static void Main() {
            CaMgdTraceLog.Instance.SetLogFile( System.IO.Path.Combine(System.IO.Path.GetTempPath(), TRACE_LOG_FILE) );
            CaMgdTraceLog.Instance.SetPriority( CaMgdSyslogLevel.LOG_ERR );
            CaMgdTraceLog.Instance.EnableTrace( true );
            // Critical is more severe than the error priority set just above, so this start
            // message passes the filter.
            CaMgdTraceLog.Instance.Crit("[Module: CatalogEditor]: Content Catalog Editor Application Starts...");

            // to catch unhandled exceptions
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CCERWrapper.DomainUnhandledException);

            string contentRootDir = EditorHelper.WorkingDirectory;
            // The culture is changed only when an installed culture is set; otherwise the thread
            // keeps its defaults. Both the formatting culture and the UI (resource lookup) culture
            // are set.
            if (!string.IsNullOrEmpty(EditorHelper.InstalledCulture))
            {
                CultureInfo culture = new CultureInfo(EditorHelper.InstalledCulture);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }

            // add the FDO bin and language paths to the PATH
            Environment.SetEnvironmentVariable("PATH", String.Format("{0};{1}\\Bin\\FDO;{2};", Environment.GetEnvironmentVariable("PATH"),
                contentRootDir,
                EditorHelper.InstalledLanguagePath));
            
            // find location of "map" directory and add its subdirectories to the PATH
            AddMapPathsToEnvironment();

            // find location of ASC and add it to the PATH
            AddASCPathToEnvironment();

            // set the CER root directory, from "CERRefDir" if it is set
            String CERRefDir = Environment.GetEnvironmentVariable("CERRefDir");
            // The CERRefDir environment variable overrides the content root as CER root whenever
            // it is non-empty.
            if (!string.IsNullOrEmpty(CERRefDir))
            {
                CCERWrapper.Instance.CERRootDir = CERRefDir;
            }
            else
            {
                CCERWrapper.Instance.CERRootDir = contentRootDir;
            }
            CCERWrapper.Instance.DumpDir = System.IO.Path.GetTempPath();

            // set up App and run it
            App app = new App();
            app.StartupUri = new Uri("MainWindow.xaml", UriKind.Relative);
            // Run blocks until the application shuts down, so the lines after it act as exit
            // cleanup.
            app.Run();            

            CaMgdASCBootstrapper.Destroy();
            CaMgdTraceLog.Instance.Crit("[Module: CatalogEditor]: Content Catalog Editor Application Ends.");
        }
        #endregion

        /// <summary>
        /// Appends Map, Map\Bin, Map\bin\fdo and Map\bin\gisplatform under the parent of the
        /// assembly's folder. For example, an assembly in C:\X\Editor adds C:\X\Map and so on.
        /// Nothing is added when no parent can be found.
        /// </summary>
        private static void AddMapPathsToEnvironment() {
            DirectoryInfo parent = GetParentDirectoryOfThisAssembly();
            if (parent != null) {
                Environment.SetEnvironmentVariable(
                    "PATH",
                    String.Format("{0};{1}\\Map;{1}\\Map\\Bin;{1}\\Map\\bin\\fdo;{1}\\Map\\bin\\gisplatform;",
                        Environment.GetEnvironmentVariable("PATH"),
                        parent.FullName
                    )
                );
            }
        }

        /// <summary>
        /// The ASC folder is put in front of the existing PATH entries rather than after them, so
        /// it is searched first; an empty or null install path leaves PATH unchanged.
        /// </summary>
        private static void AddASCPathToEnvironment() {
            String ascInstallPath = CaMgdASCBootstrapper.Instance.GetInstalledPath();
            if (!string.IsNullOrEmpty(ascInstallPath)) {
                Environment.SetEnvironmentVariable(
                    "PATH",
                    String.Format("{0};{1}",
                        ascInstallPath,
                        Environment.GetEnvironmentVariable("PATH")
                    )
                );
            }
        }

        private static DirectoryInfo GetParentDirectoryOfThisAssembly() {
            Assembly asm = typeof(App).Assembly;
            Uri assemblyURI = new Uri(asm.CodeBase);
            if (assemblyURI.IsFile) {
                DirectoryInfo thisAssemblyDirectory = new FileInfo(assemblyURI.LocalPath).Directory;
                DirectoryInfo parent = Directory.GetParent(thisAssemblyDirectory.FullName);
                return parent;
            }
            return null;
        }
    }
}
