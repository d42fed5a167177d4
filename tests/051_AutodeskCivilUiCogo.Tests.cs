using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Cogo.Traverse;
using Autodesk.Civil.UiCogo.Data;
using Autodesk.Civil.UiCogo.TrvxFile;
using Autodesk.Civil.UiCogo.ViewModel;
using Xunit;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    // The balance window, its view model (BalanceViewModel, which builds CogoTraverseMgr) and the
    // option and summary view models hold WPF types, which do not load under Mono. These tests take
    // the steps CogoTraverseMgr takes on a loaded .trv2: the importer, the trvx courses, the
    // manager's own row conversion, the adjusted results of each rule and of angular balance, and
    // the closure summaries it builds its summary rows from; then the manager's apply step and
    // report, which the window's buttons reach through the view model.
    public class AutodeskCivilUiCogoTests
    {
        const string Header = "TrvFileHeader,Version=2,UnitIsMeters=True,IsDecimalDMS=False";

        static string Row(string side, double angle, double distance, string location = "")
        {
            string a = double.IsNaN(angle) ? "" : angle.ToString("R", CultureInfo.InvariantCulture);
            string d = double.IsNaN(distance) ? "" : distance.ToString("R", CultureInfo.InvariantCulture);
            return side + "," + a + "," + d + "," + location + ",False,,,,,,,";
        }

        static string WriteTraverse(params string[] rows)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            if (HostApplication.DocumentManager.MdiActiveDocument == null)
                HostApplication.DocumentManager.Add(null);
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".trv2");
            File.WriteAllLines(path, new[] { Header }.Concat(rows));
            return path;
        }

        // The input rows, as CogoTraverseMgr builds them from the file's courses.
        static ObservableCollection<AdjustedResultViewModel> LoadInputRows(string path)
        {
            var importer = new Cogo2Trv2FileImporter(path);
            Assert.True(importer.DoImport());
            var items = CogoTrvxItemBase.BuildTrvxListAndDoCalculation(importer.Cogo2Data);
            var convert = typeof(CogoTraverseMgr).GetMethod("ConvertCogo2DataToAdjustedResult", BindingFlags.NonPublic | BindingFlags.Static);
            var rows = new ObservableCollection<AdjustedResultViewModel>();
            AdjustedResultViewModel previous = null;
            foreach (var item in items)
            {
                Assert.True(item.IsDataValid());
                var row = new AdjustedResultViewModel(previous);
                previous = row;
                rows.Add(row);
                convert.Invoke(null, new object[] { item, row });
            }
            return rows;
        }

        static List<Point2d> Stations(IEnumerable<AdjustedResultViewModel> rows)
        {
            return rows.Where(r => !r.IsSideShot).Select(r => r.LocationPoint2d).ToList();
        }

        // A closed loop 100 x 100 whose closing leg is 100.05 long and turned 0.0005 rad off.
        [Fact]
        public void ClosedTraverseIsBalancedAdjustedAndSummarized()
        {
            double delta = 0.0005;
            var path = WriteTraverse(
                Row("Point", double.NaN, double.NaN, "1000\t1000"),
                Row("Line", 0, 100),
                Row("Line", Math.PI / 2, 100),
                Row("Side Shot", Math.PI / 4, 10),
                Row("Line", Math.PI, 100),
                Row("Line", 3 * Math.PI / 2 + delta, 100.05));
            var input = LoadInputRows(path);
            var stations = Stations(input);
            var pob = stations[0];
            Assert.Equal(6, input.Count);
            Assert.Equal(5, stations.Count);

            var summary = CogoClosureSummary.CalculateClosedClosureSummary(stations, pob);
            Assert.Equal(400.05, summary.Perimeter, 9);
            Assert.Equal(0.0707195160, summary.ErrorDistance, 9);
            Assert.Equal(5656.8543, summary.Precision, 3);
            Assert.Equal(9997.4987501, summary.Area, 6);
            Assert.Equal(5.4981621386, summary.ErrorDirection, 9);
            Assert.Equal(-delta, summary.AngularMisclosure, 9);

            // Angular balance turns the closing leg back onto the start and keeps its length.
            var balanced = new CogoAngularBalanceResults(0, 0);
            balanced.DoAdjust(input, input.ToList(), stations, pob);
            Assert.Equal(input.Count, balanced.AdjustedResults.Count);
            var balancedStations = Stations(balanced.AdjustedResults);
            var balancedSummary = CogoClosureSummary.CalculateClosedClosureSummary(balancedStations, pob);
            Assert.Equal(0.0, balancedSummary.AngularMisclosure, 9);
            Assert.Equal(100.05, balancedStations[3].GetDistanceTo(balancedStations[4]), 9);

            // Compass then spreads what is left over the legs by length and closes on the start.
            var compass = new CogoAdjustResults(CogoAdjustmentRuleManager.Rules.OfType<CogoAdjustmentCompass>().Single());
            compass.DoAdjust(balanced.AdjustedResults, balanced.AdjustedResults.ToList(), balancedStations, pob);
            var compassStations = Stations(compass.AdjustedResults);
            var compassSummary = CogoClosureSummary.CalculateClosedClosureSummary(compassStations, pob);
            Assert.Equal(0.0, compassSummary.ErrorDistance, 9);
            Assert.True(double.IsPositiveInfinity(compassSummary.Precision));

            // The side shot keeps its bearing and distance from its moved station.
            var sideShot = compass.AdjustedResults[3];
            Assert.True(sideShot.IsSideShot);
            var offset = sideShot.LocationPoint2d - compassStations[2];
            Assert.Equal(10 * Math.Cos(Math.PI / 4), offset.X, 6);
            Assert.Equal(10 * Math.Sin(Math.PI / 4), offset.Y, 6);
        }

        // A loop 100 x 100 from (1000,1000) whose closing leg, 99.96 long, stops 0.04 east of its
        // start, adjusted by compass in a new drawing.
        static (ObservableCollection<AdjustedResultViewModel> input, CogoAdjustResults compass) ShortLoopByCompass()
        {
            HostApplication.DocumentManager.MdiActiveDocument = HostApplication.DocumentManager.Add(null);
            var input = LoadInputRows(WriteTraverse(
                Row("Point", double.NaN, double.NaN, "1000\t1000"),
                Row("Line", Math.PI / 2, 100),
                Row("Line", 0, 100),
                Row("Line", 3 * Math.PI / 2, 100),
                Row("Line", Math.PI, 99.96)));
            var stations = Stations(input);
            var compass = new CogoAdjustResults(CogoAdjustmentRuleManager.Rules.OfType<CogoAdjustmentCompass>().Single());
            compass.DoAdjust(input, input.ToList(), stations, stations[0]);
            return (input, compass);
        }

        [Fact]
        public void AppliedAdjustmentMovesTheTraversePointsInTheDrawing()
        {
            var (input, compass) = ShortLoopByCompass();
            var db = HostApplication.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                foreach (var station in Stations(input))
                    CivilApplication.ActiveDocument.CogoPoints.Add(new Point3d(station.X, station.Y, 0), true);
                tr.Commit();
            }

            Assert.Equal("Please select an adjustment in the list first", CogoTraverseMgr.ApplyAdjustment(input, null));
            Assert.Equal("Succeed to apply the selected adjustment", CogoTraverseMgr.ApplyAdjustment(input, compass));

            // Each station moves west by 0.04 x its distance along the loop / 399.96.
            var expected = new[] { (1000.0, 1000.0), (999.9899990, 1100.0), (1099.9799980, 1100.0), (1099.9699970, 1000.0), (1000.0, 1000.0) };
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var points = CivilApplication.ActiveDocument.CogoPoints.Cast<ObjectId>()
                    .Select(id => (CogoPoint)tr.GetObject(id, OpenMode.ForRead)).OrderBy(p => p.PointNumber).ToList();
                Assert.Equal(expected, points.Select(p => (Math.Round(p.Easting, 7), Math.Round(p.Northing, 7))));
            }
        }

        [Fact]
        public void ReportHoldsTheMisclosureAndTheAdjustedTraverse()
        {
            var (input, compass) = ShortLoopByCompass();
            var stations = Stations(input);
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".htm");

            CogoTraverseMgr.WriteReport(path, CogoClosureSummary.CalculateClosedClosureSummary(stations, stations[0]), compass);

            string report = File.ReadAllText(path);
            foreach (var text in new[] { "Client: <u", "Checked By: <u", "Adjustment Method: Compass", "<td>0.040</td>",
                "Precision: 1 : 9,999", "Area: 10000.00", "Perimeter: 399.960", "<td>1000.000</td><td>1099.970</td>" })
                Assert.Contains(text, report);
        }

        // A quarter turn of radius 100 from (1000,1000) about (1100,1000), given by its arc length and no delta angle.
        [Fact]
        public void ArcGivenByItsLengthEndsWhereItsTurnTakesIt()
        {
            string length = (50 * Math.PI).ToString("R", CultureInfo.InvariantCulture);
            var input = LoadInputRows(WriteTraverse(
                Row("Point", double.NaN, double.NaN, "1000\t1000"),
                "Arc,,,,False,0,100,," + length + ",,,"));

            Assert.Equal(1100.0, input[1].LocationPoint2d.X, 9);
            Assert.Equal(1100.0, input[1].LocationPoint2d.Y, 9);
        }

        // A link traverse from (1000,1000) ending 0.05 short in X and 0.10 short in Y of its known end.
        [Fact]
        public void OpenTraverseIsAdjustedByEveryRuleOntoItsClosurePoint()
        {
            var path = WriteTraverse(
                Row("Point", double.NaN, double.NaN, "1000\t1000"),
                Row("Line", 0, 100),
                Row("Line", Math.PI / 2, 100));
            var input = LoadInputRows(path);
            var stations = Stations(input);
            var poc = new Point2d(1100.05, 1100.10);

            var summary = CogoClosureSummary.CalculateOpenClosureSummary(stations, poc, Math.PI / 2, Math.PI / 2 + 0.0002);
            Assert.Equal(200.0, summary.Perimeter, 9);
            Assert.Equal(0.1118033989, summary.ErrorDistance, 9);
            Assert.Equal(1788.8543820, summary.Precision, 6);
            Assert.Equal(4.2487413714, summary.ErrorDirection, 9);
            Assert.True(double.IsNaN(summary.Area));
            Assert.Equal(0.0002, summary.AngularMisclosure, 9);

            Assert.Equal(4, CogoAdjustmentRuleManager.Rules.Count);
            foreach (var rule in CogoAdjustmentRuleManager.Rules)
            {
                var results = new CogoAdjustResults(rule);
                results.DoAdjust(input, input.ToList(), stations, poc);
                Assert.Equal(rule.Name, results.AdjustedResults[2].Method);
                var adjusted = Stations(results.AdjustedResults);
                Assert.Equal(stations[0], adjusted[0]);
                Assert.Equal(poc.X, adjusted[2].X, 9);
                Assert.Equal(poc.Y, adjusted[2].Y, 9);
                var adjustedSummary = CogoClosureSummary.CalculateOpenClosureSummary(adjusted, poc, Math.PI / 2, Math.PI / 2);
                Assert.Equal(0.0, adjustedSummary.ErrorDistance, 9);
            }

            // Grant line turns and scales the whole traverse onto the line from start to closure point.
            var grantLine = CogoAdjustmentRuleManager.Rules.OfType<CogoAdjustmentGrantLine>().Single();
            Assert.Equal(1.0007500312, grantLine.ScaleFactor, 9);
            Assert.Equal(0.0002498126, grantLine.DeltaRotation, 9);
        }
    }
}
