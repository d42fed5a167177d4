/*
 * Round-trips Vesper data through a MemoryStream and checks what comes back. RoundTrip writes a
 * VesperData, rewinds and reads the bytes into a fresh instance. The element tree is nested:
 * top-level elements sit in Elements, while tags and containers are attached with AddElement. The
 * facts compare element types in order, then sample fields at every level. The precision flag
 * given to the VesperData constructor decides whether coordinates keep double or single precision.
 * A private element with an unknown type number shows that the reader skips what it does not know
 * yet still reads the children inside, and a wrong header makes Read throw.
 */
using System.IO;
using System.Linq;
using Autodesk.CVE.Data.Vesper;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using Xunit;

namespace Tests
{
    public class VesperDataTests
    {
        /// <summary>
        /// The stream is rewound to 0 after writing; without it Read would start at the end and
        /// find nothing.
        /// </summary>
        private static VesperData RoundTrip(VesperData data)
        {
            var stream = new MemoryStream();
            data.Write(stream);
            stream.Position = 0;
            var read = new VesperData();
            read.Read(stream);
            return read;
        }

        [Fact]
        public void EveryElementFamilyWritesAndReadsBack()
        {
            // true here selects double precision, as the single-precision fact's false and its
            // DoublePrecision check show.
            var data = new VesperData(1, true);
            data.Elements.Add(new VesperInfoCivil3DSource("site", "/drawings", "13.9"));
            data.Elements.Add(new VesperInfoSceneShift(-1000, -2000));

            var points = new VesperPoints3D();
            points.Points.Add(new Vec3D(1, 2, 3));
            data.Elements.Add(points);

            var group = new VesperCivil3DPointGroup("PG", "survey", "2A");
            // The 0.5 comes back as Point[3], so a point carries a fourth component after x, y and
            // z.
            group.Points.Add(new VesperCivil3DPoint(10, 20, 30, 0.5, "P1", "TREE", 7));
            data.Elements.Add(group);

            var shape = new VesperShape { Name = "edge" };
            var spline = new VesperSpline { IsClosed = true };
            spline.Knots.Add(new VesperSplineKnot(new Vec3D(1, 1, 1)));
            // After the round trip this knot's first point is (12, 22, 2), that is x and y moved
            // by 10 and 20.
            spline.Knots.Add(new VesperSplineKnot(new Vec3D(2, 2, 2), 10, 20));
            shape.Splines.Add(spline);
            var baseline = new VesperTagCivil3DCorridorBaseLine(2, 0, 0, -1, -1, 5, "BL", "main", "A1", "P1", "1F", "COR", "C-ROAD", "TOP", "TOP", 1, 0, 100);
            baseline.AddElement(new VesperTagCivil3DCorridorRegion(0, 3, "R1", "first", "ASM", 0, 100));
            shape.AddElement(baseline);
            shape.AddElement(new VesperTagCivil3DLandFeatureLine("3B", "fl", "L", "FL1", "SITE", "4C", 2, 0, 14.1, 14.2, 9, 1, 0.1, -0.1));
            data.Elements.Add(shape);

            var mesh = new VesperTriangleMesh { Name = "EG" };
            // two triangles of a unit square sharing an edge, the second one clockwise
            mesh.FromSurfacePoints(new double[] { 0, 0, 1, 1, 0, 1, 1, 1, 1, 0, 0, 1, 0, 1, 1, 1, 1, 1 }, 4, -2, -2, 0, 0);
            mesh.AddElement(new VesperTagCivil3DSurface("5D", "ground", "L-EG", "grass", 4, 2, 2, 6, 2));
            var soe = new VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations();
            soe.SOE.Add(new Vec3D(10, -3.5, 0.2));
            mesh.AddElement(soe);
            var codes = new VesperTagCivil3DCorridorSurfacePointCodes();
            codes.Codes.Add("ETW");
            mesh.AddElement(codes);
            var status = new VesperTagCivil3DCorridorSurfaceFaceStatus();
            status.Status.Add(3);
            mesh.AddElement(status);
            var faceData = new VesperTagCivil3DCorridorSurfaceFaceData();
            faceData.LinkCodes.Add("TOP");
            faceData.Tiling.Add(new Vec2D(1, 2));
            faceData.SubAssemblyName.Add("Lane");
            faceData.SubAssemblyClassName.Add("LaneClass");
            faceData.Station.Add(12.5);
            faceData.AppliedMaterialId.Add(9);
            faceData.IsSpanMapped.Add(true);
            mesh.AddElement(faceData);
            mesh.AddElement(new VesperTagCivil3DCorridorSurface(2, 1, 0, 0, 0, -1, 5, "1F", "COR", "road", "A1", "P1", "C-ROAD", "TOP", "ASM", 0, 100));
            mesh.AddElement(new VesperTagMxElementInfo("mx", "ref", "line", "model", 1, 2, 3, "today"));
            mesh.AddElement(new VesperTagTwelveDElementInfo("12d", "string", "model", 4, 5, 6, "today"));
            mesh.AddElement(new VesperTagXmlElementInfo { Name = "xml", FeatureNames = new[] { "a" }, FeatureCodes = new[] { "b" } });
            data.Elements.Add(mesh);

            var alignment = new VesperAlignment { Name = "A1", NumberOfEntities = 1, StartStation = 0, EndStation = 50 };
            alignment.Points.Add(new VesperAlignmentPointData(new Vec3D(0, 0, 0), 0, 0, 90, 1, true));
            var alignmentTag = new VesperTagCivil3DAlignment("A1", "axis", "6E", "C-ALN", "SITE", "4C", 1, 1, false, true, 0, 50, 50, 5, 2.5, 2.5);
            alignmentTag.DesignSpeeds.Add(new VesperAlignmentDesignSpeedData(1, 0, 80, "road"));
            var profile = new VesperTagCivil3DProfile("P1", 1, 0, 50, 50, 0);
            // The 0.02 here reads back as the point's ProfileGrade.
            profile.Points.Add(new VesperProfilePointData(new Vec3D(0, 0, 12), 0, 0, 90, 1, true, 0, 0.02, 1, true));
            alignmentTag.AddElement(profile);
            alignment.AddElement(alignmentTag);
            data.Elements.Add(alignment);

            var network = new VesperCivil3DPipeNetwork("NET", "storm", "7F");
            network.Pipes.Add(new VesperCivil3DPipe { Name = "PIPE1", StartPoint = new Vec3D(0, 0, 0), EndPoint = new Vec3D(10, 0, -0.2), FlowDirection = VesperCivil3DFlowDirectionType.StartToEnd });
            network.Structures.Add(new VesperCivil3DPipeStructure { Name = "MH1", Position = new Vec3D(0, 0, 0), PartType = VesperCivil3DPartType.StructJunction });
            data.Elements.Add(network);

            var site = new VesperContainerCivil3DSite("4C", "site", "C-SITE", "SITE");
            var edges = new VesperTagMxEdgeReferences();
            edges.References.Add("edge-1");
            site.AddElement(edges);
            data.Elements.Add(site);

            // The file is written and read in double precision, since data was built with true.
            var read = RoundTrip(data);

            // Types must match one to one and in order, so nothing at the top level is dropped,
            // added or reordered; the indexes below rely on it.
            Assert.Equal(data.Elements.Select(e => e.ElementType), read.Elements.Select(e => e.ElementType));
            // Every element that came from the stream reports IsRead.
            Assert.All(read.Elements, e => Assert.True(e.IsRead));

            Assert.Equal("/drawings", ((VesperInfoCivil3DSource)read.Elements[0]).DrawingFilePath);
            Assert.Equal(-2000, ((VesperInfoSceneShift)read.Elements[1]).ShiftY);
            Assert.Equal(new Vec3D(1, 2, 3), ((VesperPoints3D)read.Elements[2]).Points.Single());
            var readPoint = ((VesperCivil3DPointGroup)read.Elements[3]).Points.Single();
            // One tuple compares name, raw description, number and the fourth coordinate together.
            Assert.Equal(("P1", "TREE", 7, 0.5), (readPoint.Name, readPoint.RawDescription, readPoint.Number, readPoint.Point[3]));

            var readShape = (VesperShape)read.Elements[4];
            Assert.True(readShape.Splines.Single().IsClosed);
            Assert.Equal(new Vec3D(12, 22, 2), readShape.Splines[0].Knots[1].Points[0]);
            // The baseline is the shape's first attached element and keeps its own nested region.
            var readBaseline = (VesperTagCivil3DCorridorBaseLine)readShape.Elements[0];
            Assert.Equal(("COR", 100.0), (readBaseline.CorridorName, readBaseline.EndStation));
            Assert.Equal("ASM", ((VesperTagCivil3DCorridorRegion)readBaseline.Elements.Single()).AssemblyName);
            // Of the two lengths given, 14.1 and 14.2, the 3D length is the second.
            Assert.Equal(14.2, ((VesperTagCivil3DLandFeatureLine)readShape.Elements[1]).Length3D);

            var readMesh = (VesperTriangleMesh)read.Elements[5];
            // Six input points at four positions become 4 vertices; each of the 2 faces gets a
            // texture face.
            Assert.Equal(4, readMesh.Vertices.Count);
            Assert.Equal(2, readMesh.Faces.Count);
            Assert.Equal(readMesh.Faces.Count, readMesh.TextureFaces.Count);
            // Only the largest texture x and y are compared, both 2.
            Assert.Equal(new Vec3D(2, 2, 0), new Vec3D(readMesh.TextureVertices.Max(v => v.X), readMesh.TextureVertices.Max(v => v.Y), 0));
            Assert.Equal("grass", ((VesperTagCivil3DSurface)readMesh.Elements[0]).MaterialName);
            Assert.Equal(new Vec3D(10, -3.5, 0.2), ((VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations)readMesh.Elements[1]).SOE.Single());
            Assert.Equal("ETW", ((VesperTagCivil3DCorridorSurfacePointCodes)readMesh.Elements[2]).Codes.Single());
            Assert.Equal(3, ((VesperTagCivil3DCorridorSurfaceFaceStatus)readMesh.Elements[3]).Status.Single());
            var readFaceData = (VesperTagCivil3DCorridorSurfaceFaceData)readMesh.Elements[4];
            Assert.Equal((new Vec2D(1, 2), "LaneClass", 9, true), (readFaceData.Tiling.Single(), readFaceData.SubAssemblyClassName.Single(), readFaceData.AppliedMaterialId.Single(), readFaceData.IsSpanMapped.Single()));
            Assert.Equal("ASM", ((VesperTagCivil3DCorridorSurface)readMesh.Elements[5]).AssemblyName);
            Assert.Equal(3, ((VesperTagMxElementInfo)readMesh.Elements[6]).WireColorBlue);
            Assert.Equal("string", ((VesperTagTwelveDElementInfo)readMesh.Elements[7]).TwelveDElementType);
            Assert.Equal("b", ((VesperTagXmlElementInfo)readMesh.Elements[8]).FeatureCodes.Single());

            // Index 6 follows the order of adding: source, shift, points, group, shape, mesh, then
            // alignment.
            var readAlignment = (VesperAlignment)read.Elements[6];
            Assert.Equal(90, readAlignment.Points.Single().Bearing);
            var readTag = (VesperTagCivil3DAlignment)readAlignment.Elements.Single();
            Assert.Equal("road", readTag.DesignSpeeds.Single().Comment);
            // The profile sits inside the alignment tag, two levels below the top.
            Assert.Equal(0.02, ((VesperTagCivil3DProfile)readTag.Elements.Single()).Points.Single().ProfileGrade);

            var readNetwork = (VesperCivil3DPipeNetwork)read.Elements[7];
            Assert.Equal(new Vec3D(10, 0, -0.2), readNetwork.Pipes.Single().EndPoint);
            Assert.Equal(VesperCivil3DPartType.StructJunction, readNetwork.Structures.Single().PartType);

            var readSite = (VesperContainerCivil3DSite)read.Elements[8];
            Assert.Equal("C-SITE", readSite.LayerName);
            Assert.Equal("edge-1", ((VesperTagMxEdgeReferences)readSite.Elements.Single()).References.Single());
        }

