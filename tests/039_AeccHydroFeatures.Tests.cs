using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AeccHydroFeatures;
using AeccHydroFeaturesLib;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using CadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using WinApp = System.Windows.Forms.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace Tests
{
    /// <summary>Part 039's commands from the start: the basin stage-storage table and the HEC-RAS export form.</summary>
    public class HydroFeatures039Tests
    {
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// A square pit: z = max(|x|, |y|) over -10..10 (four triangles from the bottom at the
        /// centre), so the contour at h is a square of side 2h, area 4h^2.
        /// </summary>
        private static ObjectId MakePit(Database db)
        {
            ObjectId id = TinSurface.Create(db, "Pit");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var s = (Surface)tr.GetObject(id, OpenMode.ForWrite);
                var c = new Point3d(0, 0, 0);
                var corners = new[] { new Point3d(10, 10, 10), new Point3d(-10, 10, 10), new Point3d(-10, -10, 10), new Point3d(10, -10, 10) };
                for (int i = 0; i < 4; i++)
                    s.AddTriangle(c, corners[i], corners[(i + 1) % 4]);
                tr.Commit();
            }
            return id;
        }

        /// <summary>
        /// Saves the drawing in a folder of its own: the export makes its HECRAS folder beside the drawing.
        /// </summary>
        private static string Save(Database db)
        {
            string folder = Path.Combine(Path.GetTempPath(), "t039_" + Guid.NewGuid().ToString("N"), "dwg");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "hydro.dwg");
            db.SaveAs(path, DwgVersion.Current);
            return path;
        }

        /// <summary>Runs the command from the start on the drawing; returns the form it left open.</summary>
        private static T RunCommand<T>(string drawing, string command) where T : Form
        {
            var output = new StringWriter();
            Host.Program.Run(new[] { drawing, "--parts", "AeccHydroFeatures" }, new StringReader(command + "\n"), output);
            var form = WinApp.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
            Assert.True(form != null, output.ToString());
            return form;
        }

        [Fact]
        public void DefineBasinsCommandFillsTheStageStorageTableFromTheSurfaceContours()
        {
            var db = new Database(true, true);
            ObjectId pit = MakePit(db);
            string drawing = Save(db);

            // While the host waits for the next line, Define is clicked on the dialog the command
            // opened; its surface pick reads the pit's handle, the line that follows the command.
            AeccVbFormDefineBasins basins = null;
            EventHandler idle = (s, e) =>
            {
                if (basins != null)
                    return;
                basins = WinApp.OpenForms.OfType<AeccVbFormDefineBasins>().LastOrDefault(f => f.Visible);
                if (basins == null)
                    return;
                Assert.True(Find<RadioButton>(basins, "RBUseSurfContours").Checked);
                Find<Button>(basins, "CommandButtonDef").PerformClick();
            };
            var output = new StringWriter();
            CadApp.Idle += idle;
            try
            {
                Host.Program.Run(new[] { drawing, "--parts", "AeccHydroFeatures" }, new StringReader("AeccDefineBasins\n" + pit.Handle.Value.ToString("X") + "\n"), output);
            }
            finally
            {
                CadApp.Idle -= idle;
            }

            Assert.True(basins != null, output.ToString());
            using (var table = (AeccStagedStorage)basins.Owner)
            using (basins)
            {
                // Contours at 1..9, strictly inside the pit's 0..10.
                var rows = table.LVSSTable.Items.Cast<ListViewItem>().Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                Assert.True(rows.Length == 9, output.ToString());
                Assert.Equal(new[] { "1.000", "4.00", "AeccHF_NotApplicable", "AeccHF_NotApplicable", "0.00", "AeccHF_NotApplicable", "0.00" }, rows[0]);
                // Stage 2 from stage 1: average end (4 + 16) / 2 * 1 = 10; conic (4 + 16 + 8) / 3 = 9.33.
                Assert.Equal(new[] { "2.000", "16.00", "1.000", "10.00", "10.00", "9.33", "9.33" }, rows[1]);
                // Cumulative to 9: average end 2 * (sum h^2 for 1..8 + for 2..9) = 976; conic
                // (4/3)(9^3 - 1^3) = 970.67, the frustum's exact volume.
                Assert.Equal("324.00", rows[8][1]);
                Assert.Equal("976.00", rows[8][4]);
                Assert.Equal("970.67", rows[8][6]);
                Assert.True(table.Visible);
                Assert.False(basins.Visible);
            }
        }

        [Fact]
        public void HecRasExportCommandListsTheDrawingAndEnablesExport()
        {
            var db = new Database(true, true);
            MakePit(db);
            ObjectId site = Site.Create(db, "Valley");
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId inSite = Alignment.Create(civil, "Creek", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId outside = Alignment.Create(civil, "Ditch", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var a = (Alignment)tr.GetObject(inSite, OpenMode.ForWrite);
                a.SiteId = site;
                a.Entities.AddFixedLine(new Point3d(-10, 0, 0), new Point3d(10, 0, 0));
                ((Alignment)tr.GetObject(outside, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(0, -10, 0), new Point3d(0, 10, 0));
                tr.Commit();
            }
            SampleLineGroup.Create("Sections", inSite);

            using (var form = RunCommand<AlignToHECRAS>(Save(db), "AeccHecRasExport"))
            {
                var reach = Find<ComboBox>(form, "ReachAlignCB");
                Assert.Equal(new[] { "Pit" }, Find<ComboBox>(form, "SurfaceCB").Items.Cast<string>());
                Assert.Equal(new[] { "Valley", C3DFuncs.GetNoneName() }, Find<ComboBox>(form, "SiteCB").Items.Cast<string>());
                Assert.Equal(new[] { "Creek" }, reach.Items.Cast<string>());
                Assert.Equal("Sections", Find<ComboBox>(form, "SectGrpCB").Text);
                Assert.True(Find<Button>(form, "Export").Enabled);

                // The None site lists the alignments outside any site; Ditch has no groups.
                Find<ComboBox>(form, "SiteCB").SelectedIndex = 1;
                Assert.Equal(new[] { "Ditch" }, reach.Items.Cast<string>());
                Assert.Empty(Find<ComboBox>(form, "SectGrpCB").Items);
                Assert.False(Find<Button>(form, "Export").Enabled);

                Assert.False(Find<CheckBox>(form, "TB_LeftBank").Enabled);
                Find<CheckBox>(form, "CHKBanks").Checked = true;
                Assert.True(C3DFuncs.IsUsingBanks);
                Assert.True(Find<CheckBox>(form, "TB_LeftBank").Enabled);
                form.Close();
            }
            C3DFuncs.IsUsingBanks = false;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        [Fact]
        public void HecRasExportCommandWritesTheGeoFileNamedInTheSaveDialog()
        {
            var db = new Database(true, true);
            MakePit(db);
            ObjectId creek = Alignment.Create(CivilDocument.GetCivilDocument(db), "Creek", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                ((Alignment)tr.GetObject(creek, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(-10, 0, 0), new Point3d(10, 0, 0));
                tr.Commit();
            }
            // One sample line across the pit at station 10 (x = 0), where the surface is z = |y|.
            SampleLine.Create("SL", SampleLineGroup.Create("Sections", creek), new Point2dCollection(new[] { new Point2d(0, 5), new Point2d(0, -5) }));
            string drawing = Save(db);
            string path = Path.Combine(Path.GetDirectoryName(drawing), "creek");

            // The save dialog: the file name typed into the box that is not the "Save as type" list, then Save.
            int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            EventHandler idle = (s, e) =>
            {
                if (System.Threading.Thread.CurrentThread.ManagedThreadId != thread)
                    return;
                // The dialog is the window with the Save button; a modal one without it (a message) is closed.
                var forms = WinApp.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is AlignToHECRAS)).ToList();
                var dialog = forms.LastOrDefault(f => All(f).OfType<Button>().Any(b => b.Text == "Save"));
                if (dialog == null)
                {
                    forms.LastOrDefault(f => f.Modal)?.Close();
                    return;
                }
                var save = All(dialog).OfType<Button>().First(b => b.Text == "Save");
                All(dialog).Where(c => c.GetType() == typeof(ComboBox)).Single(c => c.Text != "GEO files (*.geo)").Text = path;
                save.PerformClick();
            };
            using (var form = RunCommand<AlignToHECRAS>(drawing, "AeccHecRasExport"))
            {
                WinApp.Idle += idle;
                try
                {
                    // The drawing has no site: the None entry lists Creek and its group.
                    Find<ComboBox>(form, "SiteCB").SelectedIndex = 0;
                    Find<Button>(form, "Export").PerformClick();
                    Assert.True(form.Visible);
                    form.Close();
                }
                finally
                {
                    WinApp.Idle -= idle;
                }
            }

            string[] lines = File.ReadAllLines(path + ".geo");
            Assert.Contains("STATION: 10", lines);
            int surface = Array.IndexOf(lines, "SURFACE LINE:");
            Assert.Equal(new[] { "0, 5, 5", "0, 0, 0", "0, -5, 5" }, lines.Skip(surface + 1).TakeWhile(l => l.Length > 0));
        }
    }
}
