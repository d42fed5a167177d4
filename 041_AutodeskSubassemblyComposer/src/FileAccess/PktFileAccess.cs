using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// A package (.pkt) is a zip of one subassembly's files side by side: the workflow (.xaml), the
    /// catalog entry (.atc), the configuration (.cfg), preview data (.pvd), enums (.emd), codes
    /// (.cdmd), and the image and help files. The inner files are named after the package guid.
    /// Opening unzips into a folder of its own under WorkingFolder and brings the package up to
    /// the latest version.
    /// </summary>
    public static class PktFileAccess
    {
        private static readonly string[] ImageExtensions = { ".png", ".bmp", ".jpg", ".jpeg", ".gif", ".ico", ".tif", ".tiff" };
        private static readonly string[] HelpExtensions = { ".chm", ".htm", ".html", ".pdf", ".doc", ".docx", ".txt", ".rtf", ".mht" };

        /// <summary>
        /// Root of every folder packages are unpacked or assembled in; the editor deletes it on
        /// exit.
        /// </summary>
        public static string WorkingFolder
        {
            get { return Path.Combine(Path.GetTempPath(), "SubassemblyComposer"); }
        }

        public static string GenerateGuid()
        {
            return Guid.NewGuid().ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Creates and returns a new folder under WorkingFolder named prefix.guid.
        /// </summary>
        public static string GenerateWorkingFolder(string prefix)
        {
            var folder = Path.Combine(WorkingFolder, prefix + "." + GenerateGuid());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Zips every existing file of the structure into the package, flat, each under its own
        /// file name. An existing package is replaced.
        /// </summary>
        public static void CreatePktFile(PktStructure pktStructure, string outputPktFile)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(outputPktFile));
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            if (File.Exists(outputPktFile))
                File.Delete(outputPktFile);

            var entryNames = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var archive = ZipFile.Open(outputPktFile, ZipArchiveMode.Create))
            {
                foreach (var file in pktStructure.GetFiles())
                {
                    var entryName = Path.GetFileName(file);
                    if (!entryNames.Add(entryName))
                        continue;
                    archive.CreateEntryFromFile(file, entryName);
                }
            }
        }

        /// <summary>
        /// Unzips the package and upgrades it in place to the latest version. The workflow,
        /// catalog entry and configuration must be there; the other files may be missing and are
        /// then null.
        /// </summary>
        public static PktStructure OpenPkt(string pktFile)
        {
            var pkt = Unzip(pktFile);
            return MigrationManager.UpgradeToLatestVersion(pkt, false);
        }

        /// <summary>
        /// Unzips the package into a new working folder and finds its files by extension, without
        /// upgrading it.
        /// </summary>
        public static PktStructure Unzip(string pktFile)
        {
            var pkt = new PktStructure();
            pkt.WorkingFolder = GenerateWorkingFolder("Unzipped");
            pkt.IsTempWorkingFolder = true;
            try
            {
                ZipFile.ExtractToDirectory(pktFile, pkt.WorkingFolder);
            }
            catch (InvalidDataException ex)
            {
                // A file that is not a zip is reported as a package of a format not supported.
                throw new FileFormatException(new Uri(Path.GetFullPath(pktFile)), ex);
            }

            foreach (var file in Directory.GetFiles(pkt.WorkingFolder, "*", SearchOption.AllDirectories))
            {
                var extension = Path.GetExtension(file).ToLowerInvariant();
                switch (extension)
                {
                    case ".xaml":
                        pkt.XamlFile = file;
                        pkt.Guid = Path.GetFileNameWithoutExtension(file);
                        break;
                    case ".atc":
                        pkt.AtcFile = file;
                        break;
                    case ".cfg":
                        pkt.CfgFile = file;
                        break;
                    case ".pvd":
                        pkt.PreviewDataFile = file;
                        break;
                    case ".emd":
                        pkt.EnumDataFile = file;
                        break;
                    case ".cdmd":
                        pkt.CodeDataFile = file;
                        break;
                    default:
                        if (pkt.ImageFile == null && ImageExtensions.Contains(extension))
                            pkt.ImageFile = file;
                        else if (pkt.HelpFile == null && HelpExtensions.Contains(extension))
                            pkt.HelpFile = file;
                        else
                            pkt.OtherFiles.Add(file);
                        break;
                }
            }

            if (pkt.XamlFile == null)
                throw new FileNotFoundException(Resources.PktFileAccess_Msg_MissingXaml, pktFile);
            if (pkt.AtcFile == null)
                throw new FileNotFoundException(Resources.PktFileAccess_Msg_MissingAtc, pktFile);
            if (pkt.CfgFile == null)
                throw new FileNotFoundException(Resources.PktFileAccess_Msg_MissingCfg, pktFile);
            return pkt;
        }
    }
}
