/*
 * Tests the Civilizer drawing format and its helpers. A small drawing built by SmallDrawing is
 * written to a file and read back, and it is converted to a Vesper container whose coordinates are
 * shifted. Other tests check that a file with another magic is refused, that material-mask
 * configurations round-trip and match by kind, also under a decimal-comma culture, and that
 * disposing a subassembly shape disposes its links. Each test works in its own temporary
 * directory, created in the constructor and removed in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.CVE.Data.Civil;
using Autodesk.CVE.Data.Vesper;
using Lanvitec.Math.Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test and disposes it afterwards, so no two tests share
    /// _dir.
    /// </summary>
    public class CivilizerFileTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "civilizer-" + Guid.NewGuid().ToString("N"));

        public CivilizerFileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive flag removes the files the test wrote; without it Delete throws on a
            // directory that is not empty.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// One alignment (a line and then an arc), one point group with one point, and one
        /// two-triangle surface. All of them share the same ExportParameters, so the mask, link
        /// code and epsilon go with the drawing. Every coordinate lies near (1000, 2000), which the
        /// Vesper test depends on.
        /// </summary>
        private static CivDrawing SmallDrawing()
        {
            var parameters = new ExportParameters { AccuracyEpsilon = 0.001, LinkCode = "TOP", Materials = new MaterialMatcher() };
            // The arguments are mask, match type, material id, U repeat, V repeat and comment, as
            // the repeat checks at the end of the decimal-comma test confirm.
            parameters.Materials.Masks.Add(new MaterialMask("EG*", "SURFACE", 3, 2.0, 4.0, "ground"));
            var drawing = new CivDrawing(parameters) { DrawingFileName = "/drawings/site.dwg", ProductVersion = 13.9 };

            var alignment = new CivAlignment { Parameters = parameters, AlignmentType = CivAlignmentType.Centerline, IsSiteless = true, StartingStation = 0, EndingStation = 30, Length = 30 };
            alignment.Head.Name = "Axis";
            // The handle "256" is looked up again after reading, to check the lookup table.
            alignment.Head.UniqueHandle = "256";
            alignment.DesignSpeeds.Add(new CivDesignSpeed(0, 80, 1, "road"));
            var line = new CivAlignmentEntityLine { EntityId = 1, StartStation = 0, EndStation = 10, Direction = 0.5, PassThroughPoint2 = new Vec2D(10, 0) };
            line.SubEntities.Add(new CivAlignmentSubEntityLine { StartStation = 0, EndStation = 10, MidPoint = new Vec2D(5, 0) });
            var arc = new CivAlignmentEntityArc { EntityId = 2, Radius = 25, ClockWise = true, CenterPoint = new Vec2D(10, 25) };
            arc.SubEntities.Add(new CivAlignmentSubEntityArc { Radius = 25, PIPoint = new Vec2D(15, 0) });
            alignment.Entities.Add(line);
            alignment.Entities.Add(arc);
            // This coordinate turns into (0.25, 0.75, 5) once the Vesper shift is applied.
            alignment.StationSamples.Add(new CivAlignmentStationSample { Station = 0, Coordinate = new Vec3D(1000.25, 2000.75, 5), AlignmentSubEntityType = CivAlignmentSubEntityType.Line, IsAlignmentSubEntityStartOrEnd = true });
            alignment.StationSamples.Add(new CivAlignmentStationSample { Station = 30, Coordinate = new Vec3D(1029, 2003, 6), AlignmentSubEntityType = CivAlignmentSubEntityType.Arc, AlignmentRadius = 25 });
            drawing.Alignments.Add(alignment);

            var pointGroup = new CivPointGroup { Parameters = parameters };
            pointGroup.Head.Name = "Survey";
            pointGroup.Head.UniqueHandle = "257";
            pointGroup.Points.Add(new CivPoint("P1", "TREE", 1, 0.5, new Vec3D(1010, 2010, 7)));
            drawing.PointGroups.Add(pointGroup);

            var surface = new CivSurface { Parameters = parameters, Material = "grass", MaterialId = 3 };
            surface.Head.Name = "EG";
            surface.Head.UniqueHandle = "258";
            surface.Mesh = new CivMeshTriangles();
            // Eighteen values make six xyz triples, two triangles that share the corners
            // (1000,2000) and (1001,2001). After the round trip the mesh has four distinct
            // vertices.
            surface.Mesh.FromSurfacePoints(new double[] { 1000, 2000, 1, 1001, 2000, 1, 1001, 2001, 1, 1000, 2000, 1, 1000, 2001, 1, 1001, 2001, 1 }, 3, 1, 1, 0, 0);
            drawing.Surfaces.Add(surface);
            return drawing;
        }

        [Fact]
        public void DrawingWritesACivilizerFileAndReadsItBackWithTheSameItems()
        {
            var file = Path.Combine(_dir, "site.civilizer");
            SmallDrawing().Write(file);

            // The file starts with the five ASCII bytes "CVLZR".
            Assert.Equal("CVLZR", new string(File.ReadAllBytes(file).Take(5).Select(b => (char)b).ToArray()));

            // A drawing constructed without parameters; Read restores them from the file.
            var read = new CivDrawing();
            read.Read(file);

            Assert.Equal(("/drawings/site.dwg", 13.9), (read.DrawingFileName, read.ProductVersion));
            Assert.Equal(("TOP", 0.001), (read.Parameters.LinkCode, read.Parameters.AccuracyEpsilon));
            var mask = read.Parameters.Materials.Masks.Single();
            Assert.Equal(("EG*", 3, 4.0, "ground"), (mask.Mask, mask.Properties.MaterialId, mask.Properties.VMapRepeat, mask.Comment));

            var alignment = read.Alignments.Single();
            Assert.Equal(("Axis", CivAlignmentType.Centerline, 30.0), (alignment.Head.Name, alignment.AlignmentType, alignment.EndingStation));
            Assert.Equal("road", alignment.DesignSpeeds.Single().Comment);
            Assert.Equal(new[] { CivAlignmentEntityType.Line, CivAlignmentEntityType.Arc }, alignment.Entities.Select(e => e.EntityType).ToArray());
            var readLine = (CivAlignmentEntityLine)alignment.Entities[0];
            Assert.Equal((0.5, new Vec2D(10, 0)), (readLine.Direction, readLine.PassThroughPoint2));
            Assert.Equal(new Vec2D(5, 0), ((CivAlignmentSubEntityLine)readLine.SubEntities.Single()).MidPoint);
            var readArc = (CivAlignmentEntityArc)alignment.Entities[1];
            Assert.Equal((25.0, true, new Vec2D(10, 25)), (readArc.Radius, readArc.ClockWise, readArc.CenterPoint));
            Assert.Equal(new Vec2D(15, 0), ((CivAlignmentSubEntityArc)readArc.SubEntities.Single()).PIPoint);
            Assert.Equal(new Vec3D(1029, 2003, 6), alignment.StationSamples[1].Coordinate);
            Assert.Equal(CivAlignmentSubEntityType.Arc, alignment.StationSamples[1].AlignmentSubEntityType);
            // Reading registers the alignment object itself under its handle, not a copy.
            Assert.Same(alignment, read.Parameters.LookupTable.GetByHandle("256"));

            var point = read.PointGroups.Single().Points.Single();
            Assert.Equal(("P1", "TREE", new Vec3D(1010, 2010, 7)), (point.Name, point.RawDescription, point.Point));

            var mesh = read.Surfaces.Single().Mesh;
            // Six points collapse to 4 vertices, with 2 faces and 2 texture faces.
            Assert.Equal((4, 2, 2), (mesh.Vertices.Count, mesh.Faces.Count, mesh.TextureFaces.Count));
            // Every face carries material id 3.
            Assert.All(mesh.Faces, f => Assert.Equal(3, f.MaterialId));
        }

        [Fact]
        public void FileWithAnotherMagicIsRefused()
        {
            var file = Path.Combine(_dir, "other.civilizer");
            // Only the fifth magic byte differs from "CVLZR", followed by four zero bytes.
            File.WriteAllBytes(file, new byte[] { (byte)'C', (byte)'V', (byte)'L', (byte)'Z', (byte)'X', 0, 0, 0, 0 });

            // The refusal arrives as a CivilizerException wrapping another one; both carry
            // ReadingFromFile.
            var ex = Assert.Throws<CivilizerException>(() => new CivDrawing().Read(file));
            Assert.Equal(CivilizerExceptionReason.ReadingFromFile, ex.Reason);
            var inner = Assert.IsType<CivilizerException>(ex.InnerException);
            Assert.Equal(CivilizerExceptionReason.ReadingFromFile, inner.Reason);
        }

        [Fact]
        public void MaterialMaskConfigurationRoundTripsAndMatchesByKind()
        {
            var file = Path.Combine(_dir, "materials.txt");
            var matcher = new MaterialMatcher();
            matcher.Masks.Add(new MaterialMask("EG*", "SURFACE", 3, 2.5, 4, "ground"));
            matcher.Masks.Add(new MaterialMask("C-ROAD", "LAYER", 7, 1, 1, string.Empty));
            matcher.Masks.Add(new MaterialMask("TOP", "LINK", 9, 1, 1, "asphalt"));
            Assert.True(matcher.WriteConfiguration(file));

            var read = new MaterialMatcher();
            Assert.True(read.ReadConfiguration(file));

            // Only the upper-case form of the match type is compared, so the case it is read back
            // in does not matter.
            Assert.Equal(matcher.Masks.Select(m => (m.Mask, m.MatchType.ToUpperInvariant(), m.Properties.MaterialId, m.Properties.UMapRepeat, m.Comment)),
                         read.Masks.Select(m => (m.Mask, m.MatchType.ToUpperInvariant(), m.Properties.MaterialId, m.Properties.UMapRepeat, m.Comment)));
            var fallback = new MaterialProperties(0, 1, 1);
            // The first argument matches the SURFACE mask "EG*" and the second the LAYER mask
            // "C-ROAD"; the result is 3, the surface mask.
            Assert.Equal(3, read.Match("EG-2024", "C-ROAD", "", "", fallback).MaterialId);
            // Layer matching ignores case: "c-road" gives 7.
            Assert.Equal(7, read.Match("FG", "c-road", "", "", fallback).MaterialId);
            // "C-ROADS" has no wildcard to match "C-ROAD", so the very fallback object passed in
            // is returned.
            Assert.Same(fallback, read.Match("FG", "C-ROADS", "", "", fallback));
            // Link matching also ignores case: "top" finds "TOP" with id 9.
            Assert.Equal(9, read.MatchLink("top").MaterialId);
        }

        [Fact]
        public void VesperContainerShiftsTheDrawingByTheWholePartOfItsMinimum()
        {
            var drawing = SmallDrawing();

            // With writeToFile false, the container is built only in memory.
            VesperData container = drawing.WriteToVesperContainer(writeToFile: false, writeDetailedMessages: true);

            Assert.Equal(new[] { VesperElementType.InfoCivil3DSource, VesperElementType.InfoSceneShift, VesperElementType.Civil3DPointGroup, VesperElementType.TriangleMesh, VesperElementType.Alignment },
                         container.Elements.Select(e => e.ElementType).ToArray());
            var shift = (VesperInfoSceneShift)container.Elements[1];
            // The smallest x and y over all items are 1000 and 2000, from the surface, so the
            // shift is their negated whole parts.
            Assert.Equal((-1000.0, -2000.0), (shift.ShiftX, shift.ShiftY));
            // The call also stores the shift on the drawing's parameters, with z left at 0.
            Assert.Equal(new Vec3D(-1000, -2000, 0), drawing.Parameters.ProcessDynamicOffset);
            var alignment = (VesperAlignment)container.Elements[4];
            // 1000.25 - 1000 = 0.25 and 2000.75 - 2000 = 0.75; z stays 5.
            Assert.Equal(new Vec3D(0.25, 0.75, 5), alignment.Points[0].Coordinate);
        }
    

        [Fact]
        public void MaterialMaskConfigurationWrittenWithADecimalCommaReadsBackItsRepeats()
        {
            var file = Path.Combine(_dir, "materials-de.txt");
            // Restored in finally, so later code on this thread runs under the original culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a decimal comma, so 2.5 formats as "2,5".
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                var matcher = new MaterialMatcher();
                matcher.Masks.Add(new MaterialMask("EG*", "SURFACE", 3, 2.5, 0.25, "ground"));
                Assert.True(matcher.WriteConfiguration(file));

                var read = new MaterialMatcher();
                Assert.True(read.ReadConfiguration(file));
                // Both repeats must come back exactly, despite the comma.
                Assert.Equal((2.5, 0.25), (read.Masks[0].Properties.UMapRepeat, read.Masks[0].Properties.VMapRepeat));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Counts calls to Dispose(bool), then lets the base class run its own disposal.
        /// </summary>
        private class CountingLink : CivSubassemblyLink
        {
            public int Disposals;

            protected override void Dispose(bool disposing)
            {
                Disposals++;
                base.Dispose(disposing);
            }
        }

        [Fact]
        public void DisposingASubassemblyShapeDisposesItsLinks()
        {
            var link = new CountingLink();
            var shape = new CivSubassemblyShape();
            shape.Links.Add(link);

            shape.Dispose();

            // Exactly one disposal: the shape disposes each link once.
            Assert.Equal(1, link.Disposals);
        }
    }
}
