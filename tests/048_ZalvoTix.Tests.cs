/*
 * Builds a throwaway connector home for each test: a Docs drive folder holding
 * Acct\Proj\Plans\site.dwg, a Local folder and a drives.ini, with DESKTOP_CONNECTOR_HOME pointed
 * at it. The drive classes are then checked against that home for lookup, listing, deletion,
 * locks, local state, references and ids. Lock owners and references are fed in through a
 * Docs.state file written by hand, one tab-separated line per entry. Dispose puts the old variable
 * back and deletes the home.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZalvoTix;

namespace Tests
{
    /// <summary>
    /// The connector's drives are the folders under DESKTOP_CONNECTOR_HOME; each test makes its own.
    /// </summary>
    public class ZalvoTixTests : IDisposable
    {
        readonly string home;
        readonly string docs;
        readonly string file;
        /// <summary>
        /// This may be null, in which case restoring it removes the variable again.
        /// </summary>
        readonly string previousHome;

        public ZalvoTixTests()
        {
            previousHome = Environment.GetEnvironmentVariable("DESKTOP_CONNECTOR_HOME");
            // A random name keeps each home unique. FullName gives the absolute path that the
            // drive paths are compared against.
            home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dc" + Path.GetRandomFileName())).FullName;
            docs = Path.Combine(home, "Docs");
            Directory.CreateDirectory(Path.Combine(docs, "Acct", "Proj", "Plans"));
            Directory.CreateDirectory(Path.Combine(home, "Local"));
            // Docs is listed with the BIMDocs type and resolves to a DocsDrive. Local has no line
            // and is expected not to.
            File.WriteAllText(Path.Combine(home, "drives.ini"), "Docs=Autodesk.DataSourceType.BIMDocs\n");
            file = Path.Combine(docs, "Acct", "Proj", "Plans", "site.dwg");
            File.WriteAllText(file, "drawing");
            Environment.SetEnvironmentVariable("DESKTOP_CONNECTOR_HOME", home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DESKTOP_CONNECTOR_HOME", previousHome);
            Directory.Delete(home, true);
        }

        [Fact]
        public void FindsTheDriveOfALocalPath()
        {
            var drive = DesktopConnectorDrive.GetDriveByLocalPath(file);

            Assert.IsType<DocsDrive>(drive);
            Assert.Equal("Docs", drive.Name);
            Assert.Equal(docs, drive.WorkspaceRoot);
            Assert.True(drive.Contains(file));
            Assert.IsNotType<DocsDrive>(DesktopConnectorDrive.GetDriveByName("local"));
            // A path outside every drive folder has no drive, so the lookup gives null.
            Assert.Null(DesktopConnectorDrive.GetDriveByLocalPath(Path.Combine(Path.GetTempPath(), "elsewhere.dwg")));
        }

        [Fact]
        public void ListsCreatesAndDeletesItems()
        {
            var drive = DesktopConnectorDrive.GetDriveByLocalPath(file);
            var folder = Path.Combine(docs, "Acct", "Proj", "Plans", "Sheets", "Old");

            Assert.True(drive.CreateFolder(folder));
            Assert.True(Directory.Exists(folder));
            var items = drive.GetFolderContent(Path.GetDirectoryName(file));
            // Only the direct child Sheets is listed, not the nested Old folder, and it comes
            // before the file.
            Assert.Equal(new[] { "Sheets", "site.dwg" }, items.Select(i => i.Name));
            Assert.True(items[0].IsFolder);
            // RelativePath is measured from the drive root and uses backslashes.
            Assert.Equal(@"Acct\Proj\Plans\site.dwg", items[1].RelativePath);

            Assert.Equal(ReturnCode.None, drive.DeleteFile(file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ReportsTheLockOfAFile()
        {
            var drive = DesktopConnectorDrive.GetDriveByLocalPath(file);
            Assert.Equal(FileLockState.Unlocked, drive.GetFileLockStatus(file).LockState);

            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                // The lock is taken by item id, and the wrapper is disposed before the status is
                // read.
                Assert.True(wrapper.LockFile(drive.GetFileItemByPath(file).Id));
            }
            var status = drive.GetFileLockStatus(file);
            Assert.Equal(FileLockState.LockedByMe, status.LockState);
            Assert.Equal(Environment.UserName, status.LockOwner);

            // Another user's lock, as the connector keeps it.
            File.WriteAllText(Path.Combine(home, "Docs.state"), "Acct\\Proj\\Plans\\site.dwg\tlockOwner\tsomeone-else\n");
            // A lockOwner entry naming another user reads as LockedByOther, and LockFile then
            // refuses.
            Assert.Equal(FileLockState.LockedByOther, drive.GetFileLockStatus(file).LockState);
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                Assert.False(wrapper.LockFile(drive.GetFileItemByPath(file).Id));
            }
        }

        [Fact]
        public void ReadsTheLocalState()
        {
            var drive = DesktopConnectorDrive.GetDriveByLocalPath(file);
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                Assert.True(wrapper.SyncFiles(new[] { drive.GetFileItemByPath(file).Id }));
            }
            Assert.Equal(LocalState.eCached, drive.GetLocalState(file));

            // A write time later than the sync makes the local copy count as modified.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(5));
            Assert.Equal(LocalState.eModified, drive.GetLocalState(file));
            Assert.Equal(LocalState.eNotApplicable, drive.GetLocalState(Path.Combine(docs, "missing.dwg")));
        }

        [Fact]
        public void ListsReferencesAndFlagsMissingOnes()
        {
            var xref = Path.Combine(docs, "Acct", "Proj", "base.dwg");
            File.WriteAllText(xref, "base");
            // Each ref value is id|relative path. The id is written in decimal and reported in
            // hex, so 255 gives FF and 4096 gives 1000.
            File.WriteAllText(Path.Combine(home, "Docs.state"),
                "Acct\\Proj\\Plans\\site.dwg\tref\t255|Acct\\Proj\\base.dwg\n" +
                "Acct\\Proj\\Plans\\site.dwg\tref\t4096|Acct\\Proj\\gone.dwg\n");

            var refs = DesktopConnectorDrive.GetDriveByLocalPath(file).GetReferences(file).ToList();

            Assert.Equal(2, refs.Count);
            Assert.Equal("FF", refs[0].ReferenceId);
            Assert.Equal(xref, refs[0].SuggestedPath);
            // base.dwg exists, so its full path is suggested. gone.dwg does not exist and is
            // flagged.
            Assert.False(refs[0].NeedsFixing);
            Assert.Equal("1000", refs[1].ReferenceId);
            Assert.True(refs[1].NeedsFixing);
        }

        [Fact]
        public void GivesHubProjectAndItemIds()
        {
            var drive = (DocsDrive)DesktopConnectorDrive.GetDriveByLocalPath(file);

            var hubId = drive.GetHubId(file);
            var projectId = drive.GetProjectId(file);
            Assert.StartsWith("b.", hubId);
            Assert.StartsWith("b.", projectId);
            Assert.NotEqual(hubId, projectId);
            Assert.NotEqual(string.Empty, drive.GetForgeItemId(file));
            Assert.Equal(Tuple.Create(hubId, projectId), drive.GetHubAndProjectItemIds(file));

            var permanentId = drive.GetPermanentId(file);
            // The permanent id maps back to the same workspace path.
            Assert.Equal(file, drive.GetWorkspacePath(permanentId));
        }

        [Fact]
        public void ReportsAConnectorThatIsNotInstalled()
        {
            var drive = new DocsDrive();
            // The drive is built before the variable is cleared. Dispose still restores the
            // variable from previousHome.
            Environment.SetEnvironmentVariable("DESKTOP_CONNECTOR_HOME", null);

            Assert.Equal(ReturnCode.DesktopConnectorNotInstalledError, drive.GetAvailability());
            Assert.Null(DesktopConnectorDrive.GetDriveByLocalPath(file));
        }
    }
}
