/*
 * Runs the earthwork plan part through the host program and checks what it leaves in the drawing.
 * Each host test saves a temporary drawing, hands the host its commands on a string reader, and
 * fills the part's modal dialogs from the Windows Forms idle event, because the commands block
 * while a dialog is open. The handler built by Driver remembers each dialog it has already filled
 * and closes any other visible form, so message boxes cannot stall the run. After the run, the
 * tests read text entities, lines and surfaces from the active document's database. The last test
 * calls the part's line and arc intersection directly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using WinApp = System.Windows.Forms.Application;

namespace Tests
{
    /// <summary>AECCADDEARTHWORK from the start, on two surfaces made in the test, then AECCREMOVEEARTHWORK.</summary>
    public class EarthWork010Tests
    {
        /// <summary>
        /// A drawing with surface EG, flat at 0, and FG, the plane z = 0.1x - 1, both over the square
        /// (0,0)-(40,40), each two triangles.
        /// </summary>
        private static string MakeDrawing()
        {
            // A database made with no document behind it, so it can be filled and saved to disk
            // before the host opens it.
            var db = new Database(true, true);
            ObjectId eg = TinSurface.Create(db, "EG");
            ObjectId fg = TinSurface.Create(db, "FG");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // The cast on the first lambda fixes the array's element type, so the second
                // lambda gets its type from it; FG gives -1 at x = 0 and 3 at x = 40.
                foreach (var (id, z) in new[] { (eg, (Func<double, double>)(x => 0.0)), (fg, x => 0.1 * x - 1) })
                {
                    var s = (TinSurface)tr.GetObject(id, OpenMode.ForWrite);
                    // Both triangles split the square along its (0,0)-(40,40) diagonal, and z
                    // depends only on x, so both surfaces are exact planes over the whole square.
                    s.AddTriangle(new Point3d(0, 0, z(0)), new Point3d(40, 0, z(40)), new Point3d(40, 40, z(40)));
                    s.AddTriangle(new Point3d(0, 0, z(0)), new Point3d(40, 40, z(40)), new Point3d(0, 40, z(0)));
                }
                tr.Commit();
            }
            // A GUID name keeps runs from overwriting each other's drawings in the shared temp
            // folder.
            string path = Path.Combine(Path.GetTempPath(), "ew010_" + Guid.NewGuid().ToString("N") + ".dwg");
            db.SaveAs(path, DwgVersion.Current);
            return path;
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name is missing or appears twice,
        /// which fails the test at the dialog that lacks it.
        /// </summary>
        private static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();

        /// <summary>On each idle: drives each of the part's dialogs once, and closes any message box it shows.</summary>
        private static EventHandler Driver(Action<Form> drive)
        {
            // Idle fires many times while a dialog stays open, so this set keeps each dialog from
            // being filled and clicked more than once.
            var driven = new System.Collections.Generic.HashSet<Form>();
            int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            return (s, e) =>
            {
                // The idle event is raised by any thread's message loop: only this thread's dialog is driven.
                if (System.Threading.Thread.CurrentThread.ManagedThreadId != thread)
                    return;
                // The list is copied first because closing a form changes OpenForms while the loop
                // walks it.
                foreach (Form form in WinApp.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible)
                        continue;
                    // Only forms whose type sits in the part's namespace are driven; every other
                    // visible form, such as a message box, is closed.
                    if (form.GetType().Namespace == "AeccEarthWorkPlan")
                    {
                        if (driven.Add(form))
                            drive(form);
                    }
                    else
                    {
                        form.Close();
                    }
                }
            };
        }

        [Fact]
        public void EarthworkPlanDrawsPrismVolumesAndRemovalErasesThemLeavingTheSurfaces()
        {
            string drawing = MakeDrawing();
            // Stays null unless the removal dialog opens; the first assertion reports the output
            // and the texts still present in that case.
            System.Collections.Generic.List<DBText> drawn = null;
            var idle = Driver(form =>
            {
                if (form is AeccEarthWorkPlan.RemoveDialog)
                {
                    // The removal dialog lists the plan "EG@FG"; ticking it and OK erases everything tagged.
                    drawn = Texts(CoreApp.DocumentManager.MdiActiveDocument.Database);
                    foreach (ListViewItem item in ((ListView)Find(form, "EarthListView")).Items)
                        item.Checked = true;
                    ((Button)Find(form, "OkBtn")).PerformClick();
                    return;
                }
                ((ComboBox)Find(form, "ExistingSurfaceComboBox")).SelectedItem = "EG";
                ((ComboBox)Find(form, "FinishedSurfaceComboBox")).SelectedItem = "FG";
                // A 20 interval over the 40 x 40 square gives a 2 x 2 grid, four cells in all.
                Find(form, "HorizontalIntervalTextBox").Text = "20";
                Find(form, "VerticalIntervalTextBox").Text = "20";
                ((ComboBox)Find(form, "MethodComboBox")).SelectedItem = "Prism";
                ((Button)Find(form, "CreateButton")).PerformClick();
            });
            WinApp.Idle += idle;
            var output = new StringWriter();
            try
            {
                // The add command comes first so that the removal dialog finds the plan it drew.
                Host.Program.Run(new[] { drawing, "--parts", "AeccEarthWorkPlan" }, new StringReader("AECCADDEARTHWORK\nAECCREMOVEEARTHWORK\n"), output);
            }
            finally
            {
                // Removed in finally so that a failed run leaves no handler driving the next
                // test's dialogs.
                WinApp.Idle -= idle;
            }

            var db = CoreApp.DocumentManager.MdiActiveDocument.Database;
            // The texts come from the snapshot taken inside the removal dialog, because by the end
            // of the run they are erased.
            var texts = drawn;
            // Hand computation for each 20 x 20 cell (four-prism formula, exact for a plane):
            // x 0-20: corners -1, 1, 1, -1: fill = cut = 400 * 2² / (4 * 4) = 100; x 20-40: corners 1, 3, 3, 1: fill 400 * 2 = 800.
            Assert.True(texts != null && texts.Count(t => t.Layer == "EW-FILL" && t.TextString.Contains("800.00")) == 2, Dump(output, texts ?? Texts(db)));
            // Both rows of cells (y 0-20 and y 20-40) lie over the same x ranges, so each value
            // appears exactly twice.
            Assert.Equal(2, texts.Count(t => t.Layer == "EW-FILL" && t.TextString.Contains("100.00")));
            Assert.Equal(2, texts.Count(t => t.Layer == "EW-CUT" && t.TextString.Contains("100.00")));

            // Read again after removal: no text may remain on any layer whose name starts with
            // EW-.
            Assert.DoesNotContain(Texts(db), t => t.Layer.StartsWith("EW-"));
            // The removal must leave both surfaces in place; sorting makes the check independent
            // of the order the ids come in.
            var surfaces = CivilDocument.GetCivilDocument(db).GetSurfaceIds().Cast<ObjectId>().Select(id => ((Autodesk.Civil.DatabaseServices.Surface)id.GetObject(OpenMode.ForRead)).Name);
            Assert.Equal(new[] { "EG", "FG" }, surfaces.OrderBy(n => n));
        }

        /// <summary>
        /// AECCREMOVEEARTHWORK in a drawing whose only entity on the grid layer, a plain line, carries no plan
        /// data: the dialog opens with nothing to list, and the line stays.
        /// </summary>
        [Fact]
        public void RemovalDialogOpensBesideAGridLayerLineWithoutPlanData()
        {
            var db = new Database(true, true);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                // The layer name is read from the part's own settings, so the line sits on
                // whatever grid layer the part uses.
                var line = new Line(new Point3d(0, 0, 0), new Point3d(20, 0, 0)) { Layer = AeccEarthWorkPlan.EO_Setting.ReadFromFile().GridLineLayerName };
                space.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                tr.Commit();
            }
            string drawing = Path.Combine(Path.GetTempPath(), "ew010_" + Guid.NewGuid().ToString("N") + ".dwg");
            db.SaveAs(drawing, DwgVersion.Current);

            // The value -1 marks a dialog that never opened, so the assertion tells that apart
            // from an empty list.
            int listed = -1;
            var idle = Driver(form =>
            {
                listed = ((ListView)Find(form, "EarthListView")).Items.Count;
                ((Button)Find(form, "CancelBtn")).PerformClick();
            });
            WinApp.Idle += idle;
            var output = new StringWriter();
            try
            {
                Host.Program.Run(new[] { drawing, "--parts", "AeccEarthWorkPlan" }, new StringReader("AECCREMOVEEARTHWORK\n"), output);
            }
            finally
            {
                WinApp.Idle -= idle;
            }

            // Holds only if the dialog opened and listed no items; the output is the failure
            // message.
            Assert.True(listed == 0, output.ToString());
            var blockTable = (BlockTable)CoreApp.DocumentManager.MdiActiveDocument.Database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            // Exactly one line that is not erased must remain.
            Assert.Single(modelSpace.Cast<ObjectId>().Select(id => id.GetObject(OpenMode.ForRead)).OfType<Line>(), l => !l.IsErased);
        }

        /// <summary>
        /// A straight segment against one bulged boundary segment of radius 1 about the origin, built as the
        /// boundary clipping builds it: only the crossing on the arc itself counts.
        /// </summary>
        [Theory]
        [InlineData(0, -2, 0, 2, 1, 0, -1, 0, 1.0, 0, 1)]     // upper half: (0, 1), not (0, -1)
        [InlineData(0, -2, 0, 2, 1, 0, -1, 0, -1.0, 0, -1)]   // lower half: (0, -1), not (0, 1)
        [InlineData(-2, 0, 2, 0, 0, 1, 0, -1, 1.0, -1, 0)]    // left half: (-1, 0), not (1, 0)
        [InlineData(-1, -2, -1, 2, 0, 1, 0, -1, 1.0, -1, 0)]  // left half, touched at (-1, 0)
        public void SegmentMeetsABulgedSegmentOnlyOnItsArc(double x1, double y1, double x2, double y2, double sx, double sy, double ex, double ey, double bulge, double px, double py)
        {
            // Bulge 1 is tan(180°/4), a half circle. A positive bulge turns counterclockwise from
            // start to end, so (1,0) to (-1,0) passes through (0,1). The full line meets the whole
            // circle twice, but only one of those points lies on the arc, which gives the expected
            // count of 1.
            var line = new AeccEarthWorkPlan.EarthWorkConstructionPlanUI.EO_Line();
            line.SetValue(x1, y1, x2, y2);
            var arc = new AeccEarthWorkPlan.EarthWorkConstructionPlanUI.EO_Arc();
            arc.FromLWPolyline(sx, sy, ex, ey, bulge);
            var first = new AeccEarthWorkPlan.EarthWorkConstructionPlanUI.EO_Point();
            var second = new AeccEarthWorkPlan.EarthWorkConstructionPlanUI.EO_Point();
            Assert.Equal(1, line.IntersetWithArc(arc, 0, ref first, ref second));
            Assert.Equal((px, py), (Math.Round(first.x, 6), Math.Round(first.y, 6)));
        }

        /// <summary>
        /// Erased texts are left out, so a removal that erases shows up as missing texts.
        /// </summary>
        private static System.Collections.Generic.List<DBText> Texts(Database db)
        {
            var blockTable = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            var space = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            return space.Cast<ObjectId>().Select(id => id.GetObject(OpenMode.ForRead)).OfType<DBText>().Where(t => !t.IsErased).ToList();
        }

        /// <summary>
        /// The failure message: the host's output, then each remaining text as its layer and
        /// string.
        /// </summary>
        private static string Dump(StringWriter output, System.Collections.Generic.List<DBText> texts) =>
            output + "\n" + string.Join("\n", texts.Select(t => t.Layer + ": " + t.TextString));
    }
}
