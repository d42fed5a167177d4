/*
 * Brings a package up to the ForVail format. It reads the version stamped in the package's cfg
 * file and optionally switches to a backup. It then runs, in order and against one PktStructure,
 * the chain of MigratorSequence steps that lies between that version and ForVail, and finally
 * rewrites the cfg version stamp. Each step expects the files as the earlier steps left them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.SubassemblyComposer.FileAccess;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.YabuliRTWToYabuliHotFix;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.YabuliHotFixToForJaypeak;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.ForJaypeakToForKayJay;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayJayToKayLu;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayLuToLushan;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration.MatterhornToVail;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    public static class MigrationManager
    {
        #region Public Static APIs
        /// <summary>
        /// Returns the structure that was migrated: the input itself when no backup is asked for,
        /// otherwise whatever Backup returns, and every later write goes to that structure. A
        /// package already at ForVail comes back at once, with no backup and no writes.
        /// </summary>
        public static PktStructure UpgradeToLatestVersion(PktStructure pktStructure, bool backupBeforeUpgrade)
        {
            // initialize final return result
            PktStructure pkt = pktStructure;

            // get version from pkt and check if it's lastest
            Version version = GetVersion(pktStructure);
            // A version newer than ForVail passes this check but matches no step in GetMigrators,
            // so only the optional backup happens.
            if (version == Version.ForVail) { return pkt; }

            // back up before upgrade
            if (backupBeforeUpgrade) { pkt = pktStructure.Backup(); }

            // get all upgrade sequence
            LinkedList<MigratorSequence> migratorSequences = GetMigrators(version, Version.ForVail);

            // run each upgrade sequence and each upgrade item
            foreach (MigratorSequence item in migratorSequences)
            {
                // LinkedList enumerates in insertion order, so the oldest step runs first and each
                // later step sees the files as the previous one left them.
                item.Upgrade(pkt);
            }

            // if any migrator has been innvoked, then update cfg version
            if (migratorSequences.Count > 0)
            {
                // The cfg is read as text again here so the stamp update builds on any edits the
                // cfg migrators made; it happens once, and only when at least one step ran.
                string cfgContent = SerializerManager.DeserializeAsText(pkt.CfgFile);
                string updatedCfgContent = UpgradeVersionNumber.UpgradeCfg(cfgContent);
                SerializerManager.SerializeAsText(pkt.CfgFile, updatedCfgContent);
            }

            return pkt;
        }
        #endregion

        #region Private Static Helpers
        /// <summary>
        /// Each step is tested on its own and added when the package is at or below that step's
        /// source version and the target is at or above its destination, which relies on Version
        /// values rising in the listed order. For example, from ForJaypeak to ForVail the first
        /// four tests fail, giving ForJaypeakToForKayJay, KayJayToKayLu, KayLuToLushan and
        /// MatterhornToVail.
        /// </summary>
        private static LinkedList<MigratorSequence> GetMigrators(Version from, Version to)
        {
            LinkedList<MigratorSequence> result = new LinkedList<MigratorSequence>();

            // 1 -> 2
            if (from <= Version.TechPreview1 && to >= Version.TechPreview2) 
            {
                result.AddLast(new TechPreview1To2.TechPreview1To2()); 
            }
            // 2 -> 3
            if (from <= Version.TechPreview2 && to >= Version.YabuliRTW) 
            {
                result.AddLast(new TechPreview2ToYabuliRTW.TechPreview2ToYabuliRTW()); 
            }
            // 3 -> 4
            if (from <= Version.YabuliRTW && to >= Version.YabuliHotFix) 
            {
                result.AddLast(new YabuliRTWToYabuliHotFix.YabuliRTWToYabuliHotFix()); 
            }
            // 4 -> 5
            if (from <= Version.YabuliHotFix && to >= Version.ForJaypeak) 
            {
                result.AddLast(new YabuliHotFixToForJaypeak.YabuliHotFixToForJaypeak()); 
            }
            // 5 -> 6
            if (from <= Version.ForJaypeak && to >= Version.ForKayJay) 
            {
                result.AddLast(new ForJaypeakToForKayJay.ForJaypeakToForKayJay()); 
            }
            // 6 -> 7
            if (from <= Version.ForKayJay && to >= Version.ForKayLu) 
            {
                result.AddLast(new KayJayToKayLu.KayJayToKayLu()); 
            }
            // 7 -> 8
            if (from <= Version.ForKayLu && to >= Version.ForLushan) 
            {
                result.AddLast(new KayLuToLushan.KayLuToLushan()); 
            }
            // 9 -> 10
            if (from <= Version.ForMatterhorn && to >= Version.ForVail) 
            {
                result.AddLast(new MatterhornToVail.MatterhornToVail());
            }
            return result;
        }

        /// <summary>
        /// The parsed CreatedWith.Version drives both the early exit and the choice of steps.
        /// </summary>
        private static Version GetVersion(PktStructure pktStructure)
        {
            CfgFile cfgFile = CfgFileAccess.LoadConfiguration(pktStructure.CfgFile);
            return VersionManager.Parse(cfgFile.CreatedWith.Version);
        }

        /// <summary>
        /// Takes the first .cfg file Directory.GetFiles reports, which is in no guaranteed order,
        /// and throws FileNotFoundException when the folder has none.
        /// </summary>
        private static string GetCfgFile(string pktWorkingFolder)
        {
            string[] cfgFiles = Directory.GetFiles(pktWorkingFolder, "*.cfg");
            if (cfgFiles.Length < 1) { throw new FileNotFoundException(Resources.PktFileAccess_Msg_MissingCfg); }
            return cfgFiles[0];
        }
        #endregion
    }
}
