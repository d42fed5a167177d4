/*
 * Runs pipe-network rules on a small storm network and checks what they change and report. Each
 * test builds a fresh Net in its own database. Some tests first edit pipes or structures in a
 * committed transaction. The test then runs a rule through a PartRuleRuntime loaded with numbered
 * parameters, reads the parts back, and checks elevations, positions and the per-part states the
 * run returns. Runtime fills ParamsDouble and ParamsLong before the run, and a RuleStrings entry
 * gives text to the message with that id. CheckOnly wraps a rule so that only its validation runs,
 * which shows what a rule reports about the network as it was built.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using PipeNetworkRule;
using Xunit;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace Tests
{
    /// <summary>Part 027's pipe-network rules, run by the civil layer's rule runtime on networks that break them.</summary>
    public class PipeNetworkRule027Tests
    {
        /// <summary>
        /// A flat surface at 100 and a network of structures S1 (0,0), S2 (50,0), S3 (100,0),
        /// each 1.2 inside with 0.1 walls, and pipes P1 S1-S2, P2 S2-S3 (0.6 outside, 0.05
        /// walls, 0.3 inside), flowing start to end, their centrelines at the surface (no cover).
        /// </summary>
        private sealed class Net
        {
            /// <summary>
            /// Database(true, true) gives a new database with default contents, so CurrentSpaceId
            /// already names a block to append to.
            /// </summary>
            public Database Db = new Database(true, true);
            public ObjectId NetworkId, S1, S2, S3, P1, P2;

            public Net()
            {
                // All parts are created in one transaction, so no rule sees any of them until the
                // Commit at the end.
                using (var tr = Db.TransactionManager.StartTransaction())
                {
                    var space = (BlockTableRecord)tr.GetObject(Db.CurrentSpaceId, OpenMode.ForWrite);
                    var surface = new TinSurface { Name = "EG" };
                    // The two triangles cover x from -10 to 110 and y from -10 to 10, all at 100,
                    // so every pipe end lies over flat ground at 100.
                    surface.AddTriangle(new Point3d(-10, -10, 100), new Point3d(110, -10, 100), new Point3d(110, 10, 100));
                    surface.AddTriangle(new Point3d(-10, -10, 100), new Point3d(110, 10, 100), new Point3d(-10, 10, 100));
                    ObjectId surfaceId = Add(tr, space, surface);
                    // The network goes in before any part because AddStructure and AddPipe copy
                    // NetworkId into each part they build.
                    NetworkId = Add(tr, space, new Network { Name = "Storm" });
                    S1 = AddStructure(tr, space, 0);
                    S2 = AddStructure(tr, space, 50);
                    S3 = AddStructure(tr, space, 100);
                    // Pipes come after the structures because they take the structure ids as their
                    // start and end. Each pipe runs 50 from one structure centre to the next,
                    // level at 100.
                    P1 = AddPipe(tr, space, S1, S2, 0, 50, surfaceId);
                    P2 = AddPipe(tr, space, S2, S3, 50, 100, surfaceId);
                    tr.Commit();
                }
            }

            private static ObjectId Add(Transaction tr, BlockTableRecord space, Autodesk.AutoCAD.DatabaseServices.Entity e)
            {
                // Appending first gives the entity its id. Registering it with the transaction
                // then ties its fate to tr's commit.
                ObjectId id = space.AppendEntity(e);
                tr.AddNewlyCreatedDBObject(e, true);
                return id;
            }

            /// <summary>
            /// Every structure sits on the surface at y 0 with a sump depth of 0, so a sump rule
            /// starts from nothing.
            /// </summary>
            private ObjectId AddStructure(Transaction tr, BlockTableRecord space, double x) =>
                Add(tr, space, new Structure { NetworkId = NetworkId, Position = new Point3d(x, 0, 100), InnerDiameterOrWidth = 1.2, WallThickness = 0.1, SumpDepth = 0 });

            /// <summary>
            /// Outer height 0.6 gives the half height of 0.3 that the cover traces subtract from
            /// the ground.
            /// </summary>
            private ObjectId AddPipe(Transaction tr, BlockTableRecord space, ObjectId from, ObjectId to, double x0, double x1, ObjectId surfaceId) =>
                Add(tr, space, new Pipe
                {
                    NetworkId = NetworkId, StartStructureId = from, EndStructureId = to, RefSurfaceId = surfaceId,
                    StartPoint = new Point3d(x0, 0, 100), EndPoint = new Point3d(x1, 0, 100),
                    OuterHeight = 0.6, WallThickness = 0.05, InnerDiameterOrWidth = 0.5,
                    FlowDirection = FlowDirectionType.StartToEnd,
                });

            /// <summary>
            /// Opens for read without a transaction. It is used only after a rule run, to see the
            /// committed result.
            /// </summary>
            public T Get<T>(ObjectId id) where T : DBObject => (T)id.GetObject(OpenMode.ForRead);
        }

        /// <summary>
        /// Loads the double and long parameters by key before the run. A null longs map leaves
        /// ParamsLong empty.
        /// </summary>
        private static PartRuleRuntime Runtime(Dictionary<string, double> doubles, Dictionary<string, long> longs = null)
        {
            var runtime = new PartRuleRuntime();
            foreach (var p in doubles)
                runtime.ParamsDouble.Set(p.Key, p.Value);
            foreach (var p in longs ?? new Dictionary<string, long>())
                runtime.ParamsLong.Set(p.Key, p.Value);
            return runtime;
        }

        /// <summary>
        /// Shared by the cover tests. The 1.5 and 1 are the cover and percent slope that the traced
        /// elevations below use.
        /// </summary>
        private static readonly Dictionary<string, double> CoverSlope = new Dictionary<string, double>
        {
            { "111", 1.5 }, { "112", 4 }, { "106", 1 }, { "107", 5 },
        };

        [Fact]
        public void CoverAndSlope_LaysPipesAtMinimumCoverAndSlope_PipeCoverAtCoverOnly()
        {
            var a = new Net();
            // The returned states are read by index, 0 for P1 and 1 for P2.
            var states = Runtime(CoverSlope).RunOnPipes(new CoverAndSlope(), a.NetworkId);
            // P1: upstream at 100 - 1.5 cover - 0.3 half height = 98.2; level at cover, so the
            // 1% minimum slope takes the end down 0.5. P2 starts where P1 ends at S2 (centre
            // drop, no drop value), then falls 1%.
            Assert.Equal(98.2, a.Get<Pipe>(a.P1).StartPoint.Z, 9);
            Assert.Equal(97.7, a.Get<Pipe>(a.P1).EndPoint.Z, 9);
            Assert.Equal(97.7, a.Get<Pipe>(a.P2).StartPoint.Z, 9);
            Assert.Equal(97.2, a.Get<Pipe>(a.P2).EndPoint.Z, 9);
            Assert.All(states, s => Assert.Empty(s.ErrorMessages));
            // After the rule, the cover read back equals the 1.5 minimum, so no error remains for
            // either pipe.
            Assert.Equal(1.5, states[0].PartValues["111"], 9);

            var b = new Net();
            // A fresh Net is used so that CoverAndSlope's edits do not carry into the PipeCover
            // run.
            Runtime(CoverSlope).RunOnPipes(new PipeCover(), b.NetworkId);
            // Cover only: both ends at minimum cover, P2's start at the drop from P1.
            Assert.Equal(98.2, b.Get<Pipe>(b.P1).EndPoint.Z, 9);
            Assert.Equal(98.2, b.Get<Pipe>(b.P2).EndPoint.Z, 9);
        }

        [Fact]
        public void CoverAndSlope_Validation_ReportsCoverAndSlopeOutOfRange()
        {
            var n = new Net();
            var runtime = Runtime(CoverSlope);
            // Only id 145 gets text here. A message whose id has no entry comes out as the bare
            // id, like 148 below.
            runtime.RuleStrings["145"] = "Cover below minimum";
            // No rule applied: the pipes lie level at the surface.
            var states = runtime.RunOnPipes(new CheckOnly(new CoverAndSlope()), n.NetworkId);
            Assert.Equal("Cover below minimum", states[0].ErrorMessages["111"]);
            Assert.Equal("148", states[0].ErrorMessages["106"]);
            Assert.False(states[0].ErrorMessages.ContainsKey("112"));
            // The cover of a level pipe centred at the surface is 100 - (100 + 0.3) = -0.3: the
            // pipe's top stands 0.3 above the ground.
            Assert.Equal(-0.3, states[0].PartValues["111"], 9);
        }

        [Fact]
        public void PipeEndLocation_MovesEndsToTheStructureEdgeKeepingElevation()
        {
            var n = new Net();
            // P1's ends are pulled off the structure centres and given a fall, so both the rule's
            // shift in X and the Z it keeps can be seen.
            using (var tr = n.Db.TransactionManager.StartTransaction())
            {
                var p = (Pipe)tr.GetObject(n.P1, OpenMode.ForWrite);
                p.StartPoint = new Point3d(0, 0, 99);
                p.EndPoint = new Point3d(49, 0, 98.51);
                tr.Commit();
            }
            // The 0.1 here is the distance along the pipe past the structure's inside edge that
            // the start trace adds.
            var runtime = Runtime(new Dictionary<string, double> { { "186", 0.1 }, { "189", 0 } },
                new Dictionary<string, long> { { "181", 1 }, { "187", 0 }, { "191", 1 } });
            runtime.RunOnPipes(new PipeNetworkRule.PipeEndLocation(), n.NetworkId);
            var pipe = n.Get<Pipe>(n.P1);
            // Start: inside edge (radius 0.6) plus 0.1 along the pipe; end: S2's centre.
            Assert.Equal(0.7, pipe.StartPoint.X, 9);
            Assert.Equal(50, pipe.EndPoint.X, 9);
            // Elevations kept (parameter 191).
            Assert.Equal(99, pipe.StartPoint.Z, 9);
            Assert.Equal(98.51, pipe.EndPoint.Z, 9);
        }

        [Fact]
        public void StructureAndLengthRules_ReportTheBrokenParameter()
        {
            var n = new Net();
            using (var tr = n.Db.TransactionManager.StartTransaction())
            {
                ((Pipe)tr.GetObject(n.P2, OpenMode.ForWrite)).InnerDiameterOrWidth = 0.9;
                ((Pipe)tr.GetObject(n.P2, OpenMode.ForWrite)).EndPoint = new Point3d(100, 0, 99.5);
                tr.Commit();
            }
            var size = Runtime(new Dictionary<string, double> { { "140", 0.75 } }).RunOnStructures(new MaximumPipeSize(), n.NetworkId);
            // S2 and S3 hold the 0.9 pipe; S1 only the 0.5 one.
            Assert.Empty(size[0].ErrorMessages);
            Assert.Equal("149", size[1].ErrorMessages["140"]);
            // The part value is the largest pipe size found at S2, 0.9, not the limit.
            Assert.Equal(0.9, size[1].PartValues["140"], 9);

            var lengthRuntime = Runtime(new Dictionary<string, double> { { "120", 40 }, { "121", 10 } });
            lengthRuntime.RuleStrings["150"] = "Exceeds the maximum pipe length by ";
            var length = lengthRuntime.RunOnPipes(new PipeLength(), n.NetworkId);
            // P1's 50 less the 40 maximum gives 10, which is appended to the text set for id 150.
            Assert.Equal("Exceeds the maximum pipe length by 10", length[0].ErrorMessages["120"]);
            // P2 drops 0.5, so its 3D length would be about 50.0025. Matching 50 to nine places
            // shows the plan length is reported.
            Assert.Equal(50, length[1].PartValues["121"], 9);

            // P1 runs between two structures that are not 3D structures.
            var match = Runtime(new Dictionary<string, double> { { "125", 0 } }, new Dictionary<string, long> { { "124", 1 } })
                .RunOnPipes(new PipeToPipeMatch(), n.NetworkId);
            // With no text for 151, the message is the bare id, stored under key 123.
            Assert.Equal("151", match[0].ErrorMessages["123"]);
        }

        [Fact]
        public void SetSumpDepthAndPipeToPipeMatch_ResizeTheStructure()
        {
            var n = new Net();
            var sump = Runtime(new Dictionary<string, double> { { "142", 0.8 } }, new Dictionary<string, long> { { "200", 0 } })
                .RunOnStructures(new SetSumpDepth(), n.NetworkId);
            // Lowest inside bottom at S2: 100 - 0.25; sump 0.8 below it.
            var s2 = n.Get<Structure>(n.S2);
            Assert.Equal(0.8, s2.SumpDepth.Value, 9);
            Assert.Equal(98.95, s2.SumpElevation.Value, 9);
            Assert.Equal(0.8, sump[1].PartValues["142"], 9);

            // S2 becomes a 3D structure, which PipeToPipeMatch needs before it acts, with a 0.2
            // sump and P1 now entering at 97.
            using (var tr = n.Db.TransactionManager.StartTransaction())
            {
                ((Structure)tr.GetObject(n.S2, OpenMode.ForWrite)).PartType = PartType.Structure3D;
                ((Structure)tr.GetObject(n.S2, OpenMode.ForWrite)).SumpDepth = 0.2;
                ((Pipe)tr.GetObject(n.P1, OpenMode.ForWrite)).EndPoint = new Point3d(50, 0, 97);
                tr.Commit();
            }
            var match = Runtime(new Dictionary<string, double> { { "125", 0.1 } }, new Dictionary<string, long> { { "124", 1 } })
                .RunOnPipes(new PipeToPipeMatch(), n.NetworkId);
            // P2 starts at S2 where P1 flows in at 97: the start is matched (97 - 0.1), the end
            // follows it at the slope read before matching (level), and S2 is resized by the pipes.
            var p2 = n.Get<Pipe>(n.P2);
            Assert.Equal(96.9, p2.StartPoint.Z, 9);
            Assert.Equal(96.9, p2.EndPoint.Z, 9);
            Assert.Equal(96.9, match[1].LastPipeElevation, 9);
            // The resized sump sits P2's inside radius 0.25 plus the 0.2 sump below P2's new
            // start: 96.9 - 0.45 = 96.45.
            Assert.Equal(96.9 - 0.25 - 0.2, n.Get<Structure>(n.S2).SumpElevation.Value, 9);
        }

        [Fact]
        public void PipeToPipeMatch_KeepsTheMatchedStartAndTheGrade()
        {
            var n = new Net();
            using (var tr = n.Db.TransactionManager.StartTransaction())
            {
                ((Structure)tr.GetObject(n.S2, OpenMode.ForWrite)).PartType = PartType.Structure3D;
                ((Pipe)tr.GetObject(n.P1, OpenMode.ForWrite)).EndPoint = new Point3d(50, 0, 97);
                ((Pipe)tr.GetObject(n.P2, OpenMode.ForWrite)).EndPoint = new Point3d(100, 0, 99.5);
                tr.Commit();
            }
            // With 124 = 1 the inverts are matched, and 125 = 0 leaves no drop between P1's end
            // and P2's start.
            Runtime(new Dictionary<string, double> { { "125", 0 } }, new Dictionary<string, long> { { "124", 1 } })
                .RunOnPipes(new PipeToPipeMatch(), n.NetworkId);
            // P2 falls 1 % over 50: its start takes P1's 97 and its end stays 0.5 below it.
            var p2 = n.Get<Pipe>(n.P2);
            Assert.Equal(97, p2.StartPoint.Z, 9);
            // The slope read before matching is 100 to 99.5 over 50, a 1 % fall, so the end goes
            // to 97 - 0.5 = 96.5.
            Assert.Equal(96.5, p2.EndPoint.Z, 9);
        }

        [Fact]
        public void PipeToPipeMatch_MatchesInvertsOrCentresOfPipesOfDifferentSize()
        {
            // Builds its own Net for each match type, so the two runs never see each other's
            // edits.
            double MatchedStart(long matchType)
            {
                var n = new Net();
                using (var tr = n.Db.TransactionManager.StartTransaction())
                {
                    ((Structure)tr.GetObject(n.S2, OpenMode.ForWrite)).PartType = PartType.Structure3D;
                    ((Pipe)tr.GetObject(n.P1, OpenMode.ForWrite)).EndPoint = new Point3d(50, 0, 97);
                    ((Pipe)tr.GetObject(n.P2, OpenMode.ForWrite)).OuterHeight = 0.9;
                    tr.Commit();
                }
                Runtime(new Dictionary<string, double> { { "125", 0 } }, new Dictionary<string, long> { { "124", matchType } })
                    .RunOnPipes(new PipeToPipeMatch(), n.NetworkId);
                return n.Get<Pipe>(n.P2).StartPoint.Z;
            }
            // P1 (inside radius 0.25) ends at 97, its invert at 96.75; P2's inside radius is 0.4.
            Assert.Equal(96.75 + 0.4, MatchedStart(1), 9);
            Assert.Equal(97, MatchedStart(2), 9);
        }

        /// <summary>A rule that only runs another rule's validation (a check of the drawing as it is).</summary>
        private sealed class CheckOnly : RuleTemplate
        {
            /// <summary>
            /// The wrapped rule. CheckOnly overrides only validation, so nothing here calls the
            /// wrapped rule's changes to parts.
            /// </summary>
            private readonly RuleTemplate rule;

            public CheckOnly(RuleTemplate rule) { this.rule = rule; }

            /// <summary>
            /// Forwards to the wrapped rule's public ValidateRule, so its findings land in the same
            /// network state.
            /// </summary>
            protected override void ValidateRuleImplement(PipeNetworkState networkState) => rule.ValidateRule(networkState);
        }
    

        [Fact]
        public void SetSumpDepth_Validation_ReportsTheSumpDepthUnderItsParameter()
        {
            var n = new Net();
            var runtime = Runtime(new Dictionary<string, double> { { "142", 0.8 } });
            runtime.RuleStrings["142"] = "Sump depth";
            // Only validation runs, so each sump stays at the 0 it was built with.
            var states = runtime.RunOnStructures(new CheckOnly(new SetSumpDepth()), n.NetworkId);
            Assert.Equal(0, states[1].PartValues["142"], 9);
            // Part values are keyed by the parameter id, not by the RuleStrings text set for that
            // id.
            Assert.False(states[1].PartValues.ContainsKey("Sump depth"));
        }
    }
}
