using System.Reflection;

namespace TalneZo
{
    /// <summary>
    /// Started by the export plug-in with FromDwgFile=… ToDgnFile=… and the other DefinedStrings
    /// arguments. The exit code is 1 when the conversion failed, else 0.
    /// </summary>
    internal static class Program
    {
        internal static readonly string _version = "TalneZo " + Assembly.GetExecutingAssembly().GetName().Version;

        // No workspace or workset is set unless named here; SetWorkSet skips empty names.
        internal static string _msAutodeskWorkspaceName = string.Empty;
        internal static string _msAutodeskWorksetName = string.Empty;

        internal static int Main(string[] args)
        {
            ExportSettings settings = DgnApi.exportSettings;
            settings.ParseArgs(args);

            bool failed;
            if (settings.ReplacePersonalUcfProcess)
            {
                Utils.WriteLog("The personal UCF replacement is not handled by this program.");
                failed = true;
            }
            else if (settings.RunMsSecondTimeProcess)
            {
                failed = DgnApi.RunMsSecondTime(settings.ToDgnFile);
            }
            else
            {
                failed = DgnApi.ExportToDgnByMicrostationAPI(settings.FromDwgFile, settings.ToDgnFile);
                failed |= !System.IO.File.Exists(settings.ToDgnFile);
            }
            return failed ? 1 : 0;
        }
    }
}
