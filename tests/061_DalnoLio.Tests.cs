/*
 * Drives the installer custom actions through a Session built from a custom action data string and
 * a log writer. The tests cover file backup, replacement and restore in a temp folder, and failure
 * on a missing parameter or an empty file entry. They also cover the backup, setting and restore
 * of a registry value in the 64-bit view of HKLM, keeping its value kind. Each test makes its own
 * uniquely named folder or key.
 */
using System;
using System.IO;
using DalnoLio;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class DalnoLioTests
    {
        /// <summary>
        /// Parses "KEY=value;KEY=value" text as the action's data, and sends its log lines to the
        /// given writer.
        /// </summary>
        static Session SessionWith(string customActionData, StringWriter log)
        {
            return new Session(new CustomActionData(customActionData), log);
        }

        [Fact]
        public void BacksUpReplacesAndRestoresFiles()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ca" + Path.GetRandomFileName())).FullName;
            var stage = Directory.CreateDirectory(Path.Combine(dir, "stage")).FullName;
            var target = Path.Combine(dir, "app.dll");
            File.WriteAllText(target, "old");
            File.WriteAllText(Path.Combine(stage, "app.dll"), "new");
            // VERSION 13.9 gives the backup the suffix "_13.9"; BACKUPDIR, with its trailing
            // separator, is the folder whose file of the same name replaces the target.
            var data = "TARGETFILES=" + target + ";VERSION=13.9;BACKUPDIR=" + stage + Path.DirectorySeparatorChar;
            var log = new StringWriter();

            // Backup keeps the old content as app.dll_13.9 and copies in "new" from the stage
            // folder.
            Assert.Equal(ActionResult.Success, CustomActions.BackupFiles(SessionWith(data, log)));
            Assert.Equal("old", File.ReadAllText(target + "_13.9"));
            Assert.Equal("new", File.ReadAllText(target));

            // Restore puts the old content back and removes the suffixed copy.
            Assert.Equal(ActionResult.Success, CustomActions.RestoreFiles(SessionWith(data, log)));
            Assert.Equal("old", File.ReadAllText(target));
            Assert.False(File.Exists(target + "_13.9"));
            Assert.Contains("=>End custom action restore files", log.ToString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FailsOnMissingParametersAndEmptyFileEntries()
        {
            var log = new StringWriter();
            // Without TARGETFILES the action fails and says so in the log.
            Assert.Equal(ActionResult.Failure, CustomActions.BackupFiles(SessionWith("VERSION=1", log)));
            Assert.Contains("TARGETFILES is required", log.ToString());

            var target = Path.GetTempFileName();
            // The entry after "|" is empty, so the action fails; the first entry is still backed
            // up to the "_1" file before that.
            Assert.Equal(ActionResult.Failure, CustomActions.BackupFiles(SessionWith("TARGETFILES=" + target + "|;VERSION=1", log)));
            Assert.True(File.Exists(target + "_1"));
            File.Delete(target);
            File.Delete(target + "_1");
        }

        [Fact]
        public void BacksUpSetsAndRestoresARegistryValue()
        {
            var keyPath = @"SOFTWARE\DalnoLioTests" + Guid.NewGuid().ToString("N");
            // Keys are made in the 64-bit view of HKLM, so these tests need rights to write there.
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using (var key = hklm.CreateSubKey(keyPath))
            {
                key.SetValue("Path", "C:\\old");
            }
            var data = "TARGETREGKEY=" + keyPath + ";TARGETREGNAME=Path;NEWVALUE=C:\\new";
            var log = new StringWriter();
            try
            {
                // Backup keeps the old value under the name plus "_org" and writes NEWVALUE in its
                // place.
                Assert.Equal(ActionResult.Success, CustomActions.BackupAndSetRegistryValue(SessionWith(data, log)));
                using (var key = hklm.OpenSubKey(keyPath))
                {
                    Assert.Equal("C:\\new", key.GetValue("Path"));
                    Assert.Equal("C:\\old", key.GetValue("Path_org"));
                }

                // Restore writes the old value back and deletes the "_org" copy.
                Assert.Equal(ActionResult.Success, CustomActions.RestoreRegistryValue(SessionWith(data, log)));
                using (var key = hklm.OpenSubKey(keyPath))
                {
                    Assert.Equal("C:\\old", key.GetValue("Path"));
                    Assert.Null(key.GetValue("Path_org"));
                }

                // A value name that does not exist yet cannot be backed up.
                Assert.Equal(ActionResult.Failure, CustomActions.BackupAndSetRegistryValue(
                    SessionWith("TARGETREGKEY=" + keyPath + ";TARGETREGNAME=Missing;NEWVALUE=x", log)));
            }
            finally
            {
                // With false as its second argument, DeleteSubKeyTree does not throw when the key
                // is already gone.
                hklm.DeleteSubKeyTree(keyPath, false);
            }
        }

        [Fact]
        public void BacksUpAndRestoresARegistryValueOfItsOwnKind()
        {
            var keyPath = @"SOFTWARE\DalnoLioTests" + Guid.NewGuid().ToString("N");
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using (var key = hklm.CreateSubKey(keyPath))
            {
                key.SetValue("Path", @"%SystemRoot%\old", RegistryValueKind.ExpandString);
                key.SetValue("Size", 5L, RegistryValueKind.QWord);
            }
            var log = new StringWriter();
            try
            {
                // Both values get the same string "new", so only a restore that keeps each value's
                // kind passes the checks below.
                foreach (var name in new[] { "Path", "Size" })
                {
                    var data = "TARGETREGKEY=" + keyPath + ";TARGETREGNAME=" + name + ";NEWVALUE=new";
                    Assert.Equal(ActionResult.Success, CustomActions.BackupAndSetRegistryValue(SessionWith(data, log)));
                    Assert.Equal(ActionResult.Success, CustomActions.RestoreRegistryValue(SessionWith(data, log)));
                }
                using (var key = hklm.OpenSubKey(keyPath))
                {
                    Assert.Equal(RegistryValueKind.ExpandString, key.GetValueKind("Path"));
                    // DoNotExpandEnvironmentNames returns the stored %SystemRoot% text rather than
                    // its expansion.
                    Assert.Equal(@"%SystemRoot%\old", key.GetValue("Path", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
                    Assert.Equal(RegistryValueKind.QWord, key.GetValueKind("Size"));
                    Assert.Equal(5L, key.GetValue("Size"));
                }
            }
            finally
            {
                hklm.DeleteSubKeyTree(keyPath, false);
            }
        }
    }
}
