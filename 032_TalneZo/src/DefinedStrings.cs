/*
 * Holds the program's shared string constants. Every entry ending in '=' is a command-line
 * argument prefix that ExportSettings.ParseArgs matches with StartsWith and strips off to get the
 * value. The others are MicroStation configuration variable names and an add-in file name.
 */
namespace TalneZo
{
    internal class DefinedStrings
    {
        internal const string FromDwgFile = "FromDwgFile=";
        internal const string ToDgnFile = "ToDgnFile=";
        internal const string SeedFile = "SeedFile=";
        internal const string DwsFile = "DwsFile=";
        internal const string UseRemappingFile = "UseRemappingFile=";
        internal const string RemappingFile = "RemappingFile=";
        internal const string SelectedDgnVersion = "SelectedDgnVersion=";
        internal const string OutputLog = "OutputLog=";
        internal const string TestOnly = "TestOnly=";
        internal const string ReplacePersonalUcfProcess = "ReplacePersonalUcfProcess=";
        internal const string RestoreUcfInfoFile = "RestoreUcfInfoFile=";
        internal const string HandleMSConfig = "HandleMSConfig=";
        /// <summary>
        /// MSWorkSetHelper reads and extends MS_ADDINPATH before it loads the add-in DLL named on
        /// the next line from the program's own folder.
        /// </summary>
        internal const string MS_ADDINPATH = "MS_ADDINPATH";
        internal const string BelretecSetMSWorksetDll = "BelretecSetMSWorkset.dll";
        internal const string USTN_WORKSETNAME = "_USTN_WORKSETNAME";
        internal const string USTN_WORKSPACENAME = "_USTN_WORKSPACENAME";
        internal const string USTN_CONFIGURATION = "_USTN_CONFIGURATION";
        internal const string USTN_LAST_ACTIVE_CONFIGURATION = "_USTN_LAST_ACTIVE_CONFIGURATION";
        internal const string RunMsSecondTimeProcess = "RunMsSecondTimeProcess=";
    }
}