        [Fact]
        public void SinglePrecisionFileKeepsNestedChunksApart()
        {
            // false writes every coordinate in single precision.
            var data = new VesperData(1, false);
            var shape = new VesperShape { Name = "s" };
            var spline = new VesperSpline();
            // 1234567.89 has more digits than a float keeps, so the value read back is its float
            // rounding, not the original.
            spline.Knots.Add(new VesperSplineKnot(new Vec3D(1234567.89, 2.5, 3)));
            shape.Splines.Add(spline);
            // A region nested in the shape tests whether the reader still finds where the shape's
            // chunk ends when values are single precision.
            shape.AddElement(new VesperTagCivil3DCorridorRegion(1, 2, "R", "d", "A", 10, 20));
            data.Elements.Add(shape);
            data.Elements.Add(new VesperInfoSceneShift(5, 6));

            var read = RoundTrip(data);

            Assert.False(read.DoublePrecision);
            var readShape = (VesperShape)read.Elements[0];
            Assert.Equal((double)(float)1234567.89, readShape.Splines[0].Knots[0].Points[0].X);
            Assert.Equal(20, ((VesperTagCivil3DCorridorRegion)readShape.Elements.Single()).EndStation);
            // The scene shift after the shape reads back as 6, so the shape's chunk was closed at
            // the right place.
            Assert.Equal(6, ((VesperInfoSceneShift)read.Elements[1]).ShiftY);
        }

