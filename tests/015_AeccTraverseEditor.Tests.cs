/*
 * Tests the traverse editor part on two levels. Two tests run the host as a separate process
 * through HostHarness and read its output. The rest make a new active drawing in-process, run the
 * command to show its palette, and then work the palette's DataGridPage by calling
 * LoadTraverseFile or by clicking its private toolbar buttons, which are reached by reflection.
 * Modal dialogs are answered from an idle handler, and command-line prompts are fed through
 * HostCommandLine, which is always restored in finally. The last tests call the static angle,
 * distance and naming rules directly, each after NewDrawing, so that the active drawing's units
 * apply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AeccTraverseEditor;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    // The traverse editor: its inner assertion command and its palette through the host; the
    // palette's import, save and balance hand-off driven through its page as its buttons do; and
    // the angle, distance and expression rules the grid rows rest on.
    public class AeccTraverseEditorTests
    {
        // A square traverse, 100 m a side, from point (1000, 2000): "x<tab>y" locations, bearings.
        const string Square =
            "TrvFileHeader,Version=2,UnitIsMeters=True,IsDecimalDMS=True\n" +
            "Point,,,1000\t2000,False,,,,,,,\n" +
            "Line,N45E,100,,False,,,,,,,\n" +
            "Line,S45E,100,,False,,,,,,,\n" +
            "Line,S45W,100,,False,,,,,,,\n";

        /// <summary>
        /// Non-public instance members: the page's grid, its toolbar buttons and its change flag
        /// are reached through these.
        /// </summary>
        static readonly BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        static string TempFile(string extension, string text)
        {
            // A random name in the temp folder, written before it is returned, so that a load
            // reads exactly the given text.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
            File.WriteAllText(path, text);
            return path;
        }

        // A new active drawing, as the host opens one; feet drawings for the unit-suffix rules.
        static Document NewDrawing(UnitsValue units = UnitsValue.Meters)
        {
            var doc = HostApplication.DocumentManager.Add(null);
            // Made active because the command and the parsing rules below work on the active
            // document.
            HostApplication.DocumentManager.MdiActiveDocument = doc;
            // The unit tests change this to feet, so that distance results come out in feet.
            doc.Database.Insunits = units;
            return doc;
        }

        // Runs the command as the host does and returns the grid page of the drawing's palette.
        static DataGridPage OpenPalette(Document doc)
        {
            // The command is called directly, and its palette must be visible afterwards before
            // the page can be driven.
            Commands.TraverseEditior();
            Assert.True(TraverseDocsMgr.Instance().GetPaletteSet(doc).Visible);
            return TraverseDocsMgr.Instance().GetDataGridPage(doc);
        }

        static void Click(DataGridPage page, string button)
        {
            ((ToolStripButton)typeof(DataGridPage).GetField(button, Private).GetValue(page)).PerformClick();
        }

        // Runs the action, clicking the button of the text in the dialog it shows on this thread;
        // with no text, closing the dialog's window as its close box does.
        static void Answering(string buttonText, Action action)
        {
            // The idle event is raised by any thread's message loop, so only dialogs on the
            // calling thread are answered.
            int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            EventHandler idle = (s, e) =>
            {
                if (System.Threading.Thread.CurrentThread.ManagedThreadId != thread)
                    return;
                var shown = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // A null text closes the first modal form, as its close box does; a modal form
                // closed this way returns Cancel.
                if (buttonText == null)
                    shown.FirstOrDefault(f => f.Modal)?.Close();
                else
                    shown.SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == buttonText)?.PerformClick();
            };
            System.Windows.Forms.Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= idle;
            }
        }

        // Hidden from the drawing's window: a palette that still holds the focus ignores the hide.
        static void HidePalette(Document doc)
        {
            // A separate form takes the focus first, so the palette gives it up and the hide goes
            // through; the using block disposes the form afterwards.
            using (var drawing = new Form { ShowInTaskbar = false })
            {
                drawing.Show();
                drawing.Focus();
                TraverseDocsMgr.Instance().GetPaletteSet(doc).Visible = false;
            }
        }

        static List<Entity> Entities(Document doc)
        {
            // The transaction is only read from and never committed; the list is built before it
            // is disposed.
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(ModelSpace(doc, tr), OpenMode.ForRead);
                return ms.Cast<ObjectId>().Select(id => (Entity)tr.GetObject(id, OpenMode.ForRead)).ToList();
            }
        }

        static List<CogoPoint> Points(Document doc) => Entities(doc).OfType<CogoPoint>().ToList();

        static List<Polyline> Polylines(Document doc) => Entities(doc).OfType<Polyline>().ToList();

        static ObjectId ModelSpace(Document doc, Transaction tr)
        {
            var bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
            return bt[BlockTableRecord.ModelSpace];
        }

        [Fact]
        public void InnerAssertionCommandReportsItsParserAssertionsPassing()
        {
            // The cases on point references expect a feet drawing holding these points.
            string drawing = TempFile(".dwg",
                "{\"Header\":{\"Insunits\":\"Feet\"}}\n" +
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\",\"Handle\":\"100\",\"Data\":{\"PointNumber\":2,\"PointName\":\"p1\",\"Easting\":1,\"Northing\":1}}\n" +
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\",\"Handle\":\"101\",\"Data\":{\"PointNumber\":5,\"PointName\":\"p2\",\"Easting\":2,\"Northing\":2}}\n" +
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\",\"Handle\":\"102\",\"Data\":{\"PointNumber\":7,\"PointName\":\"p20\",\"Easting\":2,\"Northing\":0}}\n" +
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\",\"Handle\":\"103\",\"Data\":{\"PointNumber\":10,\"PointName\":\"p0\",\"Easting\":0,\"Northing\":0}}\n" +
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\",\"Handle\":\"104\",\"Data\":{\"PointNumber\":11,\"PointName\":\"p01\",\"Easting\":0,\"Northing\":1}}\n");

            // The host reads this one-object-per-line text as the drawing: a feet header and five
            // named points.
            var run = HostHarness.Run(new[] { "AeccInnerUseOnlyForTraverseEditiorAT" }, drawing, "--sysvar", "QAFLAGS=1");

            Assert.Equal(0, run.ExitCode);
            Assert.DoesNotContain("test fail", run.Output);
            // Only the output after the command's own echo is searched, so an earlier "OK" cannot
            // count. A missing echo makes IndexOf return -1, and Substring then throws.
            Assert.Contains("OK", run.Output.Substring(run.Output.IndexOf("AeccInnerUseOnlyForTraverseEditiorAT", StringComparison.Ordinal)));
        }

        [Fact]
        public void TraverseEditorOpensItsPaletteInTheHost()
        {
            // Running the command twice checks that a second run in the same session also works;
            // both echoes must appear.
            var run = HostHarness.Run(new[] { "TraverseEditor", "TraverseEditor" });

            Assert.Equal(0, run.ExitCode);
            Assert.Equal(2, run.Count("Command: TraverseEditor"));
            Assert.DoesNotContain("Error in command", run.Output);
        }

        [Fact]
        public void ImportedTrv2PutsItsPointsAndPolylineInTheDrawing()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);

            page.LoadTraverseFile(TempFile(".trv2", Square));

            // d = 100/√2 ≈ 70.71. N45E from (1000,2000) reaches (1070.71,2070.71), S45E then
            // reaches (1141.42,2000), and S45W reaches (1070.71,1929.29).
            double d = 100 / Math.Sqrt(2);
            var expected = new[] { (1000.0, 2000.0), (1000 + d, 2000 + d), (1000 + 2 * d, 2000.0), (1000 + d, 2000 - d) };
            var points = Points(doc).OrderBy(p => p.PointNumber).ToList();
            // The Point row and the three Line rows become points numbered 1 to 4.
            Assert.Equal(new uint[] { 1, 2, 3, 4 }, points.Select(p => p.PointNumber));
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(expected[i].Item1, points[i].Easting, 6);
                Assert.Equal(expected[i].Item2, points[i].Northing, 6);
            }
            // One polyline through all four stations; vertex 2's X and vertex 3's Y are checked
            // against the traced values.
            var polyline = Assert.Single(Polylines(doc));
            Assert.Equal(4, polyline.NumberOfVertices);
            Assert.Equal(expected[2].Item1, polyline.GetPoint2dAt(2).X, 6);
            Assert.Equal(expected[3].Item2, polyline.GetPoint2dAt(3).Y, 6);
        }

        [Fact]
        public void ImportedTrvxKeepsItsSideShotOffThePolyline()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);

            // Two L legs from (1000,2000) end at (1141.42,2000). The S row is a side shot N 10
            // from there, which ends at Y = 2010.
            page.LoadTraverseFile(TempFile(".trvx",
                "TRVX\n1000,2000\nDMS\nScale\n1\nRotation\n0\nL,N45E,100,,,A,\nL,S45E,100,,,B,\nS,N,10,,,C,\n"));

            // Four points: the start, two leg ends and the shot's end. The polyline keeps only the
            // three stations, and the shot is drawn as a separate Line.
            Assert.Equal(4, Points(doc).Count);
            var polyline = Assert.Single(Polylines(doc));
            Assert.Equal(3, polyline.NumberOfVertices);
            var shot = Assert.Single(Entities(doc).OfType<Line>());
            Assert.Equal(2010.0, shot.EndPoint.Y, 6);
        }

        [Fact]
        public void PickedPolylineImportsIntoTheGridAndTraverse()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);
            string handle;
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(ModelSpace(doc, tr), OpenMode.ForWrite);
                var picked = new Polyline();
                picked.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(0, 0), 0, 0, 0);
                picked.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(100, 0), 0, 0, 0);
                picked.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(100, 50), 0, 0, 0);
                ms.AppendEntity(picked);
                tr.AddNewlyCreatedDBObject(picked, true);
                handle = picked.Handle.ToString();
                tr.Commit();
            }

            // The pick prompt reads the polyline's handle from the command line.
            HostCommandLine.SetInputOutput(new StringReader(handle + "\n"), new StringWriter());
            try
            {
                Click(page, "ButtonLoadFrom");
            }
            finally
            {
                // The console is restored so that later tests read no leftover input.
                HostCommandLine.SetInputOutput(Console.In, Console.Out);
            }

            var points = Points(doc).OrderBy(p => p.PointNumber).ToList();
            Assert.Equal(new[] { (0.0, 0.0), (100.0, 0.0), (100.0, 50.0) },
                points.Select(p => (Math.Round(p.Easting, 6), Math.Round(p.Northing, 6))));
            // The picked polyline stays, and the traverse built from it adds a second one.
            Assert.Equal(2, Polylines(doc).Count);
        }

        [Fact]
        public void SaveWritesTheTraverseAsTrv2ThatLoadsBackTheSame()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);
            string path = TempFile(".trv2", Square);
            page.LoadTraverseFile(path);
            // Sorted, so the comparison after reloading does not depend on the order in which
            // entities are stored.
            var before = Points(doc).Select(p => (p.Easting, p.Northing)).OrderBy(p => p).ToList();

            // Save writes back to the file the traverse was loaded from.
            Click(page, "ButtonSave");

            var lines = File.ReadAllLines(path);
            Assert.StartsWith("TrvFileHeader,Version=2,", lines[0]);
            // Each row keeps its kind and its order: the start point, then three lines.
            Assert.Equal(new[] { "Point", "Line", "Line", "Line" }, lines.Skip(1).Select(l => l.Split(',')[0]));
            // Loaded again (as Open does after erasing the drawn traverse, which stays here): the
            // same points are reused and a second polyline takes the same vertices.
            page.LoadTraverseFile(path);
            Assert.Equal(before, Points(doc).Select(p => (p.Easting, p.Northing)).OrderBy(p => p).ToList());
            var polylines = Polylines(doc);
            Assert.Equal(2, polylines.Count);
            // Vertex by vertex, both polylines must hold the same four points.
            Assert.Equal(Enumerable.Range(0, 4).Select(polylines[0].GetPoint2dAt), Enumerable.Range(0, 4).Select(polylines[1].GetPoint2dAt));
        }

        // New asks with the "... and open" texts, hiding the palette with the "... close" ones; a
        // null button closes the dialog with its close box, which cancels as Cancel and Continue do.
        [Theory]
        [InlineData(false, "Cancel", false, false)]
        [InlineData(false, "Discard and open", false, true)]
        [InlineData(false, "Save and open", true, true)]
        [InlineData(false, null, false, false)]
        [InlineData(true, "Continue without saving", false, false)]
        [InlineData(true, "Discard and close", false, true)]
        [InlineData(true, "Save and close", true, true)]
        [InlineData(true, null, false, false)]
        public void UnsavedChangesPromptDoesWhatItsButtonSays(bool hide, string button, bool saved, bool cleared)
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);
            string path = TempFile(".trv2", Square);
            page.LoadTraverseFile(path);
            // Removing the last Line row (row 0 is the Point) leaves unsaved changes, so both New
            // and hiding raise the prompt.
            var grid = (DataGridView)typeof(DataGridPage).GetField("dataEntryGrid", Private).GetValue(page);
            grid.Rows.RemoveAt(3);

            Answering(button, () =>
            {
                if (hide)
                    HidePalette(doc);
                else
                    Click(page, "ButtonNew");
            });

            // Saved, the file holds the header, the point and the two lines left.
            Assert.Equal(saved ? 4 : 5, File.ReadAllLines(path).Length);
            // A cleared grid keeps at most one row, which allows for an empty new-row line.
            Assert.Equal(cleared, grid.Rows.Count <= 1);
        }

        // Hiding with "Save and close" keeps the traverse when its Save As dialog is cancelled.
        [Fact]
        public void HidingKeepsTheTraverseWhenItsSaveAsIsCancelled()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);
            page.LoadTraverseFile(TempFile(".trvx",
                "TRVX\n1000,2000\nDMS\nScale\n1\nRotation\n0\nL,N45E,100,,,A,\nL,S45E,100,,,B,\n"));
            var grid = (DataGridView)typeof(DataGridPage).GetField("dataEntryGrid", Private).GetValue(page);
            // Set directly, because loading a file leaves no unsaved change to prompt about.
            typeof(DataGridPage).GetField("b_traverseChanged", Private).SetValue(page, true);
            int rows = grid.Rows.Count;

            // Both handlers run on each idle. The hide prompt's buttons end in "... close" or
            // "Continue without saving", so "Cancel" can only match the Save As dialog that "Save
            // and close" opens.
            Answering("Cancel", () => Answering("Save and close", () => HidePalette(doc)));

            // Cancelling the Save As must leave both the grid rows and the drawn polyline in
            // place.
            Assert.Equal(rows, grid.Rows.Count);
            Assert.NotEmpty(Polylines(doc));
        }

        // A middle Line without its distance stops the save with the invalid-row warning.
        [Fact]
        public void SaveWithAnInvalidMiddleRowWarnsAndKeepsTheFile()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);
            string path = TempFile(".trv2", Square);
            page.LoadTraverseFile(path);
            var grid = (DataGridView)typeof(DataGridPage).GetField("dataEntryGrid", Private).GetValue(page);
            // Row 2 is the middle of the three Line rows; its cell 3 is emptied.
            grid.Rows[2].Cells[3].Value = "";
            string warned = null;
            // Records the title of the first visible modal form only; the ??= keeps later idles
            // from overwriting it.
            EventHandler seen = (s, e) => warned = warned ?? System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal)?.Text;
            System.Windows.Forms.Application.Idle += seen;
            try
            {
                Answering("OK", () => Click(page, "ButtonSave"));
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= seen;
            }

            Assert.Equal("Traverse Editor", warned);
            // The file must remain byte for byte as it was written, so the save did not touch it.
            Assert.Equal(Square, File.ReadAllText(path));
            // The warning must not change or refill the emptied cell.
            Assert.Equal("", grid.Rows[2].Cells[3].Value);
        }

        [Fact]
        public void BalanceHandsTheSavedTraverseToTheBalancePartByItsPathFile()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);
            string path = TempFile(".trv2", Square);
            page.LoadTraverseFile(path);
            Click(page, "ButtonSave");
            // Deleted first, so whatever the file holds afterwards was written by this click.
            string pathFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\tmp_traverseFileLocation.txt";
            File.Delete(pathFile);

            // The balance part is found by its assembly name and its entry class is reached; that
            // class holds its WPF window, which does not load here, so the entry stops there.
            var error = Record.Exception(() => Click(page, "ButtonLoadBalanceTool"));

            Assert.Equal(path, File.ReadAllText(pathFile).Trim());
            Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "AeccTraverseBalance");
            Assert.NotNull(error);
            Assert.Contains("TraverseAdjustmentCommands", error.ToString());
        }

        [Fact]
        public void AngleRulesReadBearingsQuadrantsDeflectionsAndArithmetic()
        {
            NewDrawing();
            // Angles are in radians counterclockwise from east: N30E lies 30° east of north, 90° -
            // 30° = 60° = π/3. S30°12'34.56"W lies at 210.2096° from north, giving 90° - 210.2096°
            // + 360° = 239.7904° = 4.18513 rad.
            var cases = new (string text, double radians, AngleType type)[]
            {
                ("N30E", Math.PI / 3, AngleType.eBearing),
                ("2..30", 300 * Math.PI / 180, AngleType.eBearing),
                ("R160", 200 * Math.PI / 180, AngleType.eDeflectionAngleRight),
                // No degree mark: the number is read as degrees.minutesseconds, 30°12'34.56".
                ("S30.123456W", 4.18513199467421, AngleType.eBearing),
                // A course angle added to a bearing turns it back within its quadrant.
                ("2..30 + 30", 270 * Math.PI / 180, AngleType.eBearing),
                ("-15 + 20", 5 * Math.PI / 180, AngleType.eCourseAngleRight),
            };
            foreach (var c in cases)
            {
                double angle = 0;
                AngleType type = AngleType.eUnknown;
                Assert.True(Utilities.GetAngleFromString(c.text, ref angle, ref type), c.text);
                Assert.True(Math.Abs(c.radians - angle) < 1e-9, c.text + ": " + angle);
                Assert.Equal(c.type, type);
            }
            double ignored = 0;
            AngleType unknown = AngleType.eUnknown;
            // A deflection sign with no number before an added term is rejected.
            Assert.False(Utilities.GetAngleFromString("-R+30", ref ignored, ref unknown));
        }

        [Fact]
        public void DeltaAngleTakesBearingsAndDeflections()
        {
            NewDrawing();
            // The method is private and static; Invoke writes its out value back into args[1].
            var parse = typeof(Utilities).GetMethod("GetDeltaAngleFromString", BindingFlags.Static | BindingFlags.NonPublic);
            var args = new object[] { "S30W", 0.0 };
            Assert.True((bool)parse.Invoke(null, args));
            // S30W lies 210° from north: 90° - 210° = -120°, returned as 240°.
            Assert.Equal(240 * Math.PI / 180, (double)args[1], 9);
            args = new object[] { "-R30", 0.0 };
            Assert.True((bool)parse.Invoke(null, args));
            // A negated right deflection of 30° comes back as -330°.
            Assert.Equal(-330 * Math.PI / 180, (double)args[1], 9);
        }

        // Typed degree marks ("45d30'15\"") read as degrees, minutes and seconds; a point
        // reference keeps the D of its point names.
        [Fact]
        public void AngleRulesReadDegreeMarksAndNamedPointReferences()
        {
            var doc = NewDrawing();
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                // D1 at (0,0) and PD at (0,10): the bearing from D1 to PD is due north, 90° from
                // east. The D inside both names must not be read as a degree mark.
                var points = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument.CogoPoints;
                ((CogoPoint)tr.GetObject(points.Add(new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0), true), OpenMode.ForWrite)).PointName = "D1";
                ((CogoPoint)tr.GetObject(points.Add(new Autodesk.AutoCAD.Geometry.Point3d(0, 10, 0), true), OpenMode.ForWrite)).PointName = "PD";
                tr.Commit();
            }
            var cases = new (string text, double degrees, AngleType type)[]
            {
                ("45d30'15\"", 45 + 30 / 60.0 + 15 / 3600.0, AngleType.eCourseAngleRight),
                ("D1...PD", 90, AngleType.eBearing),
            };
            foreach (var c in cases)
            {
                double angle = 0;
                AngleType type = AngleType.eUnknown;
                Assert.True(Utilities.GetAngleFromString(c.text, ref angle, ref type), c.text);
                Assert.Equal(c.degrees, angle * 180 / Math.PI, 9);
                Assert.Equal(c.type, type);
            }
        }

        // Point names count up from their last run of digits, and coordinates keep their decimals
        // where the decimal separator is a comma.
        [Fact]
        public void NextPointNameAndCoordinateTextFollowTheirRules()
        {
            NewDrawing();
            var setPrecision = typeof(Utilities).GetMethod("SetPrecision", BindingFlags.Static | BindingFlags.NonPublic);
            // Only the last run of digits is raised: "11-1" becomes "11-2", and the leading 11
            // stays.
            Assert.Equal("11-2", Utilities.IncrementString("11-1"));

            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator, which the format must
            // follow.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // Invoked after the culture changes and again after it is restored, so that other
                // tests see a format that matches their culture.
                setPrecision.Invoke(null, null);
                // The drawing's coordinate precision is 3.
                Assert.Equal("1234,568", string.Format(Utilities.NE_FORMAT, 1234.5678));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                setPrecision.Invoke(null, null);
            }
        }

        // "Other point" measures between two points typed after the keyword.
        [Fact]
        public void DistanceAndAnglePicksTakeTheOtherPointKeyword()
        {
            NewDrawing();
            // Each OP is followed by two points. (1,1) to (4,5) spans 3 by 4, a distance of 5.
            // (0,0) to (0,10) points due north, π/2 from east, over a length of 10. The base point
            // (100,100) takes no part in either result.
            HostCommandLine.SetInputOutput(new StringReader("OP\n1,1\n4,5\nOP\n0,0\n0,10\n"), new StringWriter());
            try
            {
                double distance = 0, angle = 0, length = 0;
                Assert.True(EditorPick.GetDistance(new Autodesk.AutoCAD.Geometry.Point3d(100, 100, 0), ref distance));
                Assert.Equal(5.0, distance, 9);
                Assert.True(EditorPick.GetAngleDistance(new Autodesk.AutoCAD.Geometry.Point3d(100, 100, 0), ref angle, ref length));
                Assert.Equal(Math.PI / 2, angle, 9);
                Assert.Equal(10.0, length, 9);
            }
            finally
            {
                HostCommandLine.SetInputOutput(Console.In, Console.Out);
            }
        }

        // Drawing the traverse appends to the active drawing without closing its database.
        [Fact]
        public void DrawnTraverseLeavesTheDrawingsDatabaseOpen()
        {
            var doc = NewDrawing();
            var page = OpenPalette(doc);

            page.LoadTraverseFile(TempFile(".trv2", Square));

            Assert.Single(Polylines(doc));
            // Drawing the traverse must leave the active drawing's database undisposed.
            Assert.False(doc.Database.IsDisposed);
        }

        [Fact]
        public void DistanceRulesEvaluateExpressionsAndUnitSuffixesInDrawingUnits()
        {
            // A feet drawing, so every expected value below is in feet.
            NewDrawing(UnitsValue.Feet);
            var cases = new (string text, double feet)[]
            {
                ("15 * 4", 60),
                ("2+3*(4-1)", 11),
                ("-100M", -328.083989501312),
                ("77-100.1R-34+23C", -90.65),
                ("5'6\"", 5.5),
            };
            foreach (var c in cases)
            {
                Assert.True(Utilities.GetDistanceFromString(c.text, out double distance), c.text);
                Assert.True(Math.Abs(c.feet - distance) < 1e-6, c.text + ": " + distance);
            }
            // A term that is neither a number nor a known suffix makes the whole expression fail.
            Assert.False(Utilities.GetDistanceFromString("15 + 4 + D", out _));
        }
    }
}
