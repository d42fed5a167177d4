/*
 * Runs the start page's callbacks against a throwaway connector folder. The constructor builds a
 * temporary home holding a drive list, one drawing under Docs\Acct\Proj\Plans and a state file
 * with a lock line, then points DESKTOP_CONNECTOR_HOME at it; Dispose restores the variable and
 * deletes the folder. Tests either script a host run of WEBCALL commands through HostHarness.Run
 * and read the replies from its output, or call JavaScriptCallbacks.Invoke in this process through
 * Reply and Call. File names and return values cross as hex of UTF-8 text, which Hex and Unhex
 * convert.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AeccHomePageInterop;
using Autodesk.Civil.IDDA.Mgd;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start page's callbacks, called as the page calls them: typed into the host's page stand-in
    /// (WEBCALL) or through its callback table in this process. The connector's drives are folders
    /// under DESKTOP_CONNECTOR_HOME made by each test.
    /// </summary>
    public class AeccHomePageInteropTests : IDisposable
    {
        /// <summary>
        /// Content of every .dwg and .dwt the tests write: one line entity as JSON text.
        /// </summary>
        const string Drawing = "{\"Type\":\"Line\",\"Handle\":\"100\",\"Data\":{\"StartPoint\":[0,0,0],\"EndPoint\":[5,0,0]}}";
        /// <summary>
        /// Added to every HostHarness.Run call; the value names two parts separated by a comma.
        /// </summary>
        static readonly string[] Parts = { "--parts", "AeccHomePageInterop,Autodesk.Civil.IDDA.Mgd" };

        readonly string home;
        readonly string drawing;
        /// <summary>
        /// Null when the variable was unset, so Dispose's SetEnvironmentVariable removes it again
        /// instead of leaving an empty value.
        /// </summary>
        readonly string previousHome;

        public AeccHomePageInteropTests()
        {
            // Loads the part, whose callbacks the page's table finds by name.
            GC.KeepAlive(typeof(AeccBIM360DriveInterop));
            previousHome = Environment.GetEnvironmentVariable("DESKTOP_CONNECTOR_HOME");
            // A random folder name gives each test instance its own home under the temp path.
            home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hp" + Path.GetRandomFileName())).FullName;
            var plans = Directory.CreateDirectory(Path.Combine(home, "Docs", "Acct", "Proj", "Plans")).FullName;
            File.WriteAllText(Path.Combine(home, "drives.ini"), "Docs=Autodesk.DataSourceType.BIMDocs\n");
            drawing = Path.Combine(plans, "site.dwg");
            File.WriteAllText(drawing, Drawing + "\n");
            // Tab-separated relative path, key and value; the browse test expects this lock line
            // to come back as LockedByOther, and the open test expects a syncOnNextOpen line in
            // the same file.
            File.WriteAllText(Path.Combine(home, "Docs.state"), "Acct\\Proj\\Plans\\site.dwg\tlockOwner\tbob\n");
            // Set only after every file exists, so no callback sees a half-built home.
            Environment.SetEnvironmentVariable("DESKTOP_CONNECTOR_HOME", home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DESKTOP_CONNECTOR_HOME", previousHome);
            Directory.Delete(home, true);
        }

        /// <summary>
        /// Uppercase, two digits per byte: "Hi" gives bytes 0x48 0x69 and so "4869".
        /// </summary>
        static string Hex(string text) => string.Concat(Encoding.UTF8.GetBytes(text).Select(b => b.ToString("X2")));

        /// <summary>
        /// Reads hex.Length / 2 pairs, so "4869" gives "Hi" and an odd trailing digit is dropped.
        /// </summary>
        static string Unhex(string hex) =>
            Encoding.UTF8.GetString(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray());

        static JObject Reply(string name, string json) => JObject.Parse(JavaScriptCallbacks.Invoke(name, json));

        /// <summary>
        /// Fails with the whole reply as its message unless retCode is 0, then parses retValue,
        /// which is hex of JSON text.
        /// </summary>
        static JToken Call(string name, string json)
        {
            var reply = Reply(name, json);
            Assert.True((int)reply["retCode"] == 0, reply.ToString());
            return JToken.Parse(Unhex((string)reply["retValue"]));
        }

        /// <summary>The values the page got back from the host, in order.</summary>
        static string[] Values(HostRun run) =>
            Regex.Matches(run.Output, "\"retValue\":\\s*\"([0-9A-F]*)\"").Cast<Match>().Select(m => Unhex(m.Groups[1].Value)).ToArray();

        [Fact]
        public void SignsInThenOpensAWorkspaceDrawingSyncedFirst()
        {
            var open = "civil3DHomePageOpen {\"fileName\":\"" + Hex(drawing) + "\",\"forReadOnly\":false}";
            // Binds the page events, checks status while signed out, signs in with the name typed
            // at the prompt, checks status again, opens the drawing, then asks for the drawing
            // name.
            var run = HostHarness.Run(new[] { "WEBCALL", "bindC3DHomePageEvents", "WEBCALL", "acLoginStatus", "WEBCALL", "acLogin", "alice", "WEBCALL", "acLoginStatus", "WEBCALL", open, "DWGNAME", "" }, Parts);

            // Five successful replies: the bind, both status checks, the sign-in and the open.
            Assert.True(run.Count("\"retCode\": 0") == 5, run.ToString());
            var values = Values(run);
            // values[0] is the bind's reply, so [1] and [3] are the two status checks.
            Assert.False((bool)JObject.Parse(values[1])["status"]);
            Assert.True((bool)JObject.Parse(values[3])["status"]);
            Assert.Contains("Page <- c3d_homepage.loggedIn", run.Output);
            // Only output after the last DWGNAME is searched, so earlier echoes of the path cannot
            // satisfy it.
            Assert.Contains("site.dwg", run.Output.Substring(run.Output.LastIndexOf("DWGNAME", StringComparison.Ordinal)));
            Assert.Contains("Acct\\Proj\\Plans\\site.dwg\tsyncOnNextOpen", File.ReadAllText(Path.Combine(home, "Docs.state")));
        }

        [Fact]
        public void ReportsADeclinedSignInAsCanceled()
        {
            // An empty answer to the sign-in prompt must give code 2006.
            var run = HostHarness.Run(new[] { "WEBCALL", "acLogin", "" }, Parts);

            Assert.True(run.Count("\"retCode\": 2006") == 1, run.ToString());
        }

        [Fact]
        public void RefusesAWorkspaceDrawingWhenSignedOut()
        {
            // No sign-in happens in this process, so the open must fail with 2004, and the drawing
            // must be neither opened nor marked for sync.
            var reply = Reply("civil3DHomePageOpen", "{\"fileName\":\"" + Hex(drawing) + "\",\"forReadOnly\":false}");

            Assert.Equal(2004, (int)reply["retCode"]);
            Assert.DoesNotContain(Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.Cast<Autodesk.AutoCAD.ApplicationServices.Document>(),
                d => d.Name == drawing);
            Assert.DoesNotContain("syncOnNextOpen", File.ReadAllText(Path.Combine(home, "Docs.state")));
        }

        [Fact]
        public void BrowsesAccountsProjectsFoldersLocksAndProperties()
        {
            // Each level's Id is passed to the next listing call.
            var accounts = Call("listBIM360Accounts", "");
            Assert.Equal("Acct", (string)accounts.Single()["Name"]);
            var projects = Call("listBIM360ProjectsByAccount", new JObject { ["id"] = accounts[0]["Id"] }.ToString());
            Assert.Equal("Proj", (string)projects.Single()["Name"]);
            var folders = Call("listBIM360TopFoldersByProject", new JObject { ["id"] = projects[0]["Id"] }.ToString());
            Assert.Equal("Plans", (string)folders.Single()["Name"]);

            var file = Call("listBIM360FolderContents", new JObject { ["id"] = folders[0]["Id"] }.ToString()).Single();
            Assert.Equal("site.dwg", (string)file["Name"]);
            Assert.Equal("LockedByOther", (string)file["LockStatus"]["State"]);
            Assert.Equal("bob", (string)file["LockStatus"]["LockOwner"]);
            Assert.Equal("Cached", (string)file["Properties"]["LocalState"]["Value"]);

            var locks = Call("listBIM360ItemsLockStatus", new JObject { ["ids"] = new JArray(file["Id"]) }.ToString());
            Assert.Equal("LockedByOther", (string)locks.Single()["State"]);
            Assert.Contains(Call("listBIM360ItemPropertyDefinitions", ""), d => (string)d["Id"] == "ForgeProjectId");
        }

        [Fact]
        public void RejectsAnIdOfTheWrongDepthAndAMissingFolder()
        {
            // An id is "dc-urn:" plus base64 of a backslash path; this one is two levels deep, yet
            // is given where an account id is expected, hence 2002.
            var projectId = "dc-urn:" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Acct\\Proj"));
            Assert.Equal(2002, (int)Reply("listBIM360ProjectsByAccount", "{\"id\":\"" + projectId + "\"}")["retCode"]);

            var missingId = "dc-urn:" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Acct\\Gone"));
            Assert.Equal(2005, (int)Reply("listBIM360FolderContents", "{\"id\":\"" + missingId + "\"}")["retCode"]);
        }

        [Fact]
        public void KeepsRecentTemplatesMostRecentFirstAndListsOnlyThoseThatExist()
        {
            string a = Path.Combine(home, "a.dwt"), b = Path.Combine(home, "b.dwt");
            File.WriteAllText(a, Drawing + "\n");
            File.WriteAllText(b, Drawing + "\n");
            string[] NewFrom(string template) => new[] { "WEBCALL", "createDrawingFromTemplateDlg", template, "WEBCALL", "updateMRUTemplates" };
            // Templates are used in the order a, b, a, so the last use of a puts it ahead of b.
            var run = HostHarness.Run(NewFrom(a).Concat(NewFrom(b)).Concat(NewFrom(a)).Concat(new[] { "WEBCALL", "getMRUTemplates" }).ToArray(), Parts);

            var recent = JArray.Parse(Values(run).Last()).Select(t => (string)t["fullPath"]).ToList();
            Assert.Equal(new[] { a, b }, recent.Take(2));

            // The list is read again in this process after the file is gone.
            File.Delete(b);
            Assert.DoesNotContain(Call("getMRUTemplates", ""), t => (string)t["fullPath"] == b);
        }

        [Fact]
        public void FindsTheDriveWrapperWhileAnotherThreadDropsAndRebuildsIt()
        {
            string type = AeccBIM360DriveInterop.DriveType;
            var stop = DateTime.UtcNow.AddSeconds(2);
            // Gets and removes the wrapper in a loop, so the main loop's lookups race a cache
            // being emptied and refilled.
            var dropper = new System.Threading.Thread(() =>
            {
                while (DateTime.UtcNow < stop)
                {
                    ZalvoTixInterop.GetDesktopConnectorWrapperByDriveType(type);
                    ZalvoTixInterop.RemoveDesktopConnectorWrapperByDriveType(type);
                }
            });
            dropper.Start();
            try
            {
                while (DateTime.UtcNow < stop)
                    Assert.NotNull(ZalvoTixInterop.GetDesktopConnectorWrapperByDriveType(type));
            }
            finally
            {
                // stop is captured by the thread's lambda, so moving it to now ends the dropper
                // early when an assertion throws.
                stop = DateTime.UtcNow;
                dropper.Join();
                // Runs after Join, so no thread can add the wrapper back, and the cache ends
                // without it.
                ZalvoTixInterop.RemoveDesktopConnectorWrapperByDriveType(type);
            }
        }

        [Fact]
        public void GivesTheHelpAddressWithATrailingSlash()
        {
            Assert.EndsWith("/", (string)Call("getHelpBaseUrl", "")["url"]);
        }
    }
}