        /// <summary>
        /// Uses type number 99, which the reader does not know. It writes a chunk head, five bytes
        /// of its own and its children, then the chunk length.
        /// </summary>
        private sealed class LaterElement : VesperElement
        {
            public override VesperElementType ElementType => (VesperElementType)99;
            public override int ElementVersion => 2;
            public override bool AllowIndividualReading => false;
            public override bool AllowSelection => false;
            public override void Read(BinaryReader br) => Read(br, true);
            /// <summary>
            /// Reading does nothing; as the next fact shows, the reader returns a
            /// VesperUndefinedElement for this type.
            /// </summary>
            public override void Read(BinaryReader br, bool doublePrecision) { }
            public override void Write(BinaryWriter bw) => Write(bw, true);

            public override void Write(BinaryWriter bw, bool doublePrecision)
            {
                // The returned head position is kept for WriteChunkLength, called after the body
                // and children, and is also stored as FilePosition.
                long head = VesperFormat.WriteChunkHead(bw, doublePrecision);
                bw.Write(new byte[] { 1, 2, 3, 4, 5 });
                for (int i = 0; i < Elements.Count; i++)
                {
                    // Children are written inside this element's chunk, before its length is
                    // written.
                    Elements[i].Write(bw, doublePrecision);
                }

                VesperFormat.WriteChunkLength(bw, doublePrecision, head);
                FilePosition = head;
            }
        }

