using System;
using System.Text;
using DynamoPlayer;
using System.IO;
using System.Reflection;
using System.IO.Compression;
using static DynamoPlayer.PlayerServer;
using System.Windows;

namespace Autodesk.AutoCAD.DynamoApp
{
    // Starts the player process.
    internal class DynamoPlayerAppProcess : PlayerAppProcess
    {
        readonly string appName;
        readonly string extensions;
        public DynamoPlayerAppProcess() : base()
        {
            var assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The same executable serves both the player and the design-exploration mode; the mode
            // is chosen only through the --appMode argument.
            appName = Path.Combine(assemblyFolder, "Player", "GenerativeDesign.exe");            
            extensions = ".dyn";
        }

        /// <summary>
        ///     Starts the player process in player or generative design mode.
        /// </summary>
        public void StartPlayer(string hostname, string docname, string lang, string samplesDir, string helplink, string releaseVer, bool asPlayer)
        {
            this.StartApp();

            var localappDataFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            // Both the folder names and the mode name depend on asPlayer, so each mode keeps its
            // own user data under the release version.
            string appFolderName = asPlayer ? "dynamoplayer-7" : "generativedesign-7";
            var userDataFolder = Path.Combine(localappDataFolder, appFolderName, releaseVer, "User data");
            string applicationMode = asPlayer ? "DynamoPlayer" : "GenerativeDesign";
            var args = "--port=" + Port + " ";
            string lastAppData = asPlayer ? "dplayercivil" : "gdcivil";
            args += "--docname=\"" + docname + "\" ";
            args += "--lang=" + lang + " ";
            args += "--samples=\"" + samplesDir + "\" ";
            args += "--ext=" + extensions + " ";
            args += "--appMode=\"" + applicationMode + "\" ";
            args += "--versionNumber=" + releaseVer + " ";
            args += "--helpLink=" + helplink;

            // check if samples are installed in a zip file
            var samplesZip = Path.Combine(samplesDir, "Samples.zip");
            // The bundled samples zip is extracted once and then deleted. If extraction fails, the
            // error is logged and the zip is left in place, so extraction is tried again on the
            // next launch.
            if (File.Exists(samplesZip))
            {
                try {
                    // Unzip samples
                    ZipFile.ExtractToDirectory(samplesZip, samplesDir, Encoding.UTF8);
                    File.Delete(samplesZip);
                }
                catch(Exception)
                {
                    DynamoPlayerLogger.Default?.LogError("sample extraction failed");
                }
             
            }
            //We want to separate the user data for different application modes (GD, GD+, Player), therefore, we set a different user data folder for each one
            var userDataFolderPath = Path.Combine(userDataFolder, lastAppData);
            // The leading space is needed because the help-link argument above is appended without
            // a trailing separator.
            args += $" --user-data-dir=\"{userDataFolderPath}\"";
            PlayerAppProcess.StartNewProcess(appName, args);
        }
    }
}
