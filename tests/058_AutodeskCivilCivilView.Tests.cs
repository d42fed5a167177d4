/*
 * Builds a small road drawing through the civil API, saves it, and drives the CivilView part's
 * commands and forms against it. For the export tests, the host runs the export command on an STA
 * thread of its own while an Application.Idle handler fills in each dialog it finds. The written
 * .civilizer or Vesper file is then read back and checked. The rebuild tests run the host as a
 * separate process and parse the saved drawing line by line as JSON. The material rule editor and
 * the loaded assembly listing are checked directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.CivilView;
using Autodesk.Civil.DatabaseServices;
using Autodesk.CVE.Data.Civil;
using Autodesk.CVE.Data.Vesper;
using Newtonsoft.Json.Linq;
using Xunit;
using Assembly = Autodesk.Civil.DatabaseServices.Assembly;
using WinApp = System.Windows.Forms.Application;

namespace Tests
{
    /// <summary>
    /// Part 058 on a drawing made through the civil layer: alignment "CL" (0,0)-(100,0) with
    /// profile "FG" 10.00 at 0 to 12.00 at 100, a TIN surface "EG" over it, an assembly of one
    /// lane (crown at 0, edge of lane 3.6 right and 0.072 down, joined by a "Top" link) and
    /// corridors applying it along CL.
    /// </summary>
    [Collection("058 exporter")]
    public class CivilView058Tests
    {
        /// <summary>
        /// Guards the lazy creation in Drawing so the shared drawing is written at most once, even
        /// when two callers arrive together; drawing keeps its path for the rest of the test
        /// process.
        /// </summary>
        private static readonly object DrawingLock = new object();
        private static string drawing;

        /// <summary>Writes the drawing (once): corridor "Road" built every 25.</summary>
        private static string Drawing()
        {
            lock (DrawingLock)
            {
                // Null means no file yet; every later call returns the same path, so both export
                // tests read one drawing.
                if (drawing == null)
                {
                    var db = new Database(true, true);
                    // Building "Road" before saving gives it built stations 0, 25, 50, 75 and 100,
                    // which the civilizer test reads back.
                    AddRoadwork(db, new[] { "Road" }, rebuildFirst: true);
                    drawing = Temp(".dwg");
                    db.SaveAs(drawing, DwgVersion.Current);
                }
                return drawing;
            }
        }

        /// <summary>
        /// Each call creates its own alignment, profile, surface and one-lane assembly, then one
        /// corridor per name, with a baseline on CL/FG and one region applying the assembly from 0
        /// to 100 every 25; RebuildDrawing calls it twice on one database and so gets two such
        /// sets.
        /// </summary>
        private static void AddRoadwork(Database db, string[] corridorNames, bool rebuildFirst)
        {
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId cl = Alignment.Create(civil, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId fg = Profile.CreateByLayout("FG", civil, cl, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId eg = TinSurface.Create(db, "EG");
            ObjectId assemblyId = Assembly.Create(civil, "Lane");
            ObjectId laneId = Subassembly.Create(civil, "LaneRight");
            // One transaction opens every created object for write and commits all their geometry
            // together.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                ((Alignment)tr.GetObject(cl, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                var profile = (Profile)tr.GetObject(fg, OpenMode.ForWrite);
                // With 10 at station 0 and 12 at 100 the grade is 0.02, so FG is 11.00 at station
                // 50.
                profile.AddVertex(0, 10);
                profile.AddVertex(100, 12);
                var surface = (TinSurface)tr.GetObject(eg, OpenMode.ForWrite);
                // Two triangles cover x 0..100, y -20..20, rising from 9 at x=0 to 11 at x=100;
                // both export tests expect exactly these two faces.
                surface.AddTriangle(new Point3d(0, -20, 9), new Point3d(100, -20, 11), new Point3d(100, 20, 11));
                surface.AddTriangle(new Point3d(0, -20, 9), new Point3d(100, 20, 11), new Point3d(0, 20, 9));
                var lane = (Subassembly)tr.GetObject(laneId, OpenMode.ForWrite);
                var crown = new Autodesk.Civil.DatabaseServices.Point { Index = 0, CodeNames = { "Crown" } };
                // Dropping 0.072 over 3.6 is a 0.072/3.6 = 0.02 cross slope.
                var edge = new Autodesk.Civil.DatabaseServices.Point { Index = 1, Offset = 3.6, Elevation = -0.072, CodeNames = { "ETW" } };
                lane.Points.AddRange(new[] { crown, edge });
                // The civilizer test reads Points[1] of this single link, which is the edge point.
                lane.Links.Add(new Autodesk.Civil.DatabaseServices.Link { Points = { crown, edge }, CodeNames = { "Top" } });
                ((Assembly)tr.GetObject(assemblyId, OpenMode.ForWrite)).AddSubassembly(lane);
                tr.Commit();
            }
            foreach (string name in corridorNames)
            {
                ObjectId corridorId = Corridor.Create(civil, name);
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForWrite);
                    // A region from 0 to 100 with frequency 25 yields the five stations 0, 25, 50,
                    // 75 and 100.
                    corridor.AddBaseline(cl, fg).AddRegion(assemblyId, 0, 100, 25);
                    // Without a rebuild the corridor is saved with no built stations, which is
                    // what "Stale" in RebuildDrawing relies on.
                    if (rebuildFirst)
                        corridor.Rebuild();
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// A fresh GUID in the name keeps files from separate runs and tests apart; none of them
        /// are deleted.
        /// </summary>
        private static string Temp(string extension) => Path.Combine(Path.GetTempPath(), "cv058_" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>
        /// Reads a non-public instance field by its name through reflection; a wrong name makes
        /// GetField return null and the call throw, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Runs VSP3DExport at the start on the drawing (its form shown modally): the options
        /// dialog, when it shows, closes with Vesper export on or off; the exporter ticks every
        /// item and exports, Vesper on or off; the save dialog is given the target. Returns the
        /// exporter's status line, or what the start printed where the form never showed.
        /// </summary>
        private static string Export(bool vesper, string target)
        {
            string file = Drawing();
            var output = new StringWriter();
            string status = null;
            // busy keeps the idle handler from re-entering itself, and exporting keeps nested idle
            // calls made during the export away from the exporter form.
            bool busy = false, exporting = false;
            EventHandler idle = (s, e) =>
            {
                if (busy)
                    return;
                busy = true;
                try
                {
                    // The visible forms are copied to an array first, because closing a form
                    // changes OpenForms while it is being walked.
                    foreach (Form form in WinApp.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    {
                        // The options dialog only gets its Vesper checkbox set and is closed.
                        if (form is DevOptionsForm)
                        {
                            Field<CheckBox>(form, "_chkExportVesper").Checked = vesper;
                            form.Close();
                        }
                        else if (form.GetType().FullName.Contains("DialogForm"))
                        {
                            // Of the save dialog's combo boxes, the one whose text ends with the
                            // chosen format's filter is the one that takes the target path.
                            var box = AllControls(form).OfType<ComboBox>().First(c => c.Text.EndsWith(vesper ? "(*.vsmp)" : "(*.civilizer)", StringComparison.Ordinal));
                            box.Text = target;
                            // The "&" mnemonic marker is stripped so "&Save" also matches.
                            AllControls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                        }
                        else if (form is ExporterForm exporter && !exporting)
                        {
                            // Act once the scan has filled the tree; while its export runs (save dialog, progress) leave it be.
                            if (Field<TreeView>(exporter, "_civilTree").Nodes.Count == 0)
                                continue;
                            // When Export is disabled nothing is exported, and only the status is
                            // read before the form closes.
                            var export = Field<Button>(exporter, "_btnExport");
                            if (export.Enabled)
                            {
                                foreach (TreeNode node in Nodes(Field<TreeView>(exporter, "_civilTree").Nodes))
                                    node.Checked = true;
                                // busy is cleared during the click so the idle calls raised inside
                                // the export's own modal loops (save dialog, progress) can fill in
                                // the save dialog; exporting stops them from re-entering this
                                // branch, and both flags are set back once the click returns.
                                busy = false;
                                exporting = true;
                                // The global flag is set as well as the checkbox, since the
                                // options dialog may never show.
                                AppGlobals.ExportVesper = vesper;
                                export.PerformClick();
                                exporting = false;
                                busy = true;
                            }
                            // The status is read after the export has returned, and closing the
                            // form ends its modal loop so Program.Run can return.
                            status = Field<ToolStripStatusLabel>(exporter, "_statusLabel").Text;
                            exporter.Close();
                        }
                    }
                }
                finally
                {
                    busy = false;
                }
            };
            // A thread of its own gives the form a message queue of its own: an earlier test whose
            // message loop met an unhandled exception leaves a quit request (Mono's Application.Exit)
            // in its thread's queue, and that would end the form's loop before it is driven.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo failure = null;
            // The host opens the shared drawing with only the CivilView part loaded, types
            // VSP3DExport and writes its messages into output.
            var worker = new System.Threading.Thread(() =>
            {
                // Any exception is captured on the worker and rethrown on the test thread by
                // failure?.Throw with its original stack.
                try { Host.Program.Run(new[] { file, "--parts", "Autodesk.Civil.CivilView" }, new StringReader("VSP3DExport\n"), output); }
                catch (Exception e) { failure = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e); }
            });
            // The Windows Forms dialogs need a single-threaded apartment.
            worker.SetApartmentState(System.Threading.ApartmentState.STA);
            WinApp.Idle += idle;
            try
            {
                worker.Start();
                worker.Join();
            }
            finally
            {
                // The handler is removed even on failure, so later tests never run it.
                WinApp.Idle -= idle;
            }
            failure?.Throw();
            // status stays null when the exporter form never reached the status read; the host's
            // printed output is then returned, and the tests use it as their assertion message.
            return status ?? output.ToString();
        }

        /// <summary>
        /// Walks the whole control tree depth-first, yielding each control before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in AllControls(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Yields every tree node depth-first, parents before children, so all levels can be
        /// ticked.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (var m in Nodes(n.Nodes))
                    yield return m;
            }
        }

        [Fact]
        public void ExportWritesACivilizerFileThatReadsBackWithTheDrawingsItems()
        {
            string file = Temp(".civilizer");
            string status = Export(vesper: false, file);

            var read = new CivDrawing();
            read.Read(file);
            Assert.True(File.Exists(file), status);
            Assert.Equal("CL", read.Alignments.Single().Head.Name);
            // The ending station is 100 because CL is one 100-long fixed line.
            Assert.Equal(100.0, read.Alignments.Single().EndingStation, 6);
            var surface = read.Surfaces.Single();
            Assert.Equal(("EG", 2), (surface.Head.Name, surface.Mesh.Faces.Count));
            var corridor = read.Corridors.Single();
            Assert.Equal("Road", corridor.Head.Name);
            // The drawing has one corridor, one baseline and one region, so each Single() fails on
            // any extra item.
            var region = corridor.Baselines.Single().Regions.Single();
            // Applied every 25 from 0 to 100; the edge of lane sits 3.6 right of CL, 0.072 below FG (11.00 at 50).
            Assert.Equal(new[] { 0.0, 25, 50, 75, 100 }, region.Stations.ToArray());
            // Index 2 is the third applied station, 0, 25, 50, so station 50.
            var edge = region.AppliedAssemblies[2].Subassemblies.Single().Links.Single().Points[1];
            // X is measured along the baseline and so equals the station; a right offset comes out
            // negative in Y, and Z is 11.00 − 0.072 = 10.928.
            Assert.Equal(50.0, edge.XyzFromBaseline.X, 6);
            Assert.Equal(-3.6, edge.XyzFromBaseline.Y, 6);
            Assert.Equal(10.928, edge.XyzFromBaseline.Z, 6);
        }

        [Fact]
        public void ExportWritesAVesperFileThatReadsBackWithTheDrawingsItems()
        {
            string file = Temp(".pointcloud");
            string status = Export(vesper: true, file);

            Assert.True(File.Exists(file), status);
            var read = new VesperData();
            read.Read(file);
            var types = read.Elements.Select(e => e.ElementType).ToList();
            Assert.Contains(VesperElementType.Alignment, types);
            Assert.Contains(VesperElementType.TriangleMesh, types);
            // The Vesper mesh keeps the two faces of surface EG.
            Assert.Equal(2, ((VesperTriangleMesh)read.Elements.First(e => e.ElementType == VesperElementType.TriangleMesh)).Faces.Count);
        }

        /// <summary>Corridors "Fresh" (built every 25, then its frequency set to 50 without a rebuild) and "Stale" (never built).</summary>
        private static string RebuildDrawing()
        {
            var db = new Database(true, true);
            AddRoadwork(db, new[] { "Fresh" }, rebuildFirst: true);
            AddRoadwork(db, new[] { "Stale" }, rebuildFirst: false);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // Every corridor gets its first region's frequency changed to 50 without a
                // rebuild: "Fresh" keeps its stations at spacing 25, while "Stale" has none.
                foreach (ObjectId id in CivilDocument.GetCivilDocument(db).CorridorCollection)
                {
                    var corridor = (Corridor)tr.GetObject(id, OpenMode.ForWrite);
                    corridor.Baselines[0].BaselineRegions[0].Frequency = 50;
                }
                tr.Commit();
            }
            string file = Temp(".dwg");
            db.SaveAs(file, DwgVersion.Current);
            return file;
        }

        /// <summary>Runs the command on the drawing and gives each corridor's built stations and out-of-date flag.</summary>
        private static (string Name, string Stations, bool OutOfDate)[] RunRebuild(string command)
        {
            string saved = Temp(".dwg");
            // A separate host process runs the command, then saves to the temp path, so that the
            // host's static state cannot leak between runs.
            var run = HostHarness.Run(new[] { command, "SAVEAS", saved }, RebuildDrawing(), "--parts", "Autodesk.Civil.CivilView");
            Assert.True(File.Exists(saved), run.ToString());
            // Only lines beginning with "{" are parsed as JSON objects; those whose Type ends in
            // ".Corridor" give their name, the built stations of the first region of the first
            // baseline joined by commas (25.0 prints as "25"), and IsOutOfDate; sorting by name
            // puts "Fresh" before "Stale".
            return File.ReadAllLines(saved)
                .Where(l => l.StartsWith("{", StringComparison.Ordinal))
                .Select(JObject.Parse)
                .Where(o => ((string)o["Type"] ?? "").EndsWith(".Corridor", StringComparison.Ordinal))
                .Select(o => ((string)o["Data"]["Name"],
                              string.Join(",", o["Data"]["baselines"][0]["BaselineRegions"][0]["BuiltStations"].Select(t => (double)t)),
                              (bool)o["Data"]["IsOutOfDate"]))
                .OrderBy(c => c.Item1)
                .ToArray();
        }

        [Fact]
        public void RebuildOutOfDateCorridorsBuildsOnlyTheStaleOne()
        {
            var corridors = RunRebuild("CVRebuildOutOfDateCorridors");
            // "Fresh" keeps its stations at spacing 25, while "Stale" is built at the new
            // frequency 50 as 0, 50, 100.
            Assert.Equal(new[] { ("Fresh", "0,25,50,75,100", false), ("Stale", "0,50,100", false) }, corridors);
        }

        [Fact]
        public void RebuildAllCorridorsBuildsEveryCorridorAnew()
        {
            var corridors = RunRebuild("CVRebuildAllCorridors");
            // Both corridors are built again at frequency 50, so each has 0, 50, 100.
            Assert.Equal(new[] { ("Fresh", "0,50,100", false), ("Stale", "0,50,100", false) }, corridors);
        }

        [Fact]
        public void ClosingTheMaterialRuleEditorWithoutOkKeepsTheRule()
        {
            var mask = new MaterialMask("Top", "LINK", 3, 1.0, 1.0, string.Empty);
            var editor = new MaterialRuleEditorForm(mask);
            // The mask is cleared and the window closed as its close button does, on a thread of its own (see Export).
            editor.Shown += (s, e) => { Field<TextBox>(editor, "_tbMask").Text = string.Empty; editor.Close(); };
            var worker = new System.Threading.Thread(() => editor.ShowDialog());
            worker.SetApartmentState(System.Threading.ApartmentState.STA);
            worker.Start();
            worker.Join();

            // A canceled close leaves Mask as the very object that was passed in.
            Assert.True(editor.GotCanceled);
            Assert.Same(mask, editor.Mask);
        }

        [Fact]
        public void GetLoadedAssembliesListsThePartAndItsLibraries()
        {
            // No drawing is given; the command only has to print the loaded assemblies.
            var run = HostHarness.Run(new[] { "CVGetLoadedAssemblies" }, "--parts", "Autodesk.Civil.CivilView");
            Assert.Contains("Autodesk.Civil.CivilView.dll", run.Output);
            Assert.Contains("Autodesk.CVE.Data.Civil.dll", run.Output);
        }
    }
}
