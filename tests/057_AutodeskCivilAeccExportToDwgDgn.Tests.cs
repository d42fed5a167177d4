/*
 * These tests drive the export of an open drawing to new DWG and DGN files. MakeDrawing saves a
 * small site drawing that mixes plain AutoCAD and Civil entities, and the test opens it through
 * the document manager. Each export test sets up an ExportViewModel with an ExportCommand, builds
 * its layouts, executes the command, and reads the output back with Read and ModelEntities. The
 * catchment test skips the view model and calls the export's pre-processing handler directly
 * through reflection, then inspects the live database.
 */
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.AeccExportToDwgDgn.Source;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Xunit;
using Autodesk.AutoCAD.ApplicationServices;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    public class ExportToDwgDgnTests
    {
        /// <summary>A drawing with a line, a feature line and an alignment of two legs in model space and a text on Layout1.</summary>
        static string MakeDrawing(string folder)
        {
            // The export tests expect output names built from this base name: site.dwg,
            // site-Layout1.dwg and site.dgn.
            string path = Path.Combine(folder, "site.dwg");
            // Passing true builds the default tables, so the block table already has model-space
            // and paper-space records; no document is attached yet.
            using (var db = new Database(true, true))
            {
                // The alignment is created outside the transaction and is only reopened for write
                // inside it to add its legs.
                var alignmentId = Autodesk.Civil.DatabaseServices.Alignment.Create(Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(db), "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var alignment = (Autodesk.Civil.DatabaseServices.Alignment)tr.GetObject(alignmentId, OpenMode.ForWrite);
                    // The two fixed legs meet at (10,20,0), and the first test looks for each leg
                    // as its own Line.
                    alignment.Entities.AddFixedLine(new Point3d(0, 20, 0), new Point3d(10, 20, 0));
                    alignment.Entities.AddFixedLine(new Point3d(10, 20, 0), new Point3d(10, 30, 0));
                    var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    var line = new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0));
                    model.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);
                    var featureLine = new Autodesk.Civil.DatabaseServices.FeatureLine();
                    // The vertex Z values 1, 2 and 3 make both exported legs non-flat, which is
                    // how the first test tells them apart from the flat line and alignment legs.
                    featureLine.Vertices.AddRange(new[] { new Point3d(0, 0, 1), new Point3d(5, 5, 2), new Point3d(10, 0, 3) });
                    model.AppendEntity(featureLine);
                    tr.AddNewlyCreatedDBObject(featureLine, true);
                    var paper = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.PaperSpace], OpenMode.ForWrite);
                    // Paper space here is Layout1, so this text should land in the separate sheet
                    // file rather than in site.dwg.
                    var text = new DBText { TextString = "Sheet 1", Position = new Point3d(1, 1, 0), Height = 0.25 };
                    paper.AppendEntity(text);
                    tr.AddNewlyCreatedDBObject(text, true);
                    tr.Commit();
                }
                // The save happens after the commit; disposing the database afterwards frees the
                // file so DocumentManager.Open can load it.
                db.SaveAs(path, DwgVersion.Current);
            }
            return path;
        }

        /// <summary>
        /// Returns a database with no document; the caller owns it and must dispose it, as the
        /// tests do with using.
        /// </summary>
        static Database Read(string path)
        {
            var db = new Database(false, true);
            db.ReadDwgFile(path, FileShare.Read, true, null);
            return db;
        }

        static System.Collections.Generic.List<Entity> ModelEntities(Database db)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                // ToList runs every GetObject while the transaction is still open; a lazy query
                // would only run after the transaction is disposed.
                return model.Cast<ObjectId>().Select(id => (Entity)tr.GetObject(id, OpenMode.ForRead)).ToList();
            }
        }

        [Fact]
        public void ExportsCurrentDrawingLayoutByLayoutToNewDrawings()
        {
            // A random folder name gives each run its own input and output files.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp" + Path.GetRandomFileName())).FullName;
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            CoreApp.DocumentManager.Open(MakeDrawing(folder));

            // A paper layout is exported by the command EXPORTC3DDRAWING run again while the
            // export window is open; its window is WPF, so this stands in for the host running
            // that command's one-layout branch.
            HostCommandLine.CommandRunner = name => { if (name == "EXPORTC3DDRAWING") ExportCommand.ExportOneLayoutToDwg(); };
            var viewModel = new ExportViewModel { UseDrawingsInFolder = false, IncludeSheets = true, DestinationFolder = output };
            viewModel.ExportCommand = new ExportCommand(viewModel);
            viewModel.BuildLayouts();
            // Two outputs are expected because IncludeSheets is true: the model-space drawing plus
            // one file for Layout1.
            Assert.Equal(2, viewModel.GetTotalOutputFileNum());

            viewModel.ExportCommand.Execute(null);

            using (var model = Read(Path.Combine(output, "site.dwg")))
            {
                var entities = ModelEntities(model);
                Assert.Contains(entities, e => e is Line l && l.EndPoint == new Point3d(10, 0, 0));
                // Only the feature line's legs, (0,0,1)-(5,5,2) and (5,5,2)-(10,0,3), have nonzero
                // Z; the plain line and the alignment legs lie at Z 0.
                Assert.Equal(2, entities.OfType<Line>().Count(l => l.StartPoint.Z != 0 || l.EndPoint.Z != 0));
                // The alignment's legs: (0,20)-(10,20) and (10,20)-(10,30).
                Assert.Contains(entities, e => e is Line l && l.StartPoint == new Point3d(0, 20, 0) && l.EndPoint == new Point3d(10, 20, 0));
                Assert.Contains(entities, e => e is Line l && l.StartPoint == new Point3d(10, 20, 0) && l.EndPoint == new Point3d(10, 30, 0));
                // No Civil entity may survive in the exported model space, only its exploded
                // pieces.
                Assert.DoesNotContain(entities, e => e is Autodesk.Civil.DatabaseServices.Entity);
            }
            using (var sheet = Read(Path.Combine(output, "site-Layout1.dwg")))
                Assert.Contains(ModelEntities(sheet), e => e is MText m && m.Contents == "Sheet 1");
            // The progress info is static, so this failure count is read from shared state once
            // the export has finished.
            Assert.Equal(0, ExportViewModel.PregressInfo.ExportFailedFileListCount);
        }

        [Fact]
        public void ExplodesACatchmentOnALayoutIntoThatLayoutWhenTheConverterFails()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp" + Path.GetRandomFileName())).FullName;
            string path = Path.Combine(folder, "catchment.dwg");
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    var paper = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.PaperSpace], OpenMode.ForWrite);
                    var catchment = new Autodesk.Civil.DatabaseServices.Catchment();
                    // The three boundary points form a 3-4-5 right triangle on the paper layout.
                    catchment.SetBoundary(new[] { new Point3d(0, 0, 0), new Point3d(4, 0, 0), new Point3d(4, 3, 0) });
                    paper.AppendEntity(catchment);
                    tr.AddNewlyCreatedDBObject(catchment, true);
                    tr.Commit();
                }
                db.SaveAs(path, DwgVersion.Current);
            }
            var doc = CoreApp.DocumentManager.Open(path);
            // The command object is built and then discarded; only its construction runs before
            // the handler is invoked.
            new ExportCommand(new ExportViewModel());

            // The fallback of the model-space export explodes catchments and COGO points before the
            // drawing is exploded by command.
            var type = typeof(ExportCommand).Assembly.GetType("Autodesk.Civil.AeccExportToDwgDgn.Source.ExportEntities.HandleC3DEntBeforeExport");
            // The handler is constructed with the opened document's database, and DoExport takes
            // no arguments.
            var handler = System.Activator.CreateInstance(type, doc.Database);
            type.GetMethod("DoExport").Invoke(handler, null);

            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var blocks = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                var paper = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.PaperSpace], OpenMode.ForRead);
                var onPaper = paper.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).ToList();
                Assert.Contains(onPaper, o => o is Polyline3d);
                Assert.DoesNotContain(onPaper, o => o is Autodesk.Civil.DatabaseServices.Catchment);
            }
            // The exploded polyline has to stay on the layout that held the catchment and must not
            // spill into model space.
            Assert.DoesNotContain(ModelEntities(doc.Database), e => e is Polyline3d);
        }

        [Fact]
        public void ExportsToDesignFileThroughTheBuiltInConverterWhenNoDgnProgramIsInstalled()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp" + Path.GetRandomFileName())).FullName;
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            // DGNMAPPINGPATH points at the per-test temp folder before the drawing opens.
            CoreApp.SetSystemVariable("DGNMAPPINGPATH", folder);
            CoreApp.DocumentManager.Open(MakeDrawing(folder));

            // With IncludeSheets false, only site.dgn is expected, and the Layout1 text is not
            // exported.
            var viewModel = new ExportViewModel { UseDrawingsInFolder = false, IncludeSheets = false, DestinationFolder = output, SelectedExportFileType = ViewModelEnum.ExportFileType.ExDgn };
            viewModel.ExportCommand = new ExportCommand(viewModel);
            viewModel.BuildLayouts();
            viewModel.ExportCommand.Execute(null);

            // The design file is read as text: its first line starts with "DGN ", and each entity
            // shows up as a line with a quoted "Type" entry.
            string[] dgn = File.ReadAllLines(Path.Combine(output, "site.dgn"));
            Assert.StartsWith("DGN ", dgn[0]);
            Assert.DoesNotContain(dgn, l => l.Contains("FeatureLine"));
            // The line, the feature line's two legs and the alignment's two.
            Assert.Equal(5, dgn.Count(l => l.Contains("\"Type\":\"Autodesk.AutoCAD.DatabaseServices.Line\"")));
        }
    }
}
