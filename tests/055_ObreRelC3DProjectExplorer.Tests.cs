/*
 * Tests that drive the project explorer end to end. Each builds a drawing through the civil API
 * and saves it to a temporary file, then runs typed command lines through Host.Program.Run with
 * only the explorer part loaded, and checks the open window, the drawing's database or the files
 * an action wrote. Many tests reach the explorer assembly's internal types and private members by
 * reflection (PartType, New, Call, Set), either to save object sets into the drawing's named
 * objects dictionary or to call the report writers directly. All three test classes share one
 * xUnit collection, so they run one at a time under a fixture that points the application-data
 * folder at a scratch folder before any test loads the explorer. Tests that open the window close
 * it again with AeccCloseProjectExplorer, mostly in a finally block, so the next test does not
 * find an old window.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using ObreRel.C3D.ProjectExplorer;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using WinApp = System.Windows.Forms.Application;

namespace Tests
{
    /// <summary>
    /// The project explorer from the start, on a drawing made through the civil layer: alignment
    /// "CL" (0,0)-(100,0) with layout profile "FG", TIN surface "EG", points 1 and 2 in group
    /// "Survey", and network "Storm" of structures S-1, S-2 joined by pipe P-1.
    /// </summary>
    [Collection("055 explorer")]
    public class ProjectExplorer055Tests
    {
        /// <summary>
        /// The Name of the explorer's window. Explorer and the other lookups find the window among
        /// the open forms by this name, and a null result tells a test that the close command
        /// removed it.
        /// </summary>
        private const string FormName = "AeccC3dProjectExplorerForm";

        /// <summary>
        /// Builds the drawing that most window tests share and returns the path of a saved copy, so
        /// the host opens a real file. The Create calls only register empty objects. Their geometry
        /// and links are filled in by the one transaction below, and nothing is kept unless that
        /// transaction commits.
        /// </summary>
        private static string MakeDrawing()
        {
            // A database with default tables and no document. The host opens the file saved from
            // it, not this object.
            var db = new Database(true, true);
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId cl = Alignment.Create(civil, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            // The profile belongs to CL. Its two vertices are added below: 10 at station 0 and 12
            // at station 100, a 2% grade whose highest point is 12.
            ObjectId fg = Profile.CreateByLayout("FG", civil, cl, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId eg = TinSurface.Create(db, "EG");
            ObjectId survey = PointGroup.Create(db, "Survey");
            string networkName = "Storm";
            // Network.Create takes the name as a ref argument, so the name is held in a local
            // first.
            ObjectId storm = Network.Create(civil, ref networkName);
            // Every change to the new objects goes through this transaction. The single Commit at
            // its end writes them all at once.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                ((Alignment)tr.GetObject(cl, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                // Two vertices define the whole layout profile. The alignments tab reads the
                // profile's maximum elevation from it and shows that value with three decimals.
                var profile = (Profile)tr.GetObject(fg, OpenMode.ForWrite);
                profile.AddVertex(0, 10);
                profile.AddVertex(100, 12);
                // Two triangles share the diagonal (0,0)-(40,40) and together cover a 40 x 40
                // square through four corner points at elevations 1, 2, 3 and 2. The surfaces tab
                // counts these points.
                var surface = (TinSurface)tr.GetObject(eg, OpenMode.ForWrite);
                surface.AddTriangle(new Point3d(0, 0, 1), new Point3d(40, 0, 2), new Point3d(40, 40, 3));
                surface.AddTriangle(new Point3d(0, 0, 1), new Point3d(40, 40, 3), new Point3d(0, 40, 2));

                // Each point is created with its description, reopened to read the number the
                // drawing gave it, and that number is added to the group's include list. The
                // group's PointsCount is what the point groups tab is checked against.
                var group = (PointGroup)tr.GetObject(survey, OpenMode.ForWrite);
                foreach (var (at, description) in new[] { (new Point3d(10, 10, 10.5), "TREE"), (new Point3d(20, 15, 10.7), "POLE") })
                    group.IncludeNumbers.Add(((CogoPoint)tr.GetObject(civil.CogoPoints.Add(at, description, true), OpenMode.ForRead)).PointNumber);

                // Model space is opened for write so that AddPart can append the network's parts
                // to it inside this transaction.
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                // Puts a new part into the Storm network, with EG as its reference surface, and
                // appends it to model space. It also registers the part with the transaction,
                // which is required for a newly created object to be committed. It returns the id
                // so the pipe can name its end structures.
                ObjectId AddPart(Part part)
                {
                    part.NetworkId = storm;
                    part.RefSurfaceId = eg;
                    ObjectId id = space.AppendEntity(part);
                    tr.AddNewlyCreatedDBObject(part, true);
                    return id;
                }
                // The drawing's "Standard" structure rule set. Both structures share it.
                ObjectId structureRules = civil.Styles.StructureRuleSetStyles["Standard"];
                // S-1 has rim 10 and sump 7.5, so it is 2.5 deep. S-2 below has rim 9.8 and sump
                // 7, so it is 2.8 deep.
                ObjectId s1 = AddPart(new Structure { Name = "S-1", Position = new Point3d(5, 20, 9), RimElevation = 10, SumpElevation = 7.5, RuleSetStyleId = structureRules });
                ObjectId s2 = AddPart(new Structure { Name = "S-2", Position = new Point3d(35, 20, 8.5), RimElevation = 9.8, SumpElevation = 7, RuleSetStyleId = structureRules });
                // P-1 runs 30 along X from S-1 at x 5 to S-2 at x 35 and falls from 8 to 7.5. It
                // names both structures as its ends, so the network holds 2 structures and 1 pipe.
                AddPart(new Pipe
                {
                    Name = "P-1", StartPoint = new Point3d(5, 20, 8), EndPoint = new Point3d(35, 20, 7.5), StartStructureId = s1, EndStructureId = s2,
                    InnerDiameterOrWidth = 0.6, RuleSetStyleId = civil.Styles.PipeRuleSetStyles["Standard"],
                });
                tr.Commit();
            }
            // A new GUID in each file name keeps drawings from different tests and runs apart in
            // the shared temp folder.
            string path = Path.Combine(Path.GetTempPath(), "pe055_" + Guid.NewGuid().ToString("N") + ".dwg");
            db.SaveAs(path, DwgVersion.Current);
            return path;
        }

        /// <summary>
        /// Returns the first open form with the explorer's name, or null when none is open.
        /// </summary>
        private static Form Explorer() => WinApp.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == FormName);

        /// <summary>Runs the typed lines at the start with only the explorer loaded; gives what it printed.</summary>
        internal static string Run(string drawing, string lines)
        {
            // Everything the host prints goes into this writer. Tests pass the result as the
            // message of their asserts, so a failure shows what the commands said.
            var output = new StringWriter();
            // The drawing path and the part list are the host's arguments, and the lines are read
            // as if typed. The closing runs pass null for the drawing.
            Host.Program.Run(new[] { drawing, "--parts", "ObreRel.C3D.ProjectExplorer" }, new StringReader(lines), output);
            return output.ToString();
        }

        /// <summary>
        /// Searches nested controls too. Single throws when no control or several controls carry
        /// the name, so a renamed control fails the test at once.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Brings a tab of the explorer forward and lets its lists fill (they fill on timers).</summary>
        private static void OpenTab(Form form, string page)
        {
            // Selecting the tab starts its fill timers. The loop then pumps messages 40 times with
            // 10 ms sleeps, roughly 0.4 s plus handling time, so the timers can fire and the list
            // can fill before the test reads it.
            Find<TabControl>(form, "tCtrlExplorerForm").SelectedTab = Find<TabPage>(form, page);
            for (int i = 0; i < 40; i++)
            {
                WinApp.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Finds the item whose text is the given name. A list in virtual mode reports its length
        /// through VirtualListSize rather than Items.Count, and its items are still fetched one by
        /// one through Items[i]. The assert names both the missing object and the list.
        /// </summary>
        private static ListViewItem Row(ListView list, string name)
        {
            int count = list.VirtualMode ? list.VirtualListSize : list.Items.Count;
            var row = Enumerable.Range(0, count).Select(i => list.Items[i]).FirstOrDefault(item => item.Text == name);
            Assert.True(row != null, name + " not listed in " + list.Name);
            return row;
        }

        /// <summary>The text a listed object shows under a column.</summary>
        private static string Cell(ListView list, string name, string column)
        {
            // The column is matched on its header text, exactly as the list shows it. FindIndex
            // gives -1 when no header matches, and the assert turns that into a failure that names
            // the column.
            int index = list.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Text == column);
            Assert.True(index >= 0, column + " is no column of " + list.Name);
            return Row(list, name).SubItems[index].Text;
        }

        /// <summary>
        /// Returns the one model-space entity of type T with the given name. Single throws when
        /// there is none or there are several. The constraint to the civil Entity type is what
        /// gives access to Name.
        /// </summary>
        private static T Named<T>(Transaction tr, Database db, string name) where T : Autodesk.Civil.DatabaseServices.Entity
        {
            var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
            return space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<T>().Single(e => e.Name == name);
        }

        [Fact]
        public void ProjectExplorerOpensTheWindowAndCloseCommandClosesIt()
        {
            // A new drawing, with one typed line that opens the explorer.
            string output = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            try
            {
                Form form = Explorer();
                // The window must exist and be visible. The host's output is the failure message.
                Assert.True(form != null && form.Visible, output);
                Assert.DoesNotContain("Error", output);
            }
            finally
            {
                // Runs in finally so that a failed assert still leaves no window for the next
                // test.
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
            // Checked after the finally, so this confirms that the close command really removed
            // the form from the open forms.
            Assert.Null(Explorer());
        }

        // Closed, the explorer writes its last-used preferences into the folder named after its version.
        [Fact]
        public void ClosedExplorerKeepsItsSettingsUnderItsVersion()
        {
            // Opening and then closing the window is what writes the preferences file. The output
            // of the opening run is kept for the assert message.
            string output = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");

            // The expected file lies under the fixture's scratch config folder, which stands in
            // for the application-data folder, then under the explorer's own Autodesk\Project
            // Explorer\13.9\Settings subfolders.
            string file = Path.Combine(ProjectExplorer055Collection.SettingsFolder.Scratch, "config") + "\\Autodesk\\Project Explorer\\13.9\\Settings\\LastUsedPreferencesStyle_MainWindow.xmpp";
            Assert.True(File.Exists(file), output);
        }

        /// <summary>
        /// Each expected cell value is read from the drawing through the civil API and formatted as
        /// the list formats it. The test therefore checks what the window shows against the objects
        /// themselves rather than against fixed numbers.
        /// </summary>
        [Fact]
        public void TabsListTheDrawingsObjectsWithTheirValues()
        {
            string output = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            try
            {
                Form form = Explorer();
                Assert.True(form != null, output);
                // The host has opened the drawing as the active document. Its database is read
                // again here, because ids from the file built in MakeDrawing belong to that
                // builder database.
                var db = CoreApp.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // Formats with a fixed number of decimals in the invariant culture. For
                    // example, 100 with 4 places gives "100.0000", whatever culture the machine
                    // uses.
                    string Fixed(double value, int places) => value.ToString("F" + places, CultureInfo.InvariantCulture);

                    OpenTab(form, "tPageAlignments");
                    var alignments = Find<ListView>(form, "lvAlignments");
                    Assert.Equal(Fixed(Named<Alignment>(tr, db, "CL").Length, 4), Cell(alignments, "CL", "LAYS_Length"));
                    // CL's first profile is FG. Its maximum elevation is listed under the FG row
                    // of the same alignments list.
                    var profile = (Profile)tr.GetObject(Named<Alignment>(tr, db, "CL").GetProfileIds()[0], OpenMode.ForRead);
                    Assert.Equal(Fixed(profile.ElevationMax, 3), Cell(alignments, "FG", "LAYS_Maximum_Elevation"));

                    OpenTab(form, "tPageSurfaces");
                    var surface = Named<TinSurface>(tr, db, "EG");
                    Assert.Equal(surface.GetGeneralProperties().NumberOfPoints.ToString(), Cell(Find<ListView>(form, "lvSurfaces"), "EG", "LAYS_Points"));

                    OpenTab(form, "tPagePointGroups");
                    // Single expects the drawing to hold exactly one point group.
                    var group = (PointGroup)tr.GetObject(CivilDocument.GetCivilDocument(db).PointGroups.Cast<ObjectId>().Single(), OpenMode.ForRead);
                    Assert.Equal(group.PointsCount.ToString(), Cell(Find<ListView>(form, "lvPointGroups"), "Survey", "LAYS_Points"));

                    OpenTab(form, "tPagePipeNetworks");
                    var network = Named<Network>(tr, db, "Storm");
                    var networks = Find<ListView>(form, "lvPipeNetworks");
                    // Storm holds 2 structures and 1 pipe, so the expected cells are "2" and "1".
                    Assert.Equal(network.GetStructureIds().Count.ToString(), Cell(networks, "Storm", "LAYS_Structures"));
                    Assert.Equal(network.GetPipeIds().Count.ToString(), Cell(networks, "Storm", "LAYS_Pipes"));
                }
            }
            finally
            {
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        /// <summary>
        /// The structure sizes are stored as part data fields of S-1. The drawing is changed when
        /// the host activates it, and the test then checks that the structures grid reads those
        /// fields.
        /// </summary>
        [Fact]
        public void StructuresTabShowsConeAndFrameHeightFromTheirOwnFields()
        {
            // S-1 is given its sizes once the drawing is open, before the command: cone 1.25, frame 0.3.
            Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler size = (s, e) =>
            {
                // Runs in the host's DocumentActivated event, so the drawing is already open as a
                // document when the fields are added and committed.
                using (var tr = e.Document.Database.TransactionManager.StartTransaction())
                {
                    // ConeHeight 1.25 and RectangularOpeningHeight 0.3 are added. The grid shows
                    // the second one under its frame height column, each with three decimals.
                    var fields = Named<Structure>(tr, e.Document.Database, "S-1").PartData.Fields;
                    fields.Add(new PartDataField { Context = PartContextType.ConeHeight, Value = 1.25 });
                    fields.Add(new PartDataField { Context = PartContextType.RectangularOpeningHeight, Value = 0.3 });
                    tr.Commit();
                }
            };
            // The handler is attached only around the opening run and is detached in finally, so
            // later tests' drawings are not changed.
            CoreApp.DocumentManager.DocumentActivated += size;
            string output;
            try
            {
                output = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            }
            finally
            {
                CoreApp.DocumentManager.DocumentActivated -= size;
            }
            try
            {
                Form form = Explorer();
                Assert.True(form != null, output);
                OpenTab(form, "tPagePipeNetworks");
                var networks = Find<ListView>(form, "lvPipeNetworks");
                // Storm is selected in the networks list before the structures sub-tab is chosen.
                // The sub-tab lists the structures of the selected network.
                networks.SelectedIndices.Add(Row(networks, "Storm").Index);
                Find<TabControl>(form, "tCtrlPipeNetworks").SelectedTab = Find<TabPage>(form, "tPageStructures");
                // Calling OpenTab again on the already selected tab only pumps messages, so that
                // the structures list can fill on its timers.
                OpenTab(form, "tPagePipeNetworks");
                var structures = Find<ListView>(form, "lvStructures");
                // Expected as "1.250" and "0.300", the field values written with three decimals.
                Assert.Equal("1.250", Cell(structures, "S-1", "Cone Height"));
                Assert.Equal("0.300", Cell(structures, "S-1", "LAYS_Frame_Height"));
            }
            finally
            {
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        [Fact]
        public void RenameInTheAlignmentsGridWritesTheNameToTheDrawing()
        {
            string output = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            // Held outside the try so that finally can detach it even if the test fails before or
            // after it is attached.
            EventHandler answer = null;
            try
            {
                Form form = Explorer();
                Assert.True(form != null, output);
                OpenTab(form, "tPageAlignments");
                var alignments = Find<ListView>(form, "lvAlignments");
                // CL's row is selected first. The double-click below carries no location, so the
                // selection and the cursor placed over the name cell are all it has to go by.
                ListViewItem row = Row(alignments, "CL");
                alignments.SelectedIndices.Add(row.Index);
                // A double-click on the name cell opens the value dialog; the new name is typed there.
                Cursor.Position = alignments.PointToScreen(new System.Drawing.Point(row.SubItems[0].Bounds.Left + 5, row.SubItems[0].Bounds.Top + row.SubItems[0].Bounds.Height / 2));
                // The dialog opened by the double-click runs its own message loop, which keeps
                // raising Idle. This handler waits until the visible EditStringForm appears, types
                // the new name into it and presses OK. Before the dialog shows, it returns without
                // doing anything.
                answer = (s, e) =>
                {
                    Form dialog = WinApp.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "EditStringForm" && f.Visible);
                    if (dialog == null)
                        return;
                    Find<TextBox>(dialog, "tbValue").Text = "CL-Main";
                    Find<Button>(dialog, "btnOk").PerformClick();
                };
                WinApp.Idle += answer;
                // OnDoubleClick is protected, so it is invoked by reflection on the list. This
                // raises the list's DoubleClick handlers as a user's double-click would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alignments, new object[] { EventArgs.Empty });

                var db = CoreApp.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                    // Exactly one alignment is left in model space and it carries the new name, so
                    // the rename changed CL and added nothing.
                    Assert.Equal(new[] { "CL-Main" }, space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Alignment>().Select(a => a.Name));
                }
                // The list also shows the new name. Row fails the test if CL-Main is not listed.
                Row(alignments, "CL-Main");
            }
            finally
            {
                WinApp.Idle -= answer;
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        [Fact]
        public void OpenInProjectExplorerShowsTheSelectionInTheOneWindow()
        {
            // The drawing path is kept, because the pick handler needs the document to be open
            // before it can select.
            string drawing = MakeDrawing();
            // The surface is picked in the drawing before the command, as the user would.
            Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler pick = (s, e) =>
                e.Document.Editor.SetImpliedSelection(CivilDocument.GetCivilDocument(e.Document.Database).GetSurfaceIds().Cast<ObjectId>().ToArray());
            // On activation, the handler sets the editor's implied selection to every surface id,
            // here only EG, as if the user had picked it before the commands.
            CoreApp.DocumentManager.DocumentActivated += pick;
            string output;
            try
            {
                // Both commands run in one host run. The second finds the window the first opened,
                // with the selection still in place.
                output = ProjectExplorer055Tests.Run(drawing, "ProjectExplorer\nAeccOpenInProjectExplorer\n");
            }
            finally
            {
                CoreApp.DocumentManager.DocumentActivated -= pick;
            }
            try
            {
                Assert.DoesNotContain("Error", output);
                // Exactly one explorer window exists, so the second command reused the open window
                // instead of opening another.
                Form form = Assert.Single(WinApp.OpenForms.Cast<Form>(), f => f.Name == FormName);
                // The selection decides which tab comes forward. For a surface, that is the
                // surfaces tab.
                Assert.Same(Find<TabPage>(form, "tPageSurfaces"), Find<TabControl>(form, "tCtrlExplorerForm").SelectedTab);
                OpenTab(form, "tPageSurfaces");
                var surfaces = Find<ListView>(form, "lvSurfaces");
                // Only EG is selected in the surfaces list.
                Assert.Equal(new[] { "EG" }, surfaces.SelectedIndices.Cast<int>().Select(i => surfaces.Items[i].Text));
            }
            finally
            {
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        [Fact]
        public void RunProjectExplorerActionsWithNoSavedSetsEndsCleanly()
        {
            // The first newline ends the command and the second answers its prompt. With no saved
            // sets, the command must finish without an error and without opening the window.
            string output = ProjectExplorer055Tests.Run(MakeDrawing(), "AeccRunProjectExplorerActions\n\n");
            Assert.DoesNotContain("Error in command", output);
            Assert.Null(Explorer());
        }

        // A profile view squeezed to less than its 100-pixel margin, as minimizing the window
        // leaves it, is left blank; the window's thread is stopped if the drawing never ends.
        [Fact]
        public void ProfileViewOfANarrowPaneIsDrawnWithoutHanging()
        {
            string output = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            // The test's own thread, kept so that the watchdog can abort it.
            var window = System.Threading.Thread.CurrentThread;
            var drawn = new System.Threading.ManualResetEvent(false);
            bool stopped = false;
            // A background watchdog that waits up to 30 seconds for the drawn event. If the event
            // is not set in time, it records the failure and aborts the test thread, which breaks
            // any drawing loop that never ends. Being a background thread, it does not keep the
            // process alive.
            var watch = new System.Threading.Thread(() =>
            {
                if (drawn.WaitOne(TimeSpan.FromSeconds(30)))
                    return;
                stopped = true;
                window.Abort();
            }) { IsBackground = true };
            try
            {
                Form form = Explorer();
                Assert.True(form != null, output);
                OpenTab(form, "tPageAlignments");
                var alignments = Find<ListView>(form, "lvAlignments");
                // CL is selected so that the profile view has an alignment to draw. The tab is
                // pumped again so the view draws once at its normal width.
                alignments.SelectedIndices.Add(Row(alignments, "CL").Index);
                OpenTab(form, "tPageAlignments");
                // Started only now, so the 30 seconds count from the resize alone.
                watch.Start();
                // 80 pixels is less than the view's 100-pixel margin. The resize runs the box's
                // handlers on this thread, so a redraw that never ends would hold this line until
                // the watchdog aborts it.
                Find<PictureBox>(form, "pBoxProfileView").Width = 80;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Cancels the abort so the thread keeps running into finally and the assert below,
                // instead of ending the test with the abort.
                System.Threading.Thread.ResetAbort();
            }
            finally
            {
                // Set in every case. After a normal resize, this lets the watchdog return before
                // its 30 seconds are up.
                drawn.Set();
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
            // stopped is true only when the watchdog had to abort the thread.
            Assert.False(stopped, "The profile view of a narrow pane never finished drawing.");
        }
    }

    /// <summary>
    /// The explorer's tests run one at a time, with the application-data folder (where the
    /// explorer keeps its last-used styles) pointed at a temporary folder before the first of them
    /// loads the explorer: APPDATA on Windows, XDG_CONFIG_HOME under Mono.
    /// </summary>
    [CollectionDefinition("055 explorer")]
    public class ProjectExplorer055Collection : ICollectionFixture<ProjectExplorer055Collection.SettingsFolder>
    {
        /// <summary>
        /// The collection fixture. xUnit creates it once before the first test of the collection
        /// runs.
        /// </summary>
        public sealed class SettingsFolder
        {
            /// <summary>
            /// Static, so it is computed once per process when the class is first used. Tests in
            /// both test classes read it directly to build their folders.
            /// </summary>
            public static readonly string Scratch = Path.Combine(Path.GetTempPath(), "pe055_" + Guid.NewGuid().ToString("N"));

            public SettingsFolder()
            {
                // The folder has to exist before the explorer writes its settings files into it.
                Directory.CreateDirectory(Path.Combine(Scratch, "config"));
                // Both variables are set to the same folder, which covers either way of looking up
                // the application-data folder. Environment.SetEnvironmentVariable changes only
                // this process.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Scratch, "config"));
                Environment.SetEnvironmentVariable("APPDATA", Path.Combine(Scratch, "config"));
            }
        }
    }

    /// <summary>
    /// The project explorer's object-set actions run from the start, and its styles saved and read
    /// back under the application-data folder.
    /// </summary>
    [Collection("055 explorer")]
    public class ProjectExplorerActions055Tests
    {
        /// <summary>
        /// The explorer's assembly. Every reflection helper below looks its types up here.
        /// </summary>
        private static readonly System.Reflection.Assembly Part = typeof(ProjectExplorerApplication).Assembly;
        private static readonly string Scratch = ProjectExplorer055Collection.SettingsFolder.Scratch;

        /// <summary>
        /// The true argument makes GetType throw when the type is missing, so a renamed type fails
        /// the test instead of returning null.
        /// </summary>
        private static Type PartType(string name) => Part.GetType("ObreRel.C3D.ProjectExplorer." + name, true);

        /// <summary>
        /// Creates an instance of an explorer type, reaching non-public constructors too. The
        /// constructor is chosen by the runtime types of the arguments given.
        /// </summary>
        private static object New(string type, params object[] args) =>
            Activator.CreateInstance(PartType(type), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args, null);

        /// <summary>
        /// A Type as the target means a static call, which is invoked with a null instance. Any
        /// other object means an instance call on that object. The method is found by name alone,
        /// so an overloaded name throws AmbiguousMatchException. Out and ref arguments are written
        /// back into the args array, which is how the style readers below return what they read.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(method, BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Sets an instance property by name, public or not.
        /// </summary>
        private static void Set(object target, string property, object value) =>
            target.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

        /// <summary>
        /// Builds a List of an element type known only at run time and returns it as an IList.
        /// Elements of internal types can then be added, and the list passed where the explorer
        /// expects its typed list.
        /// </summary>
        private static IList ListOf(Type element) => (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(element));

        /// <summary>
        /// A drawing with alignment "CL" and one object set per name given, each holding the
        /// alignment and writing a text report (named after the set) into the given folder; the
        /// sets are saved as the explorer saves them.
        /// </summary>
        private static string MakeDrawingWithReportSets(string outputFolder, params string[] setNames) =>
            MakeDrawingWithSets(outputFolder, "GenerateReportToTextFile", setNames);

        /// <summary>As above, the sets running the named action instead of the text report.</summary>
        private static string MakeDrawingWithSets(string outputFolder, string action, params string[] setNames) =>
            MakeDrawingWithSets(outputFolder, action, db => AddAlignment(db, "CL", new Point3d(100, 0, 0)), setNames);

        /// <summary>
        /// As above, each set holding the object that <paramref name="content"/> adds to the drawing
        /// instead of alignment "CL".
        /// </summary>
        private static string MakeDrawingWithSets(string outputFolder, string action, Func<Database, ObjectId> content, params string[] setNames)
        {
            // The content is built in a bare database and saved. Its handle is what carries it
            // across, because an ObjectId only holds within one database session.
            var db = new Database(true, true);
            ObjectId item = content(db);
            // A fixed name inside the output folder. The export tests leave out "sets.dwg" when
            // they look for the drawing an action wrote.
            string path = Path.Combine(outputFolder, "sets.dwg");
            db.SaveAs(path, DwgVersion.Current);

            // Opened as a document so that the explorer's writers work on an open database. Tests
            // that call MakeDrawingWithSets and then read MdiActiveDocument get this drawing.
            var document = CoreApp.DocumentManager.Open(path);
            Type actionType = PartType("ObjectSetAction");
            Type itemType = PartType("CvxObjectSetItem");
            IList sets = ListOf(PartType("CvxObjectSet"));
            // One item list per set, kept parallel to sets by index. The explorer writes both to
            // the drawing below.
            IList itemLists = ListOf(typeof(System.Collections.Generic.List<>).MakeGenericType(itemType));
            foreach (string name in setNames)
            {
                // The action is parsed from its name into the explorer's ObjectSetAction enum.
                // Parse throws on a name the enum does not have.
                object set = New("CvxObjectSet", name, name, Enum.Parse(actionType, action));
                Set(set, "Name", name);
                // The trailing separator matters because the report files land directly in the
                // folder, named after the set, for example "Alignment report.txt" in the output
                // folder.
                Set(set, "OutputPath", outputFolder + Path.DirectorySeparatorChar);
                sets.Add(set);
                IList items = ListOf(itemType);
                // Maps the handle saved in the bare database to the object's id in the opened
                // document. Every set holds that same single object.
                items.Add(New("CvxObjectSetItem", document.Database.GetObjectId(false, item.Handle, 0), string.Empty));
                itemLists.Add(items);
            }
            Type netApi = PartType("NetApi");
            // Both writers return how many entries they wrote. With three set names, each must
            // return 3.
            Assert.Equal(setNames.Length, Call(netApi, "WriteObjectSetsToNOD", sets));
            Assert.Equal(setNames.Length, Call(netApi, "WriteObjectSetItemsToNOD", itemLists));
            // Saved over the same file, so the host reads the sets from the named objects
            // dictionary when it opens the path.
            document.Database.SaveAs(path, DwgVersion.Current);
            return path;
        }

        /// <summary>
        /// Creates an alignment with one tangent from the origin to the given end point. With the
        /// usual end (100,0), it starts at station 0+000.00, ends at 0+100.00 and is 100.0000 long,
        /// as the reports expect.
        /// </summary>
        private static ObjectId AddAlignment(Database db, string name, Point3d end, string description = "")
        {
            ObjectId id = Alignment.Create(CivilDocument.GetCivilDocument(db), name, ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var alignment = (Alignment)tr.GetObject(id, OpenMode.ForWrite);
                alignment.Entities.AddFixedLine(new Point3d(0, 0, 0), end);
                alignment.Description = description;
                tr.Commit();
            }
            return id;
        }

        /// <summary>
        /// Gives each test its own empty folder under the scratch folder. This lets a test use
        /// SingleOrDefault on the files it finds there.
        /// </summary>
        private static string NewFolder()
        {
            string folder = Path.Combine(Scratch, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void RunProjectExplorerActionsWritesTheSavedSetsReport()
        {
            // The set's text report is named after the set and written into this folder.
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithReportSets(outputFolder, "Alignment report");

            // Enter takes the set-selection prompt's default, all sets.
            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            // Set name plus ".txt", inside the set's output path.
            string reportFile = Path.Combine(outputFolder, "Alignment report.txt");
            Assert.True(File.Exists(reportFile), output);
            string report = File.ReadAllText(reportFile);
            Assert.Contains("Alignment report", report);
            // The alignment's row: name, start and end stations, length.
            Assert.Matches(@"CL\s.*0\+000\.00\s+0\+100\.00\s+100\.0000", report);
            // The host prints this text when a command fails, so its absence means the action
            // finished.
            Assert.DoesNotContain("Error in command", output);
        }

        [Fact]
        public void PdfReportOfASavedSetKeepsEachLetterClearOfTheOthers()
        {
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithSets(outputFolder, "GenerateReportToPDFFile", "Alignment PDF");

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            // SingleOrDefault gives null when no PDF was written, and the assert then shows the
            // host's output.
            string file = Directory.GetFiles(outputFolder, "*.pdf").SingleOrDefault();
            Assert.True(file != null, output);
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(file))
            {
                foreach (var page in pdf.GetPages())
                {
                    // Whitespace glyphs are dropped, so that a space's box lying against its
                    // neighbours does not count.
                    var boxes = page.Letters.Where(l => l.Value.Trim().Length > 0).Select(l => l.GlyphRectangle).ToList();
                    // Two letters overlap where their boxes share more than a sliver each way.
                    int over = boxes.SelectMany((a, i) => boxes.Skip(i + 1).Where(b =>
                        Math.Min(a.Right, b.Right) - Math.Max(a.Left, b.Left) > 0.5 && Math.Min(a.Top, b.Top) - Math.Max(a.Bottom, b.Bottom) > 0.5)).Count();
                    // Every pair of boxes is compared once, through Skip(i + 1). A pair counts
                    // only when the boxes overlap by more than 0.5 both across and up. Two boxes
                    // that share 0.4 across and 3 up therefore do not count.
                    Assert.True(over == 0, over + " of " + boxes.Count + " letters overlap on page " + page.Number);
                }
                // The alignment's row: name, start and end stations, length.
                string[] words = pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text).ToArray();
                // Whole words are used, so each value has to appear as one word on a page.
                Assert.All(new[] { "CL", "0+000.00", "0+100.00", "100.0000" }, value => Assert.Contains(value, words));
            }
        }

        [Fact]
        public void ActionsChosenByNameRunOnlyTheSetsTheMaskMatches()
        {
            string outputFolder = NewFolder();
            // Three sets. Two of them start with "road" in different cases, and one does not.
            string drawing = MakeDrawingWithReportSets(outputFolder, "Road A", "Sewer", "road B");

            // The name mode's keyword as the prompt shows it, then a mask matched without regard to case.
            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\nENUM_HeadlessSelectionMode_Name\nROAD*\n");

            // "ROAD*" matches "Road A" and "road B" regardless of case, so exactly those two
            // reports are written and "Sewer.txt" is not.
            Assert.True(File.Exists(Path.Combine(outputFolder, "Road A.txt")), output);
            Assert.True(File.Exists(Path.Combine(outputFolder, "road B.txt")), output);
            Assert.False(File.Exists(Path.Combine(outputFolder, "Sewer.txt")), output);
        }

        [Fact]
        public void ExportTo2dDwgFileWritesTheSetsAlignmentToADrawing()
        {
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithSets(outputFolder, "ExportTo2dDWGFile", "Alignment export");

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            // The 2D export is any DWG in the folder other than the drawing that holds the sets.
            string exported = Directory.GetFiles(outputFolder, "*.dwg").SingleOrDefault(f => Path.GetFileName(f) != "sets.dwg");
            Assert.True(exported != null, output);
            // With false, the database is created without default tables. It is filled by
            // ReadDwgFile: the file is opened read-shared, code-page conversion is allowed, and
            // the password is empty.
            var db = new Database(false, true);
            db.ReadDwgFile(exported, FileShare.Read, true, string.Empty);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                // The alignment's tangent, (0,0)-(100,0), as a line of the written drawing.
                Assert.Contains(space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Line>(),
                    l => l.StartPoint.DistanceTo(new Point3d(0, 0, 0)) < 1e-6 && l.EndPoint.DistanceTo(new Point3d(100, 0, 0)) < 1e-6);
            }
            Assert.DoesNotContain("Error in command", output);
        }

        // A closed polyline whose closing segment is an arc is written to the 2D drawing with that arc.
        [Fact]
        public void DwgExportKeepsTheClosingArcOfAClosedPolyline()
        {
            // A closed 20 x 10 rectangle. Vertex 3 at (0,10) has bulge 0.5, so the closing segment
            // back to (0,0) is an arc. A bulge is the tangent of a quarter of the included angle,
            // so 0.5 gives about 106.26 degrees.
            var source = new Polyline { Closed = true };
            var corners = new[] { new Point2d(0, 0), new Point2d(20, 0), new Point2d(20, 10), new Point2d(0, 10) };
            for (int i = 0; i < corners.Length; i++)
                source.AddVertexAt(i, corners[i], i == 3 ? 0.5 : 0, 0, 0);
            // ExportPolylinePoints is static. The export's display style is a default
            // ExportDisplayStyle.
            object exported = Call(PartType("CvxOutputTools"), "ExportPolylinePoints", New("ExportDisplayStyle"), source);

            var db = new Database(true, true);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                // The exported points are written back as a polyline into a new drawing's model
                // space, with the container set to Export2d mode.
                var id = (ObjectId)Call(PartType("CvxOutputTools"), "CreatePolyline2d", tr, space, db, exported, New("DwgExportContainer", Enum.Parse(PartType("DwgOutputMode"), "Export2d")));
                // The bulge at vertex 3 must come back unchanged as 0.5, which means the arc of
                // the closing segment was kept.
                Assert.Equal(0.5, ((Polyline)tr.GetObject(id, OpenMode.ForRead)).GetBulgeAt(3));
            }
        }

        [Fact]
        public void ModelSpaceTableActionInsertsATableWithTheSetsRows()
        {
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithSets(outputFolder, "ExportToModelSpaceTable", "Alignment table");

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            // The table action inserts into the drawing the host has open, which is the active
            // document after the run.
            var db = CoreApp.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                var tables = space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Table>().ToList();
                Assert.True(tables.Count > 0, output);
                // Reads every cell of every table as text, one list per row, so that rows from the
                // title and the data can be searched alike.
                var rows = tables.SelectMany(table => Enumerable.Range(0, table.Rows.Count)
                    .Select(r => Enumerable.Range(0, table.Columns.Count).Select(c => table.Cells[r, c].TextString).ToList())).ToList();
                // The title row, then the alignment's row: name, start and end stations, length.
                Assert.Contains(rows, row => row.Contains("Alignment table"));
                // The first cell holds the name. The stations and the length can be in any of the
                // other cells.
                Assert.Contains(rows, row => row[0] == "CL" && row.Contains("0+000.00") && row.Contains("0+100.00") && row.Contains("100.0000"));
            }
            Assert.DoesNotContain("Error in command", output);
        }

        /// <summary>
        /// Reads the explorer's private static folder for last-used styles. The assert proves it
        /// was computed under the fixture's config folder, which means the fixture ran before the
        /// explorer was loaded.
        /// </summary>
        private static string SettingsFolder()
        {
            string folder = (string)typeof(ProjectExplorerApplication)
                .GetField("FilePathForLastUsedSpecialStyles", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.StartsWith(Path.Combine(Scratch, "config"), folder);
            return folder;
        }

        [Fact]
        public void PreferencesStyleSavedUnderApplicationDataReadsBackItsSettings()
        {
            // The file name is appended directly to the folder string.
            string file = SettingsFolder() + "LastUsedPreferencesStyle_MainWindow.xmpp";

            // Removed afterwards, so the explorer's other tests start from the default settings.
            using (new Deleting(file))
            {
                // Values that differ from the defaults are set, so that reading them back shows
                // they came from the file.
                var style = (PreferencesStyle)New("PreferencesStyle");
                style.UiShowParcels = false;
                style.UiLayoutStyleIsPersistent = false;
                style.QuickReportFileName = "Quick {Object_Name}";
                style.IncrementReportVersionBy = 2;
                Assert.True((bool)Call(style, "WritePreferencesToFile", file));

                // The second argument is replaced by the style that was read, and Call returns it
                // in args[1].
                var args = new object[] { file, New("PreferencesStyle") };
                Assert.True((bool)Call(New("PreferencesStyle"), "ReadPreferencesStyleFromFile", args));
                var read = (PreferencesStyle)args[1];
                Assert.False(read.UiShowParcels);
                Assert.False(read.UiLayoutStyleIsPersistent);
                Assert.Equal("Quick {Object_Name}", read.QuickReportFileName);
                Assert.Equal(2, read.IncrementReportVersionBy);
                // UiShowAlignments was never changed and reads back true, so the settings that
                // were not set keep their defaults.
                Assert.True(read.UiShowAlignments);
            }
        }

        [Fact]
        public void OlderFormatLayoutStyleFileIsImported()
        {
            // A layout style file as the older format wrote it.
            var legacy = (ObreRel.C3D.ProjectExplorer.LegacyStyles.LayoutStyle)New("LegacyStyles.LayoutStyle");
            // Three values of different kinds (an integer, a double and a string) are set in the
            // older style, to be looked for after import.
            legacy.WorldDecimalPlaces = 2;
            legacy.AlignmentIntervalTangent = 12.5;
            legacy.GenericLabelNone = "(nothing)";
            string file = SettingsFolder() + "LastUsedLayoutStyle_MainWindow.xmpt";
            using (new Deleting(file))
            {
                using (var writer = new StreamWriter(file))
                    new System.Xml.Serialization.XmlSerializer(legacy.GetType(), "LayoutStyle.v5").Serialize(writer, legacy);

                object style = New("LayoutStyle");
                // The third argument is passed as true. As with the preferences reader, the
                // imported style comes back in args[1].
                var args = new object[] { file, style, true };
                Assert.True((bool)Call(style, "ReadLayoutStyleFromFile", args));
                var read = (ObreRel.C3D.ProjectExplorer.LayoutStyle)args[1];
                Assert.Equal(2, read.WorldDecimalPlaces);
                Assert.Equal(12.5, read.AlignmentIntervalTangent);
                Assert.Equal("(nothing)", read.GenericLabelNone);
            }
        }

        [Fact]
        public void ExportTo2dDwgFileWritesTheReferencesOfTheSetsBlock()
        {
            string outputFolder = NewFolder();
            // The set holds the block definition TREE, a circle of radius 1. Model space holds one
            // reference to it at (10,5,0).
            string drawing = MakeDrawingWithSets(outputFolder, "ExportTo2dDWGFile", db =>
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var tree = new BlockTableRecord { Name = "TREE" };
                    ObjectId block = ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(tree);
                    tr.AddNewlyCreatedDBObject(tree, true);
                    var circle = new Circle(Point3d.Origin, Vector3d.ZAxis, 1);
                    tree.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                    var reference = new BlockReference(new Point3d(10, 5, 0), block);
                    space.AppendEntity(reference);
                    tr.AddNewlyCreatedDBObject(reference, true);
                    tr.Commit();
                    // The block definition's id is returned, not the reference's, so the set's
                    // item is the block.
                    return block;
                }
            }, "Block export");

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            string exported = Directory.GetFiles(outputFolder, "*.dwg").SingleOrDefault(f => Path.GetFileName(f) != "sets.dwg");
            Assert.True(exported != null, output);
            var written = new Database(false, true);
            written.ReadDwgFile(exported, FileShare.Read, true, string.Empty);
            using (var tr = written.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(written), OpenMode.ForRead);
                // The written drawing must hold exactly one block reference. SingleOrDefault gives
                // null for none and throws for several.
                var reference = space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<BlockReference>().SingleOrDefault();
                Assert.True(reference != null, output);
                Assert.Equal("TREE", reference.Name);
                // The reference keeps its block's name and its insertion point (10,5,0).
                Assert.Equal(new Point3d(10, 5, 0), reference.Position);
            }
        }

        [Fact]
        public void XlsxReportWrittenOverALargerOlderFileReadsBack()
        {
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithSets(outputFolder, "GenerateReportToXLSXFile", "Alignment book");
            // The report of an earlier run, larger than the one written now.
            string file = Path.Combine(outputFolder, "Alignment book.xlsx");
            // 1 << 20 is 1,048,576 bytes of 'x'. This is not a workbook, and it is larger than the
            // report that replaces it.
            File.WriteAllBytes(file, Enumerable.Repeat((byte)'x', 1 << 20).ToArray());

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            // A smaller file means the report replaced the old bytes instead of writing over their
            // start and leaving the rest.
            Assert.True(new FileInfo(file).Length < 1 << 20, output);
            // The workbook must also open, and one of its used cells must hold "CL".
            using (var book = new XLWorkbook(file))
                Assert.Contains(book.Worksheets.SelectMany(s => s.CellsUsed()), c => c.GetString() == "CL");
        }

        [Fact]
        public void CsvReportKeepsADescriptionHoldingTheDelimiterInOneCell()
        {
            string outputFolder = NewFolder();
            // The description holds the comma that also separates the CSV cells.
            string drawing = MakeDrawingWithSets(outputFolder, "GenerateReportToCsvFile", db => AddAlignment(db, "CL", new Point3d(100, 0, 0), "Main line, north"), "Alignment list");

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            string file = Path.Combine(outputFolder, "Alignment list.csv");
            Assert.True(File.Exists(file), output);
            // The description is quoted as one cell. The row therefore starts with CL, then "Main
            // line, north" in quotes, then a comma.
            Assert.Contains(File.ReadAllLines(file), line => line.StartsWith("CL,\"Main line, north\","));
        }

        [Fact]
        public void HtmlReportMadeUnderACommaDecimalCultureWritesItsLengthsWithAPoint()
        {
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithSets(outputFolder, "GenerateReportToHTMLFile", "Alignment page");
            // The test thread's culture is saved so that finally can restore it for the tests that
            // follow.
            CultureInfo culture = CultureInfo.CurrentCulture;
            string output;
            try
            {
                // German formatting writes 0.2 as "0,2". The run below takes place on this thread
                // with that culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            string file = Path.Combine(outputFolder, "Alignment page.htm");
            Assert.True(File.Exists(file), output);
            // The default cell padding, 0.2 cm.
            string page = File.ReadAllText(file);
            // The padding must appear as "0.2cm" and never as "0,2cm". The HTML is written with a
            // point whatever the culture.
            Assert.Contains("0.2cm", page);
            Assert.DoesNotContain("0,2cm", page);
        }

        // An alignment brought in from another program keeps the import's date, here with its
        // time, in a record of its own.
        [Fact]
        public void ReportOfAnImportedAlignmentWhoseDateHoldsATimeIsWritten()
        {
            string outputFolder = NewFolder();
            string drawing = MakeDrawingWithSets(outputFolder, "GenerateReportToTextFile", db =>
            {
                ObjectId id = AddAlignment(db, "CL", new Point3d(100, 0, 0));
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var alignment = (Alignment)tr.GetObject(id, OpenMode.ForWrite);
                    // The record lives in the alignment's extension dictionary, which has to exist
                    // before it can be opened.
                    alignment.CreateExtensionDictionary();
                    var dictionary = (DBDictionary)tr.GetObject(alignment.ExtensionDictionary, OpenMode.ForWrite);
                    // Four text values. The first holds both a date and a time.
                    var values = new[] { "3/14/2021 10:22:00", "CL", "Design", "design.12da" }.Select(v => new TypedValue((int)DxfCode.Text, v));
                    var record = new Xrecord { Data = new ResultBuffer(values.ToArray()) };
                    // The record is stored under key "12D1" and registered with the transaction
                    // before the commit.
                    dictionary.SetAt("12D1", record);
                    tr.AddNewlyCreatedDBObject(record, true);
                    tr.Commit();
                }
                return id;
            }, "Imported");

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            string report = Path.Combine(outputFolder, "Imported.txt");
            Assert.True(File.Exists(report), output);
            // The usual alignment row is still written, so the record with the time did not stop
            // the report.
            Assert.Matches(@"CL\s.*0\+000\.00\s+0\+100\.00\s+100\.0000", File.ReadAllText(report));
        }

        // A block drawn in metres inserted into a millimetre drawing: the easting typed for it in
        // the explorer is where it goes.
        [Fact]
        public void EastingTypedForABlockOfOtherUnitsIsItsNewPosition()
        {
            string path = Path.Combine(NewFolder(), "block.dwg");
            // Drawing units are millimetres, while the block definition below is in metres. A
            // reference between them is scaled by the factor 1000.
            var db = new Database(true, true) { Insunits = UnitsValue.Millimeters };
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var tree = new BlockTableRecord { Name = "TREE", Units = UnitsValue.Meters };
                ObjectId block = ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(tree);
                tr.AddNewlyCreatedDBObject(tree, true);
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                var reference = new BlockReference(new Point3d(10, 5, 0), block);
                space.AppendEntity(reference);
                tr.AddNewlyCreatedDBObject(reference, true);
                tr.Commit();
            }
            db.SaveAs(path, DwgVersion.Current);
            // The saved drawing is opened as a document, and the reference's id is taken from that
            // database.
            var database = CoreApp.DocumentManager.Open(path).Database;
            ObjectId id;
            using (var tr = database.TransactionManager.StartTransaction())
                id = ((BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead)).Cast<ObjectId>()
                    .Single(i => tr.GetObject(i, OpenMode.ForRead) is BlockReference);

            // The easting is set to 250 through the explorer's block reference editor, with a
            // default layout style.
            Call(PartType("NetApi"), "SetBlockReferencePropertyDouble", id, Enum.Parse(PartType("EditableParams.BlockReferenceParams"), "Easting"), 250.0, New("LayoutStyle"));

            // The new X is exactly 250. Applying the unit factor 1000 either way would give 250000
            // or 0.25. Y and Z stay at 5 and 0.
            using (var tr = database.TransactionManager.StartTransaction())
                Assert.Equal(new Point3d(250, 5, 0), ((BlockReference)tr.GetObject(id, OpenMode.ForRead)).Position);
        }

        // The older drawings keep their sets under the first storage key, six values a set; a
        // report value of two parts names no report style of the set's own.
        [Fact]
        public void SetOfTheOldestStorageRunsWithTheGlobalReportStyle()
        {
            string outputFolder = NewFolder();
            // The set is first saved under the newer keys. Only its stored object is reused below.
            string drawing = MakeDrawingWithSets(outputFolder, "GenerateReportToTextFile", "unused");
            var database = CoreApp.DocumentManager.MdiActiveDocument.Database;
            using (var tr = database.TransactionManager.StartTransaction())
            {
                var nod = (DBDictionary)tr.GetObject(database.NamedObjectsDictionaryId, OpenMode.ForWrite);
                // The newer content record's second value is carried into the old record, so the
                // old set holds the same alignment.
                var items = ((Xrecord)tr.GetObject(nod.GetAt("3AMS_OBJECTSETS_CONTENT_R2023"), OpenMode.ForRead)).Data.AsArray();
                // Both newer keys are removed, so the drawing holds the set only under the old
                // keys.
                foreach (string key in new[] { "3AMS_OBJECTSETS_LIST_R2023", "3AMS_OBJECTSETS_CONTENT_R2023" })
                    nod.Remove(key);
                void Store(string key, params TypedValue[] values)
                {
                    var record = new Xrecord { Data = new ResultBuffer(values) };
                    nod.SetAt(key, record);
                    tr.AddNewlyCreatedDBObject(record, true);
                }
                // The list record: a count of 1, then the set's values. The last value, "|Old
                // report", has two parts, and the report file is named after its second part, "Old
                // report".
                Store("3AMS_OBJECTSETS_LIST", new TypedValue((int)DxfCode.Int32, 1), new TypedValue((int)DxfCode.Text, "Old set"),
                    new TypedValue((int)DxfCode.Text, string.Empty), new TypedValue((int)DxfCode.Text, "|False"),
                    new TypedValue((int)DxfCode.Text, outputFolder + Path.DirectorySeparatorChar), new TypedValue((int)DxfCode.Text, "|Old report"));
                // The content record: a count of 1, the alignment carried over, then 0 and an
                // empty string.
                Store("3AMS_OBJECTSETS_CONTENT", new TypedValue((int)DxfCode.Int32, 1), items[1], new TypedValue((int)DxfCode.Int32, 0), new TypedValue((int)DxfCode.Text, string.Empty));
                tr.Commit();
            }
            // Saved over the drawing's file so that the host's run reads the old keys.
            database.SaveAs(drawing, DwgVersion.Current);

            string output = ProjectExplorer055Tests.Run(drawing, "AeccRunProjectExplorerActions\n\n");

            string report = Path.Combine(outputFolder, "Old report.txt");
            Assert.True(File.Exists(report), output);
            // The report exists under the old set's name and holds the usual alignment row.
            Assert.Matches(@"CL\s.*0\+000\.00\s+0\+100\.00\s+100\.0000", File.ReadAllText(report));
        }

        // An object of a set erased while the explorer holds the set: the object before it in the
        // set is still written to the report.
        [Fact]
        public void ReportKeepsTheRowOfTheObjectBeforeAnErasedOne()
        {
            string outputFolder = NewFolder();
            MakeDrawingWithSets(outputFolder, "GenerateReportToTextFile", db =>
            {
                // CL2 is added but not returned, so the saved set holds only CL. CL2 is added to
                // the items list below.
                AddAlignment(db, "CL2", new Point3d(0, 50, 0));
                return AddAlignment(db, "CL", new Point3d(100, 0, 0));
            }, "unused");
            var database = CoreApp.DocumentManager.MdiActiveDocument.Database;
            IList items = ListOf(PartType("CvxObjectSetItem"));
            using (var tr = database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead);
                var alignments = space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Alignment>().ToList();
                foreach (string name in new[] { "CL", "CL2" })
                {
                    // Each alignment as one row of the set's table, without a table of its own.
                    object item = New("CvxObjectSetItem", alignments.Single(a => a.Name == name).ObjectId, string.Empty);
                    // With no sub-object table, each alignment is written as one row of the set's
                    // table.
                    Set(item, "SubObjectTableLayout", Enum.Parse(PartType("SubObjectTableLayout"), "None"));
                    items.Add(item);
                }
                // CL2 is erased after both items exist, so the items list still names it when the
                // report is written.
                tr.GetObject(alignments.Single(a => a.Name == "CL2").ObjectId, OpenMode.ForWrite).Erase();
                tr.Commit();
            }
            // The report style's lists are set up before the style is used.
            object reportStyle = New("ReportStyle");
            Call(reportStyle, "InitializeListVariables");
            string file = Path.Combine(outputFolder, "Report.txt");
            // The writer's arguments, in order: layout style, report style, items, file, title, 1,
            // object name, output type, an empty history list and a timer. QuickReports passes the
            // window's own history and timer in the same positions.
            object[] args = { New("LayoutStyle"), reportStyle, items, file, "Report", 1, "Report", Enum.Parse(PartType("ReportOutputType"), "TxtFile"),
                new System.Collections.Generic.List<int[]>(), new System.Windows.Forms.Timer() };

            Assert.True((bool)Call(PartType("CvxOutputTools"), "GenerateReportToFile", args));
            Assert.Matches(@"CL\s.*0\+000\.00\s+0\+100\.00\s+100\.0000", File.ReadAllText(file));
        }

        // The code set dialog in its options mode, given link code "Top" and point code "Crown",
        // gives both back when OK is pressed without a change.
        [Fact]
        public void CodeSetDialogForOptionsGivesBackTheLinkAndPointCodesItWasGiven()
        {
            string path = Path.Combine(NewFolder(), "codes.dwg");
            // An empty drawing is saved and opened, so the dialog has a document with the
            // "Standard" code set style.
            new Database(true, true).SaveAs(path, DwgVersion.Current);
            var database = CoreApp.DocumentManager.Open(path).Database;
            ObjectId styleId = CivilDocument.GetCivilDocument(database).Styles.CodeSetStyles["Standard"];
            using (var tr = database.TransactionManager.StartTransaction())
            {
                var style = (Autodesk.Civil.DatabaseServices.Styles.CodeSetStyle)tr.GetObject(styleId, OpenMode.ForWrite);
                // A link code, a point (marker) code and a shape code are added to the style. The
                // options mode's string names only the first two.
                style.Add(Autodesk.Civil.DatabaseServices.Styles.SubassemblySubentityStyleType.LinkType, "Top");
                style.Add(Autodesk.Civil.DatabaseServices.Styles.SubassemblySubentityStyleType.MarkerType, "Crown");
                style.Add(Autodesk.Civil.DatabaseServices.Styles.SubassemblySubentityStyleType.ShapeType, "Pave");
                tr.Commit();
            }
            // The dialog opens in its options mode with "Top,Crown" as its delimited string. The
            // using block disposes it.
            using (var form = (Form)New("CodeSetStyleForm", New("PreferencesStyle"), New("LayoutStyle"), styleId, Enum.Parse(PartType("CodeSetStyleFormMode"), "ForOptions"), "Top,Crown"))
            {
                // Mono keeps the selection of a list only once it has its window, which Windows
                // does not wait for: the lists get theirs before the dialog shows.
                foreach (string list in new[] { "lvLinkCodes", "lvPointCodes", "lvShapeCodes" })
                    Assert.NotEqual(IntPtr.Zero, ((ListView)form.GetType().GetField(list, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Handle);
                form.Show();
                // The OK handler is private and is called by reflection with a null sender.
                Call(form, "btnOk_Click", null, EventArgs.Empty);
                // The private string after OK is again "Top,Crown". The shape code Pave is not
                // added to it.
                Assert.Equal("Top,Crown", form.GetType().GetField("myDelimitedString", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
            }
        }

        // A catchment's row is written by the catchment columns, whatever the parcel columns hold.
        [Fact]
        public void CatchmentRowIsWrittenWithNoParcelColumnChecked()
        {
            string outputFolder = NewFolder();
            MakeDrawingWithSets(outputFolder, "GenerateReportToTextFile", db =>
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // A triangle with a description that only the catchment columns write.
                    var catchment = new Catchment { Name = "C-1", Description = "Hillside runoff" };
                    catchment.SetBoundary(new[] { new Point3d(0, 0, 0), new Point3d(20, 0, 0), new Point3d(20, 10, 0) });
                    ObjectId id = ((BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite)).AppendEntity(catchment);
                    tr.AddNewlyCreatedDBObject(catchment, true);
                    tr.Commit();
                    return id;
                }
            }, "unused");
            var database = CoreApp.DocumentManager.MdiActiveDocument.Database;
            IList items = ListOf(PartType("CvxObjectSetItem"));
            using (var tr = database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead);
                // The set's only item is the catchment in the opened drawing's model space.
                items.Add(New("CvxObjectSetItem", space.Cast<ObjectId>().Single(id => tr.GetObject(id, OpenMode.ForRead) is Catchment), string.Empty));
            }
            // A default layout style. Every one of its parcel columns is then unchecked on the
            // next line.
            object layoutStyle = New("LayoutStyle");
            ((DataColumnCollection)layoutStyle.GetType().GetProperty("ParcelDataColumns").GetValue(layoutStyle)).DataColumns.ForEach(column => column.IsChecked = false);
            object reportStyle = New("ReportStyle");
            Call(reportStyle, "InitializeListVariables");
            string file = Path.Combine(outputFolder, "Report.txt");
            object[] args = { layoutStyle, reportStyle, items, file, "Report", 1, "Report", Enum.Parse(PartType("ReportOutputType"), "TxtFile"),
                new System.Collections.Generic.List<int[]>(), new System.Windows.Forms.Timer() };

            Assert.True((bool)Call(PartType("CvxOutputTools"), "GenerateReportToFile", args));
            // The description appears in the report, so the catchment columns wrote the row.
            Assert.Contains("Hillside runoff", File.ReadAllText(file));
        }

        /// <summary>
        /// Opens the explorer on a drawing of the named report sets, each holding alignment "CL",
        /// and brings its object sets tab forward, whose lists fill on timers.
        /// </summary>
        private static Form ExplorerOnObjectSets(params string[] setNames)
        {
            // The explorer opens on a new folder's drawing, whose sets hold alignment CL.
            string output = ProjectExplorer055Tests.Run(MakeDrawingWithReportSets(NewFolder(), setNames), "ProjectExplorer\n");
            // The last visible, undisposed explorer window. A window closed by an earlier test may
            // still be listed.
            Form form = WinApp.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == "AeccC3dProjectExplorerForm" && f.Visible && !f.IsDisposed);
            Assert.True(form != null, output);
            ((TabControl)form.Controls.Find("tCtrlExplorerForm", true).Single()).SelectedTab = (TabPage)form.Controls.Find("tPageObjectSets", true).Single();
            // Pumps messages for roughly 0.4 s so that the object sets tab's timers can fill its
            // lists.
            for (int i = 0; i < 40; i++)
            {
                WinApp.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return form;
        }

        // The first set's alignment, compared with nothing, is shown with its set.
        [Fact]
        public void ObjectSetsTabShowsASetsAlignmentComparedWithNothing()
        {
            try
            {
                Form form = ExplorerOnObjectSets("A");
                // Assert.Single requires the items list to hold exactly one row, the first set's
                // only item.
                ListViewItem row = Assert.Single(((ListView)form.Controls.Find("lvObjectSetItems", true).Single()).Items.Cast<ListViewItem>());
                Assert.Contains("CL", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
            }
            finally
            {
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        // Set "C" copied and pasted below "A" twice: both pastes clone "C", though the first moved
        // it down the list.
        [Fact]
        public void SecondPasteOfACopiedSetClonesItAfterAPasteAboveIt()
        {
            try
            {
                // Three sets in the order A, B, C.
                Form form = ExplorerOnObjectSets("A", "B", "C");
                // Private instance members, used for the form's field, the sets' Name property and
                // its click handlers.
                const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
                var sets = (ListView)form.Controls.Find("lvObjectSets", true).Single();
                // Reads the names of the form's private set collection in order.
                string[] Names() => ((IList)form.GetType().GetField("objectSetsCollection", Any).GetValue(form)).Cast<object>()
                    .Select(set => (string)set.GetType().GetProperty("Name", Any).GetValue(set)).ToArray();
                // Selects only the row whose Tag equals the set's current index in the collection,
                // then calls the private menu handler. The index is looked up again on each call
                // because a paste shifts the sets after it.
                void Click(string handler, string setName)
                {
                    sets.SelectedItems.Clear();
                    sets.Items.Cast<ListViewItem>().Single(row => (int)row.Tag == Array.IndexOf(Names(), setName)).Selected = true;
                    form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // C is copied, and then A is the selected row for both pastes.
                Click("click_ObjectSetsMenuItem_Copy", "C");
                Click("click_ObjectSetsMenuItem_Paste", "A");
                Click("click_ObjectSetsMenuItem_Paste", "A");
                // The three original sets plus two pasted clones make 5.
                Assert.Equal(5, Names().Length);
                // A and B keep their order. Every other name starts with "C", so both pastes
                // cloned C.
                Assert.Equal(new[] { "A", "B" }, Names().Where(name => !name.StartsWith("C")).ToArray());
            }
            finally
            {
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        /// <summary>
        /// Deletes the file at the end of a using block, even when an assert failed. File.Delete
        /// does not throw when the file is already gone.
        /// </summary>
        private sealed class Deleting : IDisposable
        {
            private readonly string file;
            public Deleting(string file) => this.file = file;
            public void Dispose() => File.Delete(file);
        }
    }

    /// <summary>
    /// The explorer's quick report of the surfaces tab, from the start: the window's own menu
    /// builds the report items of the selected row, and the report writer the window calls
    /// writes them with the window's layout and quick-report styles. The drawing, made through
    /// the civil layer, holds TIN surface "EG" of one triangle at elevations 1, 2 and 3.
    /// </summary>
    [Collection("055 explorer")]
    public class ProjectExplorer055ReportsTests
    {
        /// <summary>
        /// Reaches public and private members, both instance and static, of the window and the
        /// explorer's types.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The only surface is one triangle. Its 2D area is 40 x 40 / 2 = 800, with 3 points, 1
        /// triangle, and elevations from 1 to 3.
        /// </summary>
        private static string MakeDrawing()
        {
            var db = new Database(true, true);
            ObjectId eg = TinSurface.Create(db, "EG");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var surface = (TinSurface)tr.GetObject(eg, OpenMode.ForWrite);
                surface.AddTriangle(new Point3d(0, 0, 1), new Point3d(40, 0, 2), new Point3d(40, 40, 3));
                tr.Commit();
            }
            string path = Path.Combine(Path.GetTempPath(), "pe055r_" + Guid.NewGuid().ToString("N") + ".dwg");
            db.SaveAs(path, DwgVersion.Current);
            return path;
        }

        /// <summary>
        /// Opens the explorer on a new drawing, selects "EG" in the surfaces list, takes the
        /// items of the list menu's quick report entry and writes one report per extension.
        /// </summary>
        private static string[] QuickReports(params (int type, string extension)[] outputs)
        {
            // Opens the explorer on a new drawing. The output of this run is kept for the assert
            // messages.
            string started = ProjectExplorer055Tests.Run(MakeDrawing(), "ProjectExplorer\n");
            try
            {
                // The window the command opened: one a previous test closed may still be listed.
                Form form = WinApp.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == "AeccC3dProjectExplorerForm" && f.Visible && !f.IsDisposed);
                Assert.True(form != null, started);
                var tabs = (TabControl)form.Controls.Find("tCtrlExplorerForm", true).Single();
                tabs.SelectedTab = (TabPage)form.Controls.Find("tPageSurfaces", true).Single();
                // A single message pump. The code treats the surfaces list as filled after it.
                WinApp.DoEvents();
                var list = (ListView)form.Controls.Find("lvSurfaces", true).Single();
                // The texts of all rows, virtual or not. They are printed with the failure message
                // when EG is missing.
                string[] rows = Enumerable.Range(0, list.VirtualMode ? list.VirtualListSize : list.Items.Count).Select(i => list.Items[i].Text).ToArray();
                int row = Array.IndexOf(rows, "EG");
                Assert.True(row >= 0, started + string.Join(", ", rows));
                list.SelectedIndices.Add(row);

                Type formType = form.GetType();
                // The list's context menu is a private field of the window.
                var menu = (ContextMenuStrip)formType.GetField("lvSurfacesMenu", Any).GetValue(form);
                // The Tag is set to the list before the Opening handler runs, as when the menu is
                // opened on the surfaces list.
                menu.Tag = list;
                // Invoking the Opening handler builds the menu's entries. The quick report entry's
                // Tag then holds the report items of the selected EG row.
                formType.GetMethod("lvSurfacesMenu_Opening", Any).Invoke(form, new object[] { menu, new CancelEventArgs() });
                object items = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Quick Create Report...").Tag;

                System.Reflection.Assembly part = formType.Assembly;
                MethodInfo write = part.GetType("ObreRel.C3D.ProjectExplorer.CvxOutputTools").GetMethod("GenerateReportToFile", Any);
                Type outputType = part.GetType("ObreRel.C3D.ProjectExplorer.ReportOutputType");
                // The window's own layout and quick-report styles, output history and
                // modified-object timer. With them, the report is written as the window itself
                // would write it.
                object layoutStyle = formType.GetField("layoutStyle_explorerUI", Any).GetValue(form);
                object reportStyle = formType.GetField("reportStyle_quickReport", Any).GetValue(form);
                object history = formType.GetField("objectSetsOutputHistory", Any).GetValue(form);
                object timer = formType.GetField("timerObjectModified", Any).GetValue(form);

                string folder = Path.Combine(Path.GetTempPath(), "pe055r_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // One file is written per output. The type is the integer of ReportOutputType,
                // turned into the enum with Enum.ToObject. ToArray runs every write before finally
                // closes the window.
                return outputs.Select(output =>
                {
                    string path = Path.Combine(folder, "Quick Report" + output.extension);
                    // The seventh argument is the object name, "EG", and each path is "Quick
                    // Report" plus the output's extension.
                    object[] args = { layoutStyle, reportStyle, items, path, "Quick Report", 1, "EG", Enum.ToObject(outputType, output.type), history, timer };
                    Assert.True((bool)write.Invoke(null, args), path);
                    return path;
                }).ToArray();
            }
            finally
            {
                ProjectExplorer055Tests.Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        // The surface row: name, type, points, triangles, 2D area, minimum and maximum elevation.
        private static readonly string[] SurfaceRow = { "EG", "TIN Surface", "3", "1", "800.0", "1.000", "3.000" };

        [Fact]
        public void QuickReportWritesTheSurfaceRowAsTextCsvHtmlJsonRtfAndXml()
        {
            // The test pairs 0 with .txt, 1 with .csv, 2 with .html, 7 with .json, 5 with .rtf and
            // 8 with .xml. Each file must contain every value of the surface row.
            string[] files = QuickReports((0, ".txt"), (1, ".csv"), (2, ".html"), (7, ".json"), (5, ".rtf"), (8, ".xml"));
            foreach (string file in files)
            {
                string text = File.ReadAllText(file);
                Assert.All(SurfaceRow, value => Assert.Contains(value, text));
            }
            // The row whose first cell is EG and that has more cells. This leaves out any line
            // that holds EG alone.
            string[] csvRow = File.ReadAllLines(files[1]).Select(line => line.Split(',')).Single(cells => cells[0] == "EG" && cells.Length > 1);
            // The values of the row that appear in SurfaceRow, deduplicated to their first
            // appearance and without EG. They must equal the rest of SurfaceRow in the same order,
            // so the columns run in that order.
            Assert.Equal(SurfaceRow.Skip(1), csvRow.Where(SurfaceRow.Contains).Distinct().Skip(1));
            // The JSON report writes the name as a quoted string.
            Assert.Contains("\"EG\"", File.ReadAllText(files[3]));
            // The XML report holds the row as one element per column, named after the column.
            var xml = new System.Xml.XmlDocument();
            xml.Load(files[5]);
            // The one surface-name element whose text is EG. Its siblings under the same parent
            // are the row's other columns.
            System.Xml.XmlNode name = xml.GetElementsByTagName("surface-name").Cast<System.Xml.XmlNode>().Single(e => e.InnerText == "EG");
            string[] values = name.ParentNode.ChildNodes.Cast<System.Xml.XmlNode>().Select(e => e.InnerText).ToArray();
            Assert.All(SurfaceRow, value => Assert.Contains(value, values));
        }

        [Fact]
        public void QuickReportWritesTheSurfaceRowToXlsx()
        {
            string file = QuickReports((6, ".xlsx")).Single();
            using (var book = new XLWorkbook(file))
            {
                // The first used row in any sheet whose first cell is EG and that has more than
                // one used cell.
                IXLRangeRow row = book.Worksheets.SelectMany(s => s.RangeUsed().Rows()).First(r => r.Cell(1).GetString() == "EG" && r.CellsUsed().Count() > 1);
                // Formatted strings are used, so the cells show the number formats the report gave
                // them, such as "800.0".
                string[] cells = row.CellsUsed().Select(c => c.GetFormattedString()).ToArray();
                Assert.All(SurfaceRow, value => Assert.Contains(value, cells));
            }
        }

        [Fact]
        public void QuickReportWritesTheSurfaceRowToDocx()
        {
            string file = QuickReports((4, ".docx")).Single();
            using (var document = WordprocessingDocument.Open(file, false))
            {
                var rows = document.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRow>()
                    .Select(r => r.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableCell>().Select(c => c.InnerText).ToArray());
                // The first table row with more than one cell whose first cell reads EG.
                string[] cells = rows.First(r => r.Length > 1 && r[0] == "EG");
                Assert.All(SurfaceRow, value => Assert.Contains(value, cells));
            }
        }

        [Fact]
        public void QuickReportWritesTheSurfaceRowToPdf()
        {
            // The PDF is read with PdfPig.
            string file = QuickReports((3, ".pdf")).Single();
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(file))
            {
                // The table's 32 columns leave too little room for some values, which break over lines
                // in their cells: the text is read cell by cell in the order the page draws it.
                string text = string.Concat(pdf.GetPages().Select(p => p.Text));
                Assert.All(SurfaceRow, value => Assert.Contains(value, text));
            }
        }
    }
}
