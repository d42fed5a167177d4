/*
 * Calls two non-public members of AeccEvaluatorContextImp by reflection. SetSpatialOperations
 * fills an ExtendedFdoCapability's defined spatial operations from the reported ones and the
 * provider name. ZoomCurViewportWindow zooms the current view to a window given as two corners.
 */
using System;
using System.Linq;
using System.Reflection;
using AcCivilExpressionUI;
using Autodesk.Gis.UI.ExpressionEditor;
using OSGeo.FDO.Filter;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    public class AcCivilExpressionUITests
    {
        static string[] Offered(string provider, params SpatialOperations[] reported)
        {
            // The capability is filled with the reported operations before the call, and its
            // DefinedSpatialOperations are read after the context is disposed.
            var cap = new ExtendedFdoCapability();
            cap.SpatialOperations.AddRange(reported);
            using (var context = new AeccEvaluatorContextImp())
                typeof(AeccEvaluatorContextImp).GetMethod("SetSpatialOperations", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(context, new object[] { cap, provider });
            return cap.DefinedSpatialOperations.Select(d => d.ToString()).ToArray();
        }

        [Fact]
        public void SpatialSelectionsFollowTheProvider()
        {
            var all = new[] { SpatialOperations.SpatialOperations_Intersects, SpatialOperations.SpatialOperations_Inside, SpatialOperations.SpatialOperations_Within };
            // The same three reported operations give different offers per provider: 12 for
            // Oracle, 8 for SDF, and only the three listed for ODBC.
            Assert.Equal(12, Offered("OSGeo.Oracle.3.9", all).Length);
            Assert.Equal(8, Offered("OSGeo.SDF.3.9", all).Length);
            Assert.Equal(new[] { "Intersects BoundingBox", "Within BoundingBox", "Touches RightLines" }, Offered("OSGeo.ODBC.3.9", all));
            // With Intersects and Within reported, MySQL is expected to offer exactly these four,
            // in this order.
            Assert.Equal(new[] { "Intersects BoundingBox", "Intersects MidPoints", "Touches RightLines", "Touches BottomLines" },
                Offered("OSGeo.MySQL.3.9", SpatialOperations.SpatialOperations_Intersects, SpatialOperations.SpatialOperations_Within));
        }

        [Fact]
        public void ZoomWindowTakesCornersInAnyOrder()
        {
            // Falls back to a new document so there is an editor whose current view can be read.
            var doc = CoreApp.DocumentManager.MdiActiveDocument ?? CoreApp.DocumentManager.Add(null);
            var zoom = typeof(AeccEvaluatorContextImp).GetMethod("ZoomCurViewportWindow", BindingFlags.NonPublic | BindingFlags.Static);
            // Corners (10, 20) and (4, 8) are given larger first: the center is ((10+4)/2,
            // (20+8)/2) = (7, 14), width 10-4 = 6 and height 20-8 = 12.
            Assert.True((bool)zoom.Invoke(null, new object[] { 10.0, 20.0, 4.0, 8.0 }));
            var view = doc.Editor.GetCurrentView();
            Assert.Equal(7, view.CenterPoint.X);
            Assert.Equal(14, view.CenterPoint.Y);
            Assert.Equal(6, view.Width);
            Assert.Equal(12, view.Height);
        }
    }
}
