using System.Linq;
using Autodesk.SubassemblyComposer.API;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Xunit;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Tests
{
    public class SubassemblyScriptApiTests
    {
        // A lane from the hinge P1 out 3.6 at -2% to P2, on the left side, with the subassembly
        // origin at offset 100, elevation 50; the facades read it through the running host.
        [Fact]
        public void FacadesReadPointsAndLinksOfTheRunningGeometry()
        {
            try
            {
                Point.SetOrigin(100, 50);
                var geometry = new Geometry();
                var hinge = new Point(0, 0) { GeometryId = "P1" };
                var edge = new Point(3.6, -0.072) { GeometryId = "P2" };
                geometry.Points.Add(hinge);
                geometry.Points.Add(edge);
                geometry.Links.Add(new Link(hinge, edge) { GeometryId = "L1" });
                new WorkflowHost(geometry, SASide.Left);
                ApiErrorCollection.Clear();

                Assert.Equal(103.6, P2.Offset, 9);
                Assert.Equal(49.928, P2.Elevation, 9);
                Assert.Equal(-3.6, P2.X, 9);
                Assert.Equal(-0.02, L1.Slope, 9);
                Assert.Equal("P2", L1.EndPoint.Id);
                Assert.Equal(2.0, P1.DistanceToSurface(new PreviewSurfaceTarget("EG", true, 0, 48, 1000, 48)), 9);
                Assert.Empty(ApiErrorCollection.GetAllErrors());

                // A point the run did not make reads as 0 and is reported.
                Assert.Equal(0, P3.Offset);
                Assert.False(P3.IsValid);
                Assert.Single(ApiErrorCollection.GetAllErrors());
            }
            finally
            {
                ApiErrorCollection.Clear();
                Point.SetOrigin(0, 0);
            }
        }
    }
}
