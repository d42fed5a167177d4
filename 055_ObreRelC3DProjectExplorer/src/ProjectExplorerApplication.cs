/*
 * Connects the tool to AutoCAD. The extension class holds product constants, the settings folder
 * for each version and the UI culture, and it can queue command text into the active drawing. The
 * Commands class registers the command names: three run licensing pre-flight checks before showing
 * the explorer or running object sets headless, and the close command skips the checks. Localizer
 * reads strings and images from the assembly's resources. It uses the culture picked from
 * AutoCAD's installed language, which is fixed when the type first loads and read on every lookup.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using ObreRel.C3D.ProjectExplorer;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using Registry = Microsoft.Win32.Registry;

namespace ObreRel.C3D.ProjectExplorer
{
    public class ProjectExplorerApplication : IExtensionApplication
    {
        #region Constants
        internal const string myProductName = "Autodesk® Project Explorer for Civil 3D®";
        internal const string myCompany = "Autodesk, Inc.";
        internal const string myRegDevSymbol = "ADSK";
        internal const string myExplorerFormName = "AeccC3dProjectExplorerForm";

        /// <summary>
        /// Namespace strings for the four style kinds. The last-used file names below give each
        /// style kind its own extension.
        /// </summary>
        internal const string myLayoutStyleNameSpace = "LayoutStyle.v6";
        internal const string myPreferencesStyleNameSpace = "PreferencesStyle.v6";
        internal const string myReportStyleNameSpace = "ReportStyle.v5";
        internal const string myTableStyleNameSpace = "TableStyle.v5";

        internal const string preferencesStyleName_forMainUI = "LastUsedPreferencesStyle_MainWindow.xmpp";
        internal const string layoutStyleName_forMainUI = "LastUsedLayoutStyle_MainWindow.xmpt";
        internal const string layoutStyleName_forQReports = "LastUsedLayoutStyle_QuickReports.xmpt";
        internal const string layoutStyleName_forQTables = "LastUsedLayoutStyle_QuickTables.xmpt";
        internal const string reportStyleName_forObjectSets = "LastUsedReportStyle_ObjectSets.xmpr";
        internal const string tableStyleName_forObjectSets = "LastUsedTableStyle_ObjectSets.xmpa";
        internal const string reportStyleName_forQReports = "LastUsedReportStyle_QuickReports.xmpr";
        internal const string tableStyleName_forQTables = "LastUsedTableStyle_QuickTables.xmpa";
        #endregion

        #region Common.Fields

        /// <summary>
        /// Static initializers run in text order, so this field must stay above the settings path
        /// that reads its major and minor parts.
        /// </summary>
        internal static FileVersionInfo myAssemblyFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Resolves to the roaming application data folder plus a sub-folder named major.minor from
        /// the assembly's file version. It ends in a backslash so that a file name can be appended
        /// directly.
        /// </summary>
        internal static readonly string FilePathForLastUsedSpecialStyles =
            string.Format("{0}\\Autodesk\\Project Explorer\\{1}.{2}\\Settings\\",
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            myAssemblyFileVersionInfo.FileMajorPart, myAssemblyFileVersionInfo.FileMinorPart);

        /// <summary>
        /// Computed once, when the type is first used. The registry lookup needs AutoCAD's host
        /// application services to be available at that moment.
        /// </summary>
        internal static readonly CultureInfo CurrentCulture = SetCultureInfoFromAutoCADLanguage();
        #endregion

        #region Private Methods
        /// <summary>
        /// Required by IExtensionApplication; nothing is done on load or unload.
        /// </summary>
        public void Initialize()
        {
        }
        public void Terminate()
        {
        }

        internal static void RunCommand(string commandString)
        {
            // If a command is running, two Ctrl+C characters are sent first, without echo, to
            // cancel it so the new command text is not fed into it.
            if (!string.IsNullOrEmpty(AcAp.DocumentManager.MdiActiveDocument.CommandInProgress))
            {
                AcAp.DocumentManager.MdiActiveDocument.SendStringToExecute("\x0003\x0003", false, true, false);
            }
            // The trailing newline submits the command. This call activates the document and
            // echoes the text.
            AcAp.DocumentManager.MdiActiveDocument.SendStringToExecute(string.Concat(commandString, "\n"), true, false, true);
        }

        public static void Macro_ProjectExplorer()
        {
            RunCommand("ProjectExplorer");
        }

        internal static CultureInfo SetCultureInfoFromAutoCADLanguage()
        {
            string machineRegistryProductRootKey =
                            AcDb.HostApplicationServices.Current.MachineRegistryProductRootKey;
            // Reads the language code under the machine's AutoCAD product key, and uses enu when
            // that value is absent.
            string acLanguage = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\" + machineRegistryProductRootKey,
                "langAbbrev", "enu");

            // Matching ignores case, so DEU gives de-DE. Any code not listed falls back to en-US.
            switch (acLanguage.ToLowerInvariant())
            {
                case "csy":
                    return new CultureInfo("cs-CZ");
                case "deu":
                    return new CultureInfo("de-DE");
                case "eng":
                    return new CultureInfo("en-GB");
                case "enu":
                    return new CultureInfo("en-US");
                case "esp":
                    return new CultureInfo("es-ES");
                case "fra":
                    return new CultureInfo("fr-FR");
                case "hun":
                    return new CultureInfo("hu-HU");
                case "ita":
                    return new CultureInfo("it-IT");
                case "jpn":
                    return new CultureInfo("ja-JP");
                case "kor":
                    return new CultureInfo("ko-KR");
                case "plk":
                    return new CultureInfo("pl-PL");
                case "ptb":
                    return new CultureInfo("pt-BR");
                case "rus":
                    return new CultureInfo("ru-RU");
                case "chs":
                    return new CultureInfo("zh-CN");
                case "cht":
                    return new CultureInfo("zh-TW");
                default:
                    return new CultureInfo("en-US");
            }
        }
        #endregion
    }

    public static class Commands
    {
        [CommandMethod("ProjectExplorer")]
        public static void ProjectExplorer()
        {
            // Opens the explorer only when the pre-flight checks pass. It differs from
            // AeccOpenInProjectExplorer only in the false it passes.
            if (Licensing.DoPreFlightChecks())
            {
                Licensing.ShowProjectExplorer(Localizer.GetString("AAA_ProductName"), false);
            }
        }

        // Name for this command: (you would use this command to start it from AutoLISP, 
        // (AeccXUiLand:RunNETCommand "AeccOpenInProjectExplorer")
        [CommandMethod("AeccOpenInProjectExplorer", CommandFlags.Session)]
        public static void AeccOpenInProjectExplorer()
        {
            // Registered with CommandFlags.Session, so it runs in the application context rather
            // than in one document's. Otherwise it matches ProjectExplorer, except that it passes
            // true.
            if (Licensing.DoPreFlightChecks())
            {
                Licensing.ShowProjectExplorer(Localizer.GetString("AAA_ProductName"), true);
            }
        }

        // Name for this command: (you would use this command to start it from AutoLISP, 
        // (AeccXUiLand:RunNETCommand "AeccCloseProjectExplorer")
        [CommandMethod("AeccCloseProjectExplorer")]
        public static void AeccCloseProjectExplorer()
        {
            // Closes without running the pre-flight checks, so it still runs when those checks
            // would fail.
            Licensing.CloseProjectExplorer();
        }

        // Name for this command: (you would use this command to start it from AutoLISP, 
        // (AeccXUiLand:RunNETCommand "AeccRunProjectExplorerActions")
        [CommandMethod("AeccRunProjectExplorerActions")]
        public static void AeccRunProjectExplorerActions()
        {
            // Returns silently when the checks fail, before any object set is run.
            if (!Licensing.DoPreFlightChecks())
            {
                return;
            }

            CvxHeadlessTools.RunObjectSets();
        }
    }

    internal sealed class Localizer
    {
        #region Constructors
        private Localizer() { }
        #endregion

        #region Methods
        internal static string GetString(string name)
        {
            // Looks up the name in the culture picked from AutoCAD's language. ResourceManager
            // falls back to parent and neutral resources when that culture lacks the name.
            return manager.GetString(name, ProjectExplorerApplication.CurrentCulture);
        }

        internal static string GetInvariantString(string name)
        {
            return manager.GetString(name, CultureInfo.InvariantCulture);
        }

        internal static System.Drawing.Image GetObject(string name)
        {
            // The resource must be an Image, because any other type makes this cast throw.
            return (System.Drawing.Image)manager.GetObject(name);
        }
        #endregion

        internal static System.Resources.ResourceManager Manager
        {
            get
            {
                return manager;
            }
        }
        /// <summary>
        /// A single shared manager for the assembly's embedded Global resources. Every lookup here
        /// uses it, and the Manager property exposes the same instance.
        /// </summary>
        private static System.Resources.ResourceManager manager =
            new System.Resources.ResourceManager("ObreRel.C3D.ProjectExplorer.Resources.Global", Assembly.GetExecutingAssembly());
    }
}
