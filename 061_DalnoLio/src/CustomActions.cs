/*
 * Windows Installer custom actions that save and put back installed files and registry values,
 * with every parameter read from the session's CustomActionData. BackupFiles copies each path in
 * TARGETFILES to a copy suffixed with VERSION and can then overwrite the original from BACKUPDIR;
 * RestoreFiles relies on the same naming to copy those copies back and delete them.
 * BackupAndSetRegistryValue keeps the old value of a value under an "_org" name before writing the
 * new one, and RestoreRegistryValue writes that value back and removes it. Each action logs its
 * steps and returns Failure on a missing parameter or on any exception.
 */
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.IO;
using Microsoft.Win32;

namespace DalnoLio
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult BackupFiles(Session session)
        {
            session.Log("=>Begin custom action backup files");
            
            // The parameter checks run before the try block, so a missing key ends the action
            // before any file is read or written.
            if (!session.CustomActionData.ContainsKey("TARGETFILES"))
            {
                session.Log("==>Error: parameter TARGETFILES is required for this action.");
                return ActionResult.Failure;
            }
            if (!session.CustomActionData.ContainsKey("VERSION"))
            {
                session.Log("==>Error: parameter VERSION is required for this action.");
                return ActionResult.Failure;
            }
   
            try
            {
                // Paths are separated by '|', so "C:\App\a.dll|C:\App\b.dll" gives two targets; a
                // trailing '|' adds an empty path, which File.Copy rejects with an exception that
                // the catch below turns into Failure.
                string[] files=session.CustomActionData["TARGETFILES"].Split('|');
                string version=session.CustomActionData["VERSION"];
                // BACKUPDIR is optional; without it the replacement step is skipped and only the
                // backups are made.
                string newFileDir = session.CustomActionData.ContainsKey("BACKUPDIR") ? session.CustomActionData["BACKUPDIR"] : null;
                
                foreach(string target in files ){
                    // Back up target file
                    string targetBak=string.Format("{0}_{1}", target, version);
                    session.Log("==>Backup source file {0} to {1}",target,targetBak);
                    // Overwrite is on, so a copy left by an earlier run with the same version is
                    // replaced by the current file.
                    File.Copy(target,targetBak,true );
                    
                    // Apply new version file, if exist
                    if(newFileDir!=null){
                        // The directory and file name are joined without a separator, so BACKUPDIR
                        // must end in one: "D:\new\" gives "D:\new\a.dll", but "D:\new" gives
                        // "D:\newa.dll".
                        string newFile=string.Format("{0}{1}",newFileDir,Path.GetFileName(target));
                        session.Log("==>Apply new file {0} to {1}",newFile, target);
                        // The backup copy above is made first for each file, so the original is
                        // saved before this copy replaces it.
                        File.Copy(newFile,target,true);
                    }
                }
                session.Log("=>End custom action backup files");
            }
            catch (Exception ex)
            {
                // An exception ends the loop at once; targets handled before it keep their copies
                // and new files.
                session.Log("Error happend: {0}", ex.Message);
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }

        [CustomAction]
        public static ActionResult RestoreFiles(Session session)
        {
            session.Log("=>Begin custom action restore files");

            if (!session.CustomActionData.ContainsKey("TARGETFILES"))
            {
                session.Log("==>Error: parameter TARGETFILES is required for this action.");
                return ActionResult.Failure;
            }
            if (!session.CustomActionData.ContainsKey("VERSION"))
            {
                session.Log("==>Error: parameter VERSION is required for this action.");
                return ActionResult.Failure;
            }

            try
            {
                string[] files = session.CustomActionData["TARGETFILES"].Split('|');
                string version = session.CustomActionData["VERSION"];

                foreach (string target in files)
                {
                    string targetBak = string.Format("{0}_{1}", target, version);
                    session.Log("==>Restore source file {0} to {1}", targetBak, target);
                    // If this copy throws, the catch is reached before the delete, so the backup
                    // copy stays on disk.
                    File.Copy(targetBak, target, true);
                    File.Delete(targetBak);
                }

                session.Log("=>End custom action restore files");
            }
            catch (Exception ex)
            {
                session.Log("=>Error happend: {0}", ex.Message);
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }
        
        /// <summary>
        /// Backup the original value of registry entry to XXX_org
        /// and set new value
        /// </summary>
        [CustomAction]
        public static ActionResult BackupAndSetRegistryValue(Session session)
        {
            session.Log("=>Begin custom action - backupRegistryValue");

            if (!session.CustomActionData.ContainsKey("TARGETREGKEY"))
            {
                session.Log("==>Error: parameter TARGETREGKEY is required for this action.");
                return ActionResult.Failure;
            }
            if (!session.CustomActionData.ContainsKey("TARGETREGNAME"))
            {
                session.Log("==>Error: parameter TARGETREGNAME is required for this action.");
                return ActionResult.Failure;
            }
            if (!session.CustomActionData.ContainsKey("NEWVALUE"))
            {
                session.Log("==>Error: parameter NEWVALUE is required for this action.");
                return ActionResult.Failure;
            }

            try
            {
                string strTargetKey = session.CustomActionData["TARGETREGKEY"];
                string strTargetName = session.CustomActionData["TARGETREGNAME"];
                string strNewValue = session.CustomActionData["NEWVALUE"];

                session.Log("====>Target registry entry: {0}  {1}", strTargetKey, strTargetName);
                session.Log("====>New registry value: {0}", strNewValue);

                string strBackupName = strTargetName + "_org";
                // The 64-bit view of HKLM is opened whatever the process bitness; OpenSubKey
                // returns null for a missing key, so the next call then throws and the action
                // returns Failure.
                RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                                            .OpenSubKey(strTargetKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

                // Not expanding keeps text such as %SystemRoot% in an expandable string as
                // written, so the backup holds the literal value.
                object objOldValue = key.GetValue(strTargetName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                session.Log("====>Old registry value: {0}", objOldValue);

                // Passing the kind of the original keeps its registry type in the backup;
                // GetValueKind throws when the named value does not exist, so a missing target
                // value fails the action before anything is written.
                key.SetValue(strBackupName, objOldValue, key.GetValueKind(strTargetName));
                
                // Without a kind argument, the string is stored as a plain string value, whatever
                // type the old value had.
                key.SetValue(strTargetName, strNewValue);

                session.Log("=>End custom action - backupRegistryValue");
            }
            catch (Exception e)
            {
                // Unlike the other actions, the full exception text with its stack trace is
                // logged.
                session.Log("Error happend: {0}", e.ToString());
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// restore the original value of registry entry XXX_org back to XXX. 
        /// </summary>
        [CustomAction]
        public static ActionResult RestoreRegistryValue(Session session)
        {

            session.Log("=>Begin custom action - restoreRegistryValue");

            if (!session.CustomActionData.ContainsKey("TARGETREGKEY"))
            {
                session.Log("==>Error: parameter TARGETREGKEY is required for this action.");
                return ActionResult.Failure;
            }
            if (!session.CustomActionData.ContainsKey("TARGETREGNAME"))
            {
                session.Log("==>Error: parameter TARGETREGNAME is required for this action.");
                return ActionResult.Failure;
            }
            
            try
            {
                string strTargetKey = session.CustomActionData["TARGETREGKEY"];
                string strTargetName = session.CustomActionData["TARGETREGNAME"];
                // The suffix must match the one used by BackupAndSetRegistryValue to find the
                // saved value.
                string strBackupName = strTargetName + "_org";

                RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                                            .OpenSubKey(strTargetKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

                object objBackupValue = key.GetValue(strBackupName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);                                                        //the type of the target value is varing. so, here, I define a general type 'object'
                session.Log("==>Got the backup value: {0}", objBackupValue);           
                // The backup object is written back as read, with the value type of the backup
                // entry.
                key.SetValue(strTargetName, objBackupValue, key.GetValueKind(strBackupName));

                session.Log("==>Remove the backup registry value");
                // Once the backup value is removed, a second run of this action fails at
                // GetValueKind, since the "_org" value is gone.
                key.DeleteValue(strBackupName);

                session.Log("=>End custom action - restoreRegistryValue");
            }
            catch (Exception ex)
            {
                session.Log("Error happend: {0}", ex.Message);
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }

    }
}
