/*
 * Tests for the drainage reader, which turns Civil 3D pipe-network objects into the analysis
 * model, plus checks on the graph workbook export and on speed unit names. Build creates a fresh
 * working Database in the chosen drawing units and adds three structures, two pipes and a
 * catchment in one transaction. Each reader test calls ReadFromDatabase on a start structure, then
 * inspects reader.DrainageSystem, using ObjectIdLookup to turn ObjectIds into the guid keys of its
 * dictionaries. The export test writes a temporary workbook and checks its last sheet. The final
 * test reads a non-public conversion table through reflection.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Data.Reporting;
using Autodesk.Civil.IDDA.Data.Result.Exporters;
using ClosedXML.Excel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules of the drainage reader that the analysis job rests on (the job itself runs through the
    /// plug-in's command in the 007 tests).
    /// </summary>
    public class AutodeskCivilIDDADataTests
    {
        /// <summary>
        /// Keeps the database and the ObjectIds of the built parts, so tests can edit them
        /// afterwards or look up their guids.
        /// </summary>
        private sealed class Network
        {
            public Database Db;
            public ObjectId Manhole, Outfall, Pipe, DownstreamPipe, Downstream;
        }

        /// <summary>
        /// A manhole draining through a pipe to an outfall, with a second pipe running on from the
        /// outfall to a structure of the receiving network; a catchment drains to the manhole.
        /// </summary>
        private static Network Build(DrawingUnitType units, double manning)
        {
            // The new database becomes the working database, and its drawing units are set before
            // any part is added. This lets the imperial test run the reader's unit conversion on
            // the same geometry.
            var db = new Database(true, true);
            HostApplicationServices.WorkingDatabase = db;
            CivilDocument.GetCivilDocument(db).Settings.DrawingSettings.UnitZoneSettings.DrawingUnits = units;
            var network = new Network { Db = db };
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                // Appends each entity to the current space and registers it with the transaction.
                // It returns the ObjectId that AppendEntity assigned, so later parts can refer to
                // earlier ones.
                ObjectId Add(Autodesk.AutoCAD.DatabaseServices.Entity entity)
                {
                    space.AppendEntity(entity);
                    tr.AddNewlyCreatedDBObject(entity, true);
                    return entity.ObjectId;
                }
                network.Manhole = Add(new Structure { Name = "MH", Position = new Point3d(0, 0, 330), RimElevation = 330, SumpElevation = 320, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Manhole });
                // The outfall's X of 164.041994750656 is 50 / 0.3048. In a Feet drawing, P1
                // therefore measures exactly 50 m once converted, which the imperial test asserts.
                network.Outfall = Add(new Structure { Name = "OF", Position = new Point3d(164.041994750656, 0, 328), RimElevation = 328, SumpElevation = 318, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Outfall });
                network.Downstream = Add(new Structure { Name = "RIVER", Position = new Point3d(300, 0, 320), RimElevation = 320, SumpElevation = 310, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Manhole });
                network.Pipe = Add(new Pipe
                {
                    Name = "P1", StartPoint = new Point3d(0, 0, 320), EndPoint = new Point3d(164.041994750656, 0, 318),
                    StartStructureId = network.Manhole, EndStructureId = network.Outfall,
                    StartInvertElevation = 320, EndInvertElevation = 318, InnerDiameterOrWidth = 1.5, ManningCoefficient = manning,
                });
                // P2 runs on from the outfall to RIVER. It exists only so the first test can show
                // the reader stops at the outfall and leaves it out.
                network.DownstreamPipe = Add(new Pipe
                {
                    Name = "P2", StartPoint = new Point3d(164.041994750656, 0, 318), EndPoint = new Point3d(300, 0, 310),
                    StartStructureId = network.Outfall, EndStructureId = network.Downstream,
                    StartInvertElevation = 318, EndInvertElevation = 310, InnerDiameterOrWidth = 1.5, ManningCoefficient = manning,
                });
                // The boundary is a 100 × 100 square, or 10,000 square drawing units. The
                // catchment discharges to the manhole that reading starts from.
                var catchment = new Catchment { Name = "C1", ReferenceDischargeObjectId = network.Manhole, RunoffMethod = RunoffMethod.RationalFormula, RunoffCoefficient = 0.5, TimeOfConcentration = 12 };
                catchment.SetBoundary(new[] { new Point3d(0, 10, 0), new Point3d(100, 10, 0), new Point3d(100, 110, 0), new Point3d(0, 110, 0) });
                Add(catchment);
                tr.Commit();
            }
            return network;
        }

        /// <summary>
        /// Maps a pipe's ObjectId to its guid, finds the connection spec under that key and unwraps
        /// the hydraulic connection record.
        /// </summary>
        private static Autodesk_aec_water_component_hydraulicConnection_1_0_0 Connection(APSDrainageSystemReader reader, ObjectId pipe)
        {
            string guid = reader.ObjectIdLookup.GetGuidFromObjectId(pipe);
            var spec = reader.DrainageSystem.Connections[guid];
            return ((Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj)spec.WaterConnection).Value;
        }

        [Fact]
        public void ReaderStopsAtOutfallAndDoesNotCrossIntoReceivingNetwork()
        {
            var network = Build(DrawingUnitType.Meters, 0.013);
            var reader = APSDrainageSystemReader.Instance();

            // Reading starts at the manhole and follows P1 downstream.
            reader.ReadFromDatabase(network.Manhole);

            Assert.Contains(network.Outfall, reader.ObjectIds);
            // The outfall is included, but the pipe beyond it and RIVER are not. That leaves
            // exactly one connection and the single catchment inflow.
            Assert.DoesNotContain(network.DownstreamPipe, reader.ObjectIds);
            Assert.DoesNotContain(network.Downstream, reader.ObjectIds);
            Assert.Single(reader.DrainageSystem.Connections);
            Assert.Single(reader.DrainageSystem.Inflows);
        }

        [Fact]
        public void ImperialDrawingIsSentInMetresAndMillimetres()
        {
            var network = Build(DrawingUnitType.Feet, 0.013);
            var reader = APSDrainageSystemReader.Instance();

            reader.ReadFromDatabase(network.Manhole);

            var pipe = Connection(reader, network.Pipe);
            // The length of 164.041994750656 ft × 0.3048 comes to 50 m.
            Assert.Equal(50.0, pipe.Length, 6);
            // The upstream invert of 320 ft × 0.3048 comes to 97.536 m.
            Assert.Equal(97.536, pipe.UpstreamInvertLevel, 6);
            var catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)reader.DrainageSystem.Inflows.Values.Single().WaterInflow;
            // In square feet, 10,000 × 0.09290304 = 929.03 m². It is asserted as 0.000929, which
            // is that figure divided by a million.
            Assert.Equal(0.000929, catchment.Value.Area, 6);
        }

        [Fact]
        public void PipeWithoutManningsNGetsDefaultAndIsReported()
        {
            // A Manning coefficient of 0 is given to both pipes.
            var network = Build(DrawingUnitType.Meters, 0);
            var reader = APSDrainageSystemReader.Instance();

            reader.ReadFromDatabase(network.Manhole);

            var roughness = (Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj)Connection(reader, network.Pipe).VelocityCalculation;
            // The reader replaces the zero with 0.012. It also lists the pipe's guid in
            // ManningsnWarnings.ConnectionGuids, a static collection this test reads directly.
            Assert.Equal(0.012, roughness.Value.Coefficient);
            Assert.Contains(reader.ObjectIdLookup.GetGuidFromObjectId(network.Pipe), ManningsnWarnings.ConnectionGuids);
        }

        [Fact]
        public void RectangularManholeIsSentWithItsLengthAndWidth()
        {
            var network = Build(DrawingUnitType.Meters, 0.013);
            using (var tr = network.Db.TransactionManager.StartTransaction())
            {
                var structure = (Structure)tr.GetObject(network.Manhole, OpenMode.ForWrite);
                // The manhole becomes a rectangular inlet with inner length 6, while
                // InnerDiameterOrWidth stays at 4 from Build. The record should therefore carry 6
                // as InnerDiameterLength and 4 as InnerWidth.
                structure.PartType = PartType.Inlet;
                structure.BoundingShape = BoundingShapeType.Rectangular;
                structure.InnerLength = 6;
                tr.Commit();
            }
            var reader = APSDrainageSystemReader.Instance();

            reader.ReadFromDatabase(network.Manhole);

            var manhole = (Autodesk_aec_water_component_manhole_1_0_1_infoObj)reader.DrainageSystem.Structures[reader.ObjectIdLookup.GetGuidFromObjectId(network.Manhole)].WaterStructure;
            Assert.Equal(6, manhole.Value.InnerDiameterLength);
            Assert.Equal(4, manhole.Value.InnerWidth);
        }

        [Fact]
        public void MaximumCrownOutfallWithoutPipeIsSentAsFreeDischarge()
        {
            var db = new Database(true, true);
            HostApplicationServices.WorkingDatabase = db;
            CivilDocument.GetCivilDocument(db).Settings.DrawingSettings.UnitZoneSettings.DrawingUnits = DrawingUnitType.Meters;
            ObjectId outfall;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                // This outfall has no pipe at all, and its tailwater condition is MaximumCrown.
                // Reading starts from the outfall itself, with only a catchment draining to it.
                var structure = new Structure { Name = "OF", Position = new Point3d(0, 0, 328), RimElevation = 328, SumpElevation = 318, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Outfall, TailwaterCondition = TailwaterConditionType.MaximumCrown };
                outfall = space.AppendEntity(structure);
                tr.AddNewlyCreatedDBObject(structure, true);
                var catchment = new Catchment { Name = "C1", ReferenceDischargeObjectId = outfall, RunoffMethod = RunoffMethod.RationalFormula, RunoffCoefficient = 0.5, TimeOfConcentration = 12 };
                catchment.SetBoundary(new[] { new Point3d(0, 10, 0), new Point3d(100, 10, 0), new Point3d(100, 110, 0), new Point3d(0, 110, 0) });
                space.AppendEntity(catchment);
                tr.AddNewlyCreatedDBObject(catchment, true);
                tr.Commit();
            }
            var reader = APSDrainageSystemReader.Instance();

            reader.ReadFromDatabase(outfall);

            var node = (Autodesk_aec_water_component_structure_1_0_1_infoObj)reader.DrainageSystem.Structures[reader.ObjectIdLookup.GetGuidFromObjectId(outfall)].WaterStructure;
            // The outfall gets exactly one outfall detail, and it is a free discharge.
            Assert.IsType<Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj>(Assert.Single(node.Value.OutfallDetails));
        }

        [Fact]
        public void StorageGraphSheetKeepsEveryRowOfALongTable()
        {
            var db = new Database(true, true);
            HostApplicationServices.WorkingDatabase = db;
            CivilDocument.GetCivilDocument(db).Settings.DrawingSettings.UnitZoneSettings.DrawingUnits = DrawingUnitType.Meters;
            // Builds a pond whose table has one row per index i from 1 up to the count, with depth
            // i, area 10·i and volume 100·i.
            Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0 Pond(string name, int entries) => new Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0
            {
                Id = name,
                WaterStormWaterControl = new Autodesk_aec_water_component_pond_1_0_2_infoObj
                {
                    Value = new Autodesk_aec_water_component_pond_1_0_2
                    {
                        Name = name,
                        DepthAreaVolumes = Enumerable.Range(1, entries).Select(i => new Autodesk_aec_water_pond_depthAreaVolume_1_0_0 { Depth = i, Area = 10 * i, Volume = 100 * i }).ToList()
                    }
                }
            };
            var ds = new Autodesk_aec_water_payload_idda_drainageSystem_1_0_0();
            // Pond A has 24 rows, so its table is much longer than pond B's 2 rows.
            ds.StormWaterControls["A"] = Pond("A", 24);
            ds.StormWaterControls["B"] = Pond("B", 2);
            // A uniquely named workbook in the temp folder is created first with a single "Input"
            // sheet, and Export is given its path.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                workbook.AddWorksheet("Input");
                workbook.SaveAs(path);
            }

            GraphDataExport.Export(path, ds, null, null, new ExportOptionsSelection(), "en", CancellationToken.None);

            using (var workbook = new XLWorkbook(path))
            {
                // On the last sheet, row 28 holds depth 24 and area 240, which is the 24th and
                // final entry of pond A. This shows the long table is written in full.
                var sheet = workbook.Worksheets.Last();
                Assert.Equal(24, sheet.Cell(28, 1).GetDouble());
                Assert.Equal(240, sheet.Cell(28, 2).GetDouble());
            }
            File.Delete(path);
        }

        [Fact]
        public void SpeedUnitsNameMillimetresPerHourApartFromInchesPerHour()
        {
            // SpeedConversionMatrix is reached by its full type name, and its static field "from"
            // is read by reflection. The field maps a unit name to a pair of a label key and a
            // dictionary of factors.
            var matrix = typeof(GraphDataExport).Assembly.GetType("Autodesk.Civil.IDDA.Data.Utils.UnitConversionMatrices.SpeedConversionMatrix");
            var from = (System.Collections.Frozen.FrozenDictionary<string, (string, System.Collections.Frozen.FrozenDictionary<string, double>)>)matrix.GetField("from").GetValue(null);
            // Millimetres per hour and inches per hour must map to different label keys.
            Assert.Equal("SPEED_UNIT_MILLIMETERPERHOUR", from["MillimeterPerHour"].Item1);
            Assert.Equal("SPEED_UNIT_INCHPERHOUR", from["InchPerHour"].Item1);
        }
    }
}