        [Fact]
        public void ElementOfAnUnknownTypeIsSkippedAndItsChildrenStillRead()
        {
            var data = new VesperData(1, true);
            var later = new LaterElement();
            later.AddElement(new VesperInfoSceneShift(1, 2));
            data.Elements.Add(later);
            data.Elements.Add(new VesperInfoCivil3DSource("a", "b", "c"));

            var read = RoundTrip(data);

            // The unknown chunk becomes a VesperUndefinedElement that still holds its child.
            var skipped = Assert.IsType<VesperUndefinedElement>(read.Elements[0]);
            Assert.Equal(2, ((VesperInfoSceneShift)skipped.Elements.Single()).ShiftY);
            // The element after it reads correctly, so the five bytes were passed over.
            Assert.Equal("c", ((VesperInfoCivil3DSource)read.Elements[1]).ApplicationVersion);
        }

        [Fact]
        public void ReadingAFileThatIsNoVesperFileIsRefused()
        {
            var stream = new MemoryStream();
            var bw = new BinaryWriter(stream);
            // WriteBinString writes this tag, and a zero long follows it; Read refuses the result.
            VesperFormat.WriteBinString(bw, "CVLZR");
            bw.Write(0L);
            stream.Position = 0;

            var ex = Assert.Throws<VesperException>(() => new VesperData().Read(stream));
            // The refusal comes as VesperException with reason InvalidFile rather than a stream or
            // format error.
            Assert.Equal(VesperExceptionReason.InvalidFile, ex.Reason);
        }
    

        [Fact]
        public void MeshFromSurfacePointsKeepsPointsWhoseDigitsRunTogetherApart()
        {
            // (1, 23, 0) and (12, 3, 0) give the same digits one after another; they are still two vertices.
            var points = new double[] { 1, 23, 0, 12, 3, 0, 0, 0, 0 };
            // Both overloads, the short one and the one with two more arguments, return 3 for
            // these three distinct points.
            Assert.Equal(3, new VesperTriangleMesh().FromSurfacePoints(points, 1, 0, 0));
            Assert.Equal(3, new VesperTriangleMesh().FromSurfacePoints(points, 1, -1, -1, 0, 0));
        }
    }
}
