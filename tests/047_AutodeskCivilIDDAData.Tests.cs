using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules of the drainage reader that the analysis job rests on (the job itself runs through the
    /// plug-in's command in the 007 tests).
    /// </summary>
    public class AutodeskCivilIDDADataTests
    {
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
            var db = new Database(true, true);
            HostApplicationServices.WorkingDatabase = db;
            CivilDocument.GetCivilDocument(db).Settings.DrawingSettings.UnitZoneSettings.DrawingUnits = units;
            var network = new Network { Db = db };
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                ObjectId Add(Autodesk.AutoCAD.DatabaseServices.Entity entity)
                {
                    space.AppendEntity(entity);
                    tr.AddNewlyCreatedDBObject(entity, true);
                    return entity.ObjectId;
                }
                network.Manhole = Add(new Structure { Name = "MH", Position = new Point3d(0, 0, 330), RimElevation = 330, SumpElevation = 320, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Manhole });
                network.Outfall = Add(new Structure { Name = "OF", Position = new Point3d(164.041994750656, 0, 328), RimElevation = 328, SumpElevation = 318, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Outfall });
                network.Downstream = Add(new Structure { Name = "RIVER", Position = new Point3d(300, 0, 320), RimElevation = 320, SumpElevation = 310, InnerDiameterOrWidth = 4, StructureType = PipeNetworkStructureType.Manhole });
                network.Pipe = Add(new Pipe
                {
                    Name = "P1", StartPoint = new Point3d(0, 0, 320), EndPoint = new Point3d(164.041994750656, 0, 318),
                    StartStructureId = network.Manhole, EndStructureId = network.Outfall,
                    StartInvertElevation = 320, EndInvertElevation = 318, InnerDiameterOrWidth = 1.5, ManningCoefficient = manning,
                });
                network.DownstreamPipe = Add(new Pipe
                {
                    Name = "P2", StartPoint = new Point3d(164.041994750656, 0, 318), EndPoint = new Point3d(300, 0, 310),
                    StartStructureId = network.Outfall, EndStructureId = network.Downstream,
                    StartInvertElevation = 318, EndInvertElevation = 310, InnerDiameterOrWidth = 1.5, ManningCoefficient = manning,
                });
                var catchment = new Catchment { Name = "C1", ReferenceDischargeObjectId = network.Manhole, RunoffMethod = RunoffMethod.RationalFormula, RunoffCoefficient = 0.5, TimeOfConcentration = 12 };
                catchment.SetBoundary(new[] { new Point3d(0, 10, 0), new Point3d(100, 10, 0), new Point3d(100, 110, 0), new Point3d(0, 110, 0) });
                Add(catchment);
                tr.Commit();
            }
            return network;
        }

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

            reader.ReadFromDatabase(network.Manhole);

            Assert.Contains(network.Outfall, reader.ObjectIds);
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
            Assert.Equal(50.0, pipe.Length, 6);
            Assert.Equal(97.536, pipe.UpstreamInvertLevel, 6);
            var catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)reader.DrainageSystem.Inflows.Values.Single().WaterInflow;
            Assert.Equal(0.000929, catchment.Value.Area, 6);
        }

        [Fact]
        public void PipeWithoutManningsNGetsDefaultAndIsReported()
        {
            var network = Build(DrawingUnitType.Meters, 0);
            var reader = APSDrainageSystemReader.Instance();

            reader.ReadFromDatabase(network.Manhole);

            var roughness = (Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj)Connection(reader, network.Pipe).VelocityCalculation;
            Assert.Equal(0.012, roughness.Value.Coefficient);
            Assert.Contains(reader.ObjectIdLookup.GetGuidFromObjectId(network.Pipe), ManningsnWarnings.ConnectionGuids);
        }
    }
}
