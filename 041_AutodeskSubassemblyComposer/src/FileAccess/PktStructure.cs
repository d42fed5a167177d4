/*
 * Holds the paths of the files that make up one package, together with the folder they sit in.
 * GetFiles gathers the named files that currently exist on disk, followed by every extra file.
 * Backup copies the same set into a new temporary folder and returns a new structure that points
 * at the copies. If any copy fails, Backup returns the original structure instead.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    public class PktStructure
    {
        public string AtcFile;
        public string CfgFile;
        public string XamlFile;
        public string ImageFile;
        public string HelpFile;
        public string EnumDataFile;
        public string CodeDataFile;
        public string PreviewDataFile;
        public string Guid;
        /// <summary>
        /// These are extra files outside the named slots; GetFiles and Backup both take them
        /// without checking that they exist, so a missing one in Backup makes File.Copy throw and
        /// triggers the fallback.
        /// </summary>
        public readonly List<string> OtherFiles = new List<string>();

        public string WorkingFolder;
        public bool IsTempWorkingFolder;

        /// <summary>
        /// Named files are listed in a fixed order (atc, cfg, xaml, image, help, preview, enum,
        /// code) and are skipped when missing; File.Exists returns false for a null path, so unset
        /// slots drop out without error.
        /// </summary>
        internal List<string> GetFiles()
        {
            List<string> oResult = new List<string>();
            if (File.Exists(AtcFile))
                oResult.Add(AtcFile);
            if (File.Exists(CfgFile))
                oResult.Add(CfgFile);
            if (File.Exists(XamlFile))
                oResult.Add(XamlFile);
            if (File.Exists(ImageFile))
                oResult.Add(ImageFile);
            if (File.Exists(HelpFile))
                oResult.Add(HelpFile);
            if (File.Exists(PreviewDataFile))
                oResult.Add(PreviewDataFile);
            if (File.Exists(EnumDataFile))
                oResult.Add(EnumDataFile);
            if (File.Exists(CodeDataFile))
                oResult.Add(CodeDataFile);
            oResult.AddRange(OtherFiles);
            return oResult;
        }

        internal PktStructure Backup()
        {
            PktStructure oBackup = new PktStructure();
            oBackup.Guid = this.Guid;

            // The copy keeps the same Guid but gets a new working folder, which is marked as
            // temporary.
            oBackup.WorkingFolder = PktFileAccess.GenerateWorkingFolder("Unzipped");
            oBackup.IsTempWorkingFolder = true;

            try
            {
                if (File.Exists(AtcFile))
                {
                    // Each copy keeps its file name under the new folder and overwrites any file
                    // already there with that name; a slot whose source file is missing stays null
                    // in the backup.
                    oBackup.AtcFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(AtcFile));
                    File.Copy(AtcFile, oBackup.AtcFile, true);
                }
                if (File.Exists(CfgFile))
                {
                    oBackup.CfgFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(CfgFile));
                    File.Copy(CfgFile, oBackup.CfgFile, true);
                }
                if (File.Exists(XamlFile))
                {
                    oBackup.XamlFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(XamlFile));
                    File.Copy(XamlFile, oBackup.XamlFile, true);
                }
                if (File.Exists(ImageFile))
                {
                    oBackup.ImageFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(ImageFile));
                    File.Copy(ImageFile, oBackup.ImageFile, true);
                }
                if (File.Exists(HelpFile))
                {
                    oBackup.HelpFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(HelpFile));
                    File.Copy(HelpFile, oBackup.HelpFile, true);
                }
                if (File.Exists(PreviewDataFile))
                {
                    oBackup.PreviewDataFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(PreviewDataFile));
                    File.Copy(PreviewDataFile, oBackup.PreviewDataFile, true);
                }
                if (File.Exists(EnumDataFile))
                {
                    oBackup.EnumDataFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(EnumDataFile));
                    File.Copy(EnumDataFile, oBackup.EnumDataFile, true);
                }
                if (File.Exists(CodeDataFile))
                {
                    oBackup.CodeDataFile = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(CodeDataFile));
                    File.Copy(CodeDataFile, oBackup.CodeDataFile, true);
                }
                // Other files are copied flat into one folder, so two files with the same name
                // from different folders land on the same path, and the later copy replaces the
                // earlier one.
                foreach (string oFile in this.OtherFiles)
                {
                    string oNewFilePath = Path.Combine(oBackup.WorkingFolder, Path.GetFileName(oFile));
                    File.Copy(oFile, oNewFilePath, true);
                    oBackup.OtherFiles.Add(oNewFilePath);
                }
            }
            catch
            {
                // On any failure the source structure itself is returned, and any files already
                // copied remain in the new folder.
                return this;
            }
            return oBackup;
        }
    }
}
