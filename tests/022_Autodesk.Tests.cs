using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using ClosedXML.Excel;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using WinApp = System.Windows.Forms.Application;

namespace Tests
{
    /// <summary>The report commands of part 022 on an alignment and a profile made in a new drawing.</summary>
    [Collection("022 reports")]
    public class Report022Tests
    {
        /// <summary>A drawing with alignment "CL" (0,0)-(100,0)-(100,100), described "Main road", a second alignment
        /// "OFF" 5 to its left, and a layout profile on CL: 10.00 at 0, 12.00 at 100, 11.00 at 200
        /// (a 2% grade into a -1% grade: a crest with A = 3%).</summary>
        private static void MakeDrawing(Action<Alignment> shape = null)
        {
            {
                // A new drawing each time: it is the active one while the report runs.
                var doc = CoreApp.DocumentManager.Add(null);
                var civil = CivilDocument.GetCivilDocument(doc.Database);
                ObjectId cl = Alignment.Create(civil, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
                ObjectId off = Alignment.Create(civil, "OFF", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
                ObjectId profileId = Profile.CreateByLayout("FG", civil, cl, ObjectId.Null, ObjectId.Null, ObjectId.Null);
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    var a = (Alignment)tr.GetObject(cl, OpenMode.ForWrite);
                    a.Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                    a.Entities.AddFixedLine(new Point3d(100, 0, 0), new Point3d(100, 100, 0));
                    a.DesignSpeed = 60;
                    a.Description = "Main road";
                    shape?.Invoke(a);
                    var o = (Alignment)tr.GetObject(off, OpenMode.ForWrite);
                    o.Entities.AddFixedLine(new Point3d(0, 5, 0), new Point3d(95, 5, 0));
                    o.Entities.AddFixedLine(new Point3d(95, 5, 0), new Point3d(95, 100, 0));
                    var p = (Profile)tr.GetObject(profileId, OpenMode.ForWrite);
                    p.AddVertex(0, 10);
                    p.AddVertex(100, 12);
                    p.AddVertex(200, 11);
                    tr.Commit();
                }
            }
        }

        /// <summary>Runs a report command on a new drawing, its dialog on a thread of its own.</summary>
        private static void RunReport(string command, string target, Action<Form> prepare = null, Action<Alignment> shape = null)
        {
            MakeDrawing(shape);
            // A thread of its own gives the dialog a message queue of its own: an earlier test whose
            // message loop met an unhandled exception leaves a quit request (Mono's Application.Exit)
            // in its thread's queue, and that would end the dialog's loop before it is driven.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo failure = null;
            var worker = new System.Threading.Thread(() =>
            {
                try { ShowReport(command, target, prepare); }
                catch (Exception e) { failure = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e); }
            });
            worker.SetApartmentState(System.Threading.ApartmentState.STA);
            worker.Start();
            worker.Join();
            failure?.Throw();
        }

        /// <summary>Runs a report command; when its dialog shows, points its save box at the file and presses Create Report.</summary>
        private static void ShowReport(string command, string target, Action<Form> prepare)
        {
            EventHandler idle = null;
            int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            idle = (s, e) =>
            {
                // The idle event is raised by any thread's message loop: only this thread's dialog is driven.
                if (System.Threading.Thread.CurrentThread.ManagedThreadId != thread)
                    return;
                var form = WinApp.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Namespace == "Report");
                if (form == null)
                    return;
                WinApp.Idle -= idle;
                try
                {
                    Find<TextBox>(form, "TextBox_SaveReport").Text = target;
                    prepare?.Invoke(form);
                    Find<Button>(form, "Button_CreateReport").PerformClick();
                }
                finally
                {
                    form.Close();
                }
            };
            WinApp.Idle += idle;
            var app = new Report.ReportApplication();
            typeof(Report.ReportApplication).GetMethod(command).Invoke(app, null);
            WinApp.Idle -= idle;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string Temp(string extension) => Path.Combine(Path.GetTempPath(), "r022_" + Guid.NewGuid().ToString("N") + extension);

        [Fact]
        public void AlignmentReportListsTheTangentsOfTheAlignment()
        {
            string html = Temp(".html");
            RunReport("AlignmentGeometryReport", html);
            string text = System.Net.WebUtility.HtmlDecode(File.ReadAllText(html));
            // Both legs are 100 long: the first runs east, the second north, ending at station 0+200.00.
            Assert.Contains("N90°00'00\"E   100.000", text);
            Assert.Contains("N0°00'00\"E   100.000", text);
            Assert.Contains("N 100.000  E 100.000               0+200.00", text);
            // The section header gives the station range and the description.
            Assert.Contains("Alignment_Html_Station_Range  0+000.00 0+200.00", text);
            Assert.Contains("Common_Html_Description_One_Param  Main road", text);
        }

        [Fact]
        public void AlignmentReportBreaksATangentAtItsStationEquation()
        {
            string html = Temp(".html");
            // Raw station 150, halfway up the second leg, becomes 1+150.00 ahead.
            RunReport("AlignmentGeometryReport", html, shape: a => a.StationEquations.Add(150, 1150, StationEquationType.Increasing));
            string text = System.Net.WebUtility.HtmlDecode(File.ReadAllText(html));
            // The leg is written as 50 up to the equation point, the equation, then the 50 after it.
            Assert.Contains("N 50.000  E 100.000               0+150.00", text);
            Assert.Contains("Station Back: 0+150.00    Station Ahead: 1+150.00", text);
            Assert.Equal(2, text.Split(new[] { "N0°00'00\"E   50.000" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("N 100.000  E 100.000               1+200.00", text);
        }

        [Theory]
        [InlineData(".html")]
        [InlineData(".txt")]
        public void AlignmentReportOfPartOfTheAlignmentEndsInsideTheRange(string extension)
        {
            string report = Temp(extension);
            // The range is cut to 0+000.00 - 0+050.00 as the user does: typing the end station and leaving the box.
            RunReport("AlignmentGeometryReport", report, form =>
            {
                var end = Find<TextBox>(form, "TextBox_EndStation");
                end.Text = "50";
                typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(end, new object[] { EventArgs.Empty });
            });
            string text = System.Net.WebUtility.HtmlDecode(File.ReadAllText(report));
            Assert.Contains("0+050.00", text);
            Assert.Contains("N 0.000  E 100.000", text);
            // The alignment's end, at 0+200.00, lies past the range and is not written.
            Assert.DoesNotContain("0+200.00", text);
        }

        [Fact]
        public void ProfileReportGivesTheCrestSightDistances()
        {
            string html = Temp(".html");
            RunReport("ProfileDesignCriteriaReport", html);
            string text = File.ReadAllText(html);
            // Crest with A = 3 and no curve: SSD = 100(√1.08+√0.6)²/3 = 109.7, PSD = 100(2√1.08)²/3 = 144.0;
            // required SSD at 60 km/h: 0.278·60·2.5 + 0.039·60²/3.4 = 83.0.
            Assert.Contains("<td>109.7</td>", text);
            Assert.Contains("<td>144.0</td>", text);
            Assert.Contains("<td>83.0</td>", text);
        }

        [Fact]
        public void OffsetAlignmentReportWritesItsTableAsExcel()
        {
            string xlsx = Temp(".xlsx");
            RunReport("OffsetAlignmentReport", xlsx);
            using (var book = new XLWorkbook(xlsx))
            {
                var sheet = book.Worksheet(1);
                var cells = sheet.CellsUsed().Select(c => c.GetString()).ToList();
                Assert.Contains("CL", cells);
                Assert.Contains("OFF", cells);
                // Station 150 of CL is 50 up its second leg; OFF, 5 to its left, has come 95 + 45 = 140 by then.
                var row = sheet.RowsUsed().First(r => r.Cell(1).GetString() == "0+150.00");
                Assert.Equal("0+140.00", row.Cell(2).GetString());
                Assert.Equal(-5.0, row.Cell(3).GetDouble());
            }
        }
    }
}
