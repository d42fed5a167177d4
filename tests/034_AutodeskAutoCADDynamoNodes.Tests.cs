/*
 * Exercises the drawing node library against a new drawing per test. NewDrawing opens a document,
 * makes it the startup document the nodes write to, and clears trace data; tests then call node
 * members and read the host database back inside a transaction. NewCall clears trace data before a
 * node call. Calling a node again without clearing reuses the earlier trace, and so updates the
 * earlier object. The last test runs a hand-written graph file twice through HostHarness and
 * checks the saved drawing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;
using Xunit;
using AcGe = Autodesk.AutoCAD.Geometry;
using Ds = Autodesk.DesignScript.Geometry;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using NodeDocument = Autodesk.AutoCAD.DynamoNodes.Document;
using NodeLayer = Autodesk.AutoCAD.DynamoNodes.Layer;
using NodeLine = Autodesk.AutoCAD.DynamoNodes.Line;

namespace Tests
{
    // The drawing node library called as the graph runner calls it: static node members on a new
    // drawing of the host stand-in. Each call starts with no trace data (a fresh call site) unless
    // a test runs the same call site twice.
    public class AutodeskAutoCADDynamoNodesTests
    {
        /// <summary>
        /// NewDrawing reads this field, so the static initializer, and with it Register, runs
        /// before any test opens a drawing. The returned object only gives the field a value.
        /// </summary>
        static readonly object Registered = Register();

        static object Register()
        {
            // Descriptor registration must come before node calls. Because it sits in a static
            // initializer, it runs once per process however many tests run.
            new AutoCADObjectDescriptors().RegisterDescriptors();
            return new object();
        }

        static Autodesk.AutoCAD.ApplicationServices.Document NewDrawing()
        {
            // Reading the field forces the static initializer if it has not run yet.
            _ = Registered;
            // Adds a new drawing to the host's document collection with a null template argument.
            var document = HostApplication.DocumentManager.Add(null);
            // Nodes find their target drawing through this startup document, so each test's calls
            // land in its own new drawing.
            DocumentContext.StartupDocument = document;
            // Clears thread-local trace data left by an earlier test, so the first node call here
            // does not bind to an object traced in another drawing.
            TraceUtils.ClearAllKnownTLSKeys();
            return document;
        }

        /// <summary>
        /// z defaults to 0, so most test points lie in the XY plane.
        /// </summary>
        static Ds.Point P(double x, double y, double z = 0) => Ds.Point.ByCoordinates(x, y, z);

        /// <summary>
        /// Clearing the trace keys first makes node() behave like the first run of a fresh call
        /// site: it creates a new object instead of updating the one the previous call traced.
        /// </summary>
        static T NewCall<T>(Func<T> node)
        {
            TraceUtils.ClearAllKnownTLSKeys();
            return node();
        }

        [Fact]
        public void LinesOnANewLayerKeepTheirLengthsInTheDrawing()
        {
            var document = NewDrawing();

            var layer = NodeLayer.ByName("Walls", color: (short)1);
            // From (0,0) to (3,4) is a 3-4-5 triangle, so the length is 5.
            var a = NewCall(() => NodeLine.ByTwoPoints(P(0, 0), P(3, 4), "Walls"));
            // From (1,1) to (1,11) is vertical, so the length is 10. NewCall makes this a second,
            // separate line rather than an update of the first.
            var b = NewCall(() => NodeLine.ByTwoPoints(P(1, 1), P(1, 11), "Walls"));

            Assert.Equal("Walls", layer.Name);
            Assert.Equal(5.0, ((Ds.Curve)a.Geometry).Length, 9);
            Assert.Equal(10.0, ((Ds.Curve)b.Geometry).Length, 9);
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(document.Database.CurrentSpaceId, OpenMode.ForRead);
                // Opens every id in the current space and keeps only line entities, so other
                // entity kinds do not affect the count.
                var lines = space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Autodesk.AutoCAD.DatabaseServices.Line>().ToList();
                // Two lines show that the second call added an entity instead of rewriting the
                // first.
                Assert.Equal(2, lines.Count);
                Assert.All(lines, l => Assert.Equal("Walls", l.Layer));
                var table = (LayerTable)tr.GetObject(document.Database.LayerTableId, OpenMode.ForRead);
                Assert.Equal(1, ((LayerTableRecord)tr.GetObject(table["Walls"], OpenMode.ForRead)).Color.ColorIndex);
            }
        }

        [Fact]
        public void TheSameCallSiteFindsTheLineItMadeOnTheLastRun()
        {
            var document = NewDrawing();

            // Both calls run without NewCall, so the second finds the trace left by the first. It
            // reuses that line, which keeps its handle and takes the new 7-unit end point, and
            // model space holds one entity.
            var first = NodeLine.ByTwoPoints(P(0, 0), P(2, 0));
            var second = NodeLine.ByTwoPoints(P(0, 0), P(7, 0));

            Assert.Equal(first.Handle, second.Handle);
            Assert.Equal(7.0, ((Ds.Curve)second.Geometry).Length, 9);
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(document.Database.CurrentSpaceId, OpenMode.ForRead);
                Assert.Single(space.Cast<ObjectId>());
            }
        }

        [Fact]
        public void ARerunIntoAnotherBlockMovesTheLineOutOfModelSpace()
        {
            var document = NewDrawing();
            // Block.ByName returns the block named MARK.
            var block = Block.ByName("MARK");

            // The first call is traced as a fresh call site. The next call runs without clearing,
            // so it reuses that trace, and its block argument moves the existing line out of model
            // space.
            NewCall(() => NodeLine.ByTwoPoints(P(0, 0), P(5, 0)));
            NodeLine.ByTwoPoints(P(0, 0), P(5, 0), block: block);

            Assert.Single(block.Objects);
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var model = (BlockTableRecord)tr.GetObject(document.Database.CurrentSpaceId, OpenMode.ForRead);
                // Model space is empty afterwards, so the line was moved rather than copied.
                Assert.Empty(model.Cast<ObjectId>());
            }
        }

        [Fact]
        public void DocumentListsLayersAndChangesTheCurrentOne()
        {
            NewDrawing();
            // The layer must exist before SetCurrentLayer can select it.
            NodeLayer.ByName("Roads");

            var document = NodeDocument.Current;
            document.SetCurrentLayer("Roads");

            // Layer "0" exists in every drawing, so it is listed alongside the new layer.
            Assert.Contains("0", document.LayerNames);
            Assert.Contains("Roads", document.LayerNames);
            Assert.Equal("Roads", document.CurrentLayer);
            // A line made without a layer name goes on the current layer.
            Assert.Equal("Roads", NewCall(() => NodeLine.ByTwoPoints(P(0, 0), P(1, 0))).Layer);
        }

        [Fact]
        public void AnObjectTakesAColourALayerAndATransform()
        {
            NewDrawing();
            NodeLayer.ByName("Moved");
            var line = NewCall(() => NodeLine.ByTwoPoints(P(0, 0), P(1, 0)));

            // SetColor returns the object, which lets SetLayer chain onto it.
            line.SetColor((short)3).SetLayer("Moved");
            // A coordinate system with origin (10,20,0) translates the line: (0,0) becomes (10,20)
            // and (1,0) becomes (11,20), so the end point's Y is 20.
            line.Transform(Ds.CoordinateSystem.ByOrigin(10, 20, 0));

            var moved = (Ds.Line)line.Geometry;
            Assert.Equal("Moved", line.Layer);
            Assert.Equal(3, ((Autodesk.AutoCAD.DatabaseServices.Line)line.InternalDBObject).Color.ColorIndex);
            Assert.Equal(10.0, moved.StartPoint.X, 9);
            Assert.Equal(20.0, moved.EndPoint.Y, 9);
        }

        [Fact]
        public void TextAndMultilineTextCarryTheirContents()
        {
            NewDrawing();

            var text = NewCall(() => Text.ByContentsPoint("Gate A", P(5, 5), 2.5));
            // In MText, \P is a paragraph break, so this starts as two lines. SetContents then
            // replaces all of it.
            var mtext = NewCall(() => Autodesk.AutoCAD.DynamoNodes.MText.ByContentsPoint("First\\PSecond", P(0, 10), 1.0));
            mtext.SetContents("Only line");

            Assert.Equal("Gate A", text.Contents);
            Assert.Equal("Only line", mtext.Contents);
            var db = (DBText)text.InternalDBObject;
            Assert.Equal(2.5, db.Height, 9);
            // The given point (5,5) is stored as the alignment point, while Position has Y 2.5.
            Assert.Equal(new AcGe.Point3d(5, 5, 0), db.AlignmentPoint);
            Assert.Equal(2.5, db.Position.Y, 9);
        }

        [Fact]
        public void ABlockReferenceReadsAndWritesItsAttributes()
        {
            var document = NewDrawing();
            // Builds block ROOMTAG holding one attribute definition, with tag ROOM, default "101"
            // and prompt "Room number". It is committed before the node looks the block up by
            // name.
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(document.Database.BlockTableId, OpenMode.ForWrite);
                var btr = new BlockTableRecord { Name = "ROOMTAG" };
                bt.Add(btr);
                tr.AddNewlyCreatedDBObject(btr, true);
                var def = new AttributeDefinition(new AcGe.Point3d(1, 0, 0), "101", "ROOM", "Room number", document.Database.Textstyle);
                btr.AppendEntity(def);
                tr.AddNewlyCreatedDBObject(def, true);
                tr.Commit();
            }
            var block = AutoCADUtility.GetBlockByName("ROOMTAG");

            // The reference at (10,0) takes its attributes from the block's definition.
            var reference = NewCall(() => Autodesk.AutoCAD.DynamoNodes.BlockReference.ByPoint(block, P(10, 0)));
            reference.SetAttributeByTag("ROOM", "204");

            Assert.Equal("204", reference.AttributeByTag("ROOM"));
            Assert.Equal(new[] { "ROOM" }, reference.AttributeTags);
            // An unknown tag returns an empty string rather than throwing.
            Assert.Equal(string.Empty, reference.AttributeByTag("NONE"));
        }

        [Fact]
        public void ObjectsAreFoundAgainByTypeAndByHandle()
        {
            NewDrawing();
            var line = NewCall(() => NodeLine.ByTwoPoints(P(0, 0), P(4, 0)));
            NewCall(() => Text.ByContentsPoint("label", P(0, 1)));

            // Collects model-space objects by the runtime class of a line, so the text made above
            // is left out and a single NodeLine wrapper comes back.
            var lines = SelectionByQuery.GetAllObjectsOfTypeByRXClass(Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.AutoCAD.DatabaseServices.Line)), AutoCADUtility.GetCtxModelSpace());
            var byHandle = SelectionByQuery.GetObjectByObjectHandle(line.Handle);

            Assert.Single(lines);
            Assert.IsType<NodeLine>(lines[0]);
            Assert.IsType<NodeLine>(byHandle);
            Assert.Equal(line.Handle, byHandle.Handle);
            // A handle with no object in this drawing throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => SelectionByQuery.GetObjectByObjectHandle("FFFFF"));
        }
        [Fact]
        public void APropertySetOnALineKeepsTheValueWritten()
        {
            NewDrawing();
            var definition = PropertySetDefinition.ByName("Asset", null, appliesToAll: true);
            // Adds a text-typed manual property named Owner to the Asset definition before any
            // object uses it.
            definition.AddManualPropertyDefinition("Owner", "Text");
            var line = NewCall(() => NodeLine.ByTwoPoints(P(0, 0), P(1, 0)));

            line.AddPropertySet("Asset");
            line.PropertySetByName("Asset").UpdatePropertyValue("Owner", "City");

            var set = line.PropertySetByName("Asset");
            Assert.Equal("City", set.Properties.Single(p => p.Name == "Owner").Value);
            // Updating a property name the set lacks throws ArgumentException.
            Assert.Throws<ArgumentException>(() => set.UpdatePropertyValue("Missing", 1));
        }

        [Fact]
        public void AViewportOnALayoutShowsTheModelAtItsScale()
        {
            NewDrawing();
            var layout = Autodesk.AutoCAD.DynamoNodes.Layout.GetLayoutByName("Layout1");

            // Paper centre (5,4), height 6, width 8, model view target (100,50), scale 0.5.
            var viewport = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Viewport.ByCenterHeightWidth(layout, P(5, 4), 6, 8, P(100, 50), 0.5));

            Assert.Single(layout.Viewports, v => v.Handle == viewport.Handle);
            var acViewport = (Autodesk.AutoCAD.DatabaseServices.Viewport)viewport.InternalDBObject;
            Assert.Equal(0.5, acViewport.CustomScale, 9);
            Assert.Equal(new AcGe.Point3d(100, 50, 0), acViewport.ViewTarget);
            // Making a viewport on Layout1 leaves Model as the current layout.
            Assert.Equal("Model", Autodesk.AutoCAD.DatabaseServices.LayoutManager.Current.CurrentLayout);
        }

        [Fact]
        public void AViewportsModelToPaperTransformAgreesWithItsPointMapping()
        {
            NewDrawing();
            var layout = Autodesk.AutoCAD.DynamoNodes.Layout.GetLayoutByName("Layout1");
            var viewport = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Viewport.ByCenterHeightWidth(layout, P(5, 4), 6, 8, P(100, 50), 0.5));

            // Model point (104,52) is offset (4,2) from the target (100,50). At scale 0.5 that
            // becomes (2,1), and added to the paper centre (5,4) it gives (7,5).
            var byPoint = viewport.PointFromModelToPaper(P(104, 52));
            // Transforming by ModelToPaperTransform must give the same point as the point mapping.
            var byTransform = (Ds.Point)P(104, 52).Transform(viewport.ModelToPaperTransform);

            Assert.Equal(7.0, byPoint.X, 9);
            Assert.Equal(5.0, byPoint.Y, 9);
            Assert.Equal(byPoint.X, byTransform.X, 9);
            Assert.Equal(byPoint.Y, byTransform.Y, 9);
        }

        [Fact]
        public void AUniformBlockTakesTheScaleOfItsCoordinateSystemOnce()
        {
            var document = NewDrawing();
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(document.Database.BlockTableId, OpenMode.ForWrite);
                // With uniform scaling the block accepts only equal X, Y and Z scales.
                var btr = new BlockTableRecord { Name = "MARK", BlockScaling = BlockScaling.Uniform };
                bt.Add(btr);
                tr.AddNewlyCreatedDBObject(btr, true);
                tr.Commit();
            }
            var block = AutoCADUtility.GetBlockByName("MARK");
            // Builds a coordinate system at (10,5) whose axis vector lengths become the
            // reference's scale factors.
            Ds.CoordinateSystem Scaled(double x, double y, double z) => Ds.CoordinateSystem.ByOriginVectors(P(10, 5),
                Ds.Vector.ByCoordinates(x, 0, 0), Ds.Vector.ByCoordinates(0, y, 0), Ds.Vector.ByCoordinates(0, 0, z));

            // Scales 2,2,2 are equal, so the uniform block accepts them.
            var reference = NewCall(() => Autodesk.AutoCAD.DynamoNodes.BlockReference.ByCoordinateSystem(block, Scaled(2, 2, 2)));

            var placed = (Autodesk.AutoCAD.DatabaseServices.BlockReference)reference.InternalDBObject;
            Assert.Equal(2.0, placed.ScaleFactors.X, 9);
            Assert.Equal(2.0, placed.ScaleFactors.Z, 9);
            Assert.Equal(new AcGe.Point3d(10, 5, 0), placed.Position);
            // Scales 2,2,1 are unequal, so placing this uniform block with them throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => NewCall(() => Autodesk.AutoCAD.DynamoNodes.BlockReference.ByCoordinateSystem(block, Scaled(2, 2, 1))));
        }

        [Fact]
        public void ValuesGivenInTheirOwnUnitsAreStoredInTheDrawingsUnits()
        {
            NewDrawing();
            // Both system variables are saved here and restored in finally, so tests that run
            // afterwards see their original values.
            object lwunits = HostApplication.GetSystemVariable("LWUNITS");
            object angbase = HostApplication.GetSystemVariable("ANGBASE");
            try
            {
                HostApplication.SetSystemVariable("LWUNITS", (short)0);
                // Even with LWUNITS set to 0, a lineweight given in millimetres reads back as
                // "0.25 mm".
                Assert.Equal("0.25 mm", NodeLayer.ByName("Thin", lineweight: "0.25 mm").Lineweight);

                // The angle is given in degrees. The host stores π/2 radians, and SystemVariable
                // reports 90 again.
                var document = NodeDocument.Current.SetSystemVariable("ANGBASE", 90);
                Assert.Equal(Math.PI / 2, (double)HostApplication.GetSystemVariable("ANGBASE"), 9);
                Assert.Equal(90.0, (double)document.SystemVariable("ANGBASE")["Value"], 9);
            }
            finally
            {
                HostApplication.SetSystemVariable("LWUNITS", lwunits);
                HostApplication.SetSystemVariable("ANGBASE", angbase);
            }
        }

        [Fact]
        public void ABlockIsImportedFromAnotherDrawingFile()
        {
            // A random temporary directory keeps the source drawing from colliding with files from
            // other runs.
            string source = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dyn034_" + Path.GetRandomFileName())).FullName, "trees.dwg");
            // Builds a drawing database in memory, with no open document, and gives its TREE block
            // a circle of radius 2.5.
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
                    var btr = new BlockTableRecord { Name = "TREE" };
                    bt.Add(btr);
                    tr.AddNewlyCreatedDBObject(btr, true);
                    var crown = new Autodesk.AutoCAD.DatabaseServices.Circle(AcGe.Point3d.Origin, AcGe.Vector3d.ZAxis, 2.5);
                    btr.AppendEntity(crown);
                    tr.AddNewlyCreatedDBObject(crown, true);
                    tr.Commit();
                }
                // The source file is saved before the target drawing opens and Block.Import reads
                // it.
                db.SaveAs(source, DwgVersion.Current);
            }
            var document = NewDrawing();

            var block = Block.Import(source, "TREE");

            Assert.Equal("TREE", block.Name);
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(document.Database.BlockTableId, OpenMode.ForRead);
                var btr = (BlockTableRecord)tr.GetObject(bt["TREE"], OpenMode.ForRead);
                var circle = (Autodesk.AutoCAD.DatabaseServices.Circle)tr.GetObject(btr.Cast<ObjectId>().Single(), OpenMode.ForRead);
                Assert.Equal(2.5, circle.Radius, 9);
            }
            // A missing source file makes Import return null rather than throw.
            Assert.Null(Block.Import(Path.Combine(Path.GetDirectoryName(source), "none.dwg"), "TREE", overwrite: true));
        }

        [Fact]
        public void ATableAMultileaderAndAHatchKeepWhatTheyWereMadeWith()
        {
            NewDrawing();
            var contents = new List<List<object>> { new List<object> { "Part", "Qty" }, new List<object> { "Bolt", 4 } };

            // Contents are given row by row. The number 4 reads back from the table as the string
            // "4".
            var table = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Table.ByPointContents(P(0, 0), contents, 1.0, 3.0));
            // Two leader points give two leaders. The second arrowhead is at (3,0), so its X is 3.
            var leader = NewCall(() => Multileader.ByPointsText("Bolt", P(10, 5), new List<Ds.Point> { P(2, 1), P(3, 0) }, "Standard"));
            // A 4 by 3 rectangle gives a hatch area of 12.
            var hatch = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Hatch.ByCurve(Ds.Polygon.ByPoints(new[] { P(0, 0), P(4, 0), P(4, 3), P(0, 3) })));

            Assert.Equal(2, table.RowCount);
            Assert.Equal(2, table.ColumnCount);
            Assert.Equal("Bolt", table.Contents()[1][0]);
            Assert.Equal("4", table.Contents()[1][1]);
            Assert.Equal("Bolt", leader.MTextContents);
            Assert.Equal(2, leader.LeaderCount);
            Assert.Equal(3.0, leader.ArrowheadLocations[1].X, 9);
            Assert.Equal(12.0, hatch.Area, 6);
        }

        [Fact]
        public void CurvesMadeFromNodeGeometryKeepTheirShape()
        {
            NewDrawing();
            // The arc through (0,0), (1,1) and (2,0) is a half circle of radius 1 centred at
            // (1,0), so its length is π. Joined to the 3-unit line, the total is 3 + π.
            var arc = Ds.Arc.ByThreePoints(P(0, 0), P(1, 1), P(2, 0));
            var chain = Ds.PolyCurve.ByJoinedCurves(new Ds.Curve[] { Ds.Line.ByStartPointEndPoint(P(-3, 0), P(0, 0)), arc });

            var polyline = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Polyline.ByGeometry(chain));
            // A circle of radius 2 has a circumference of 4π.
            var circle = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Circle.ByGeometry(Ds.Circle.ByCenterPointRadius(P(5, 5), 2)));
            // The segments are 5 long (the 3-4-5 step) and 12 long (straight up), so the total is
            // 17.
            var polyline3d = NewCall(() => Polyline3D.ByPoints(new List<Ds.Point> { P(0, 0, 0), P(3, 4, 0), P(3, 4, 12) }));
            // A cylinder of radius 1 and height 2 has a volume of 2π. It is checked to one decimal
            // place only.
            var solid = NewCall(() => Autodesk.AutoCAD.DynamoNodes.Solid.ByGeometry(Ds.Cylinder.ByRadiusHeight(Ds.CoordinateSystem.Identity(), 1, 2)));

            Assert.Equal(3 + Math.PI, ((Ds.Curve)polyline.Geometry).Length, 6);
            // Length 3 + π/2 reaches halfway along the arc, which is its top point (1,1), so Y is
            // 1.
            Assert.Equal(1.0, ((Ds.Curve)polyline.Geometry).PointAtSegmentLength(3 + Math.PI / 2).Y, 3);
            Assert.Equal(4 * Math.PI, ((Ds.Curve)circle.Geometry).Length, 9);
            Assert.Equal(17.0, ((Ds.Curve)polyline3d.Geometry).Length, 9);
            Assert.Equal(2 * Math.PI, solid.Volume, 1);
        }

        [Fact]
        public void AFlatArcStartingAtAQuarterTurnKeepsItsQuarter()
        {
            // Radius 1, from π/2 to π counter-clockwise, measured from the X axis. The arc starts
            // at (0,1) and ends at (-1,0), so its length is π/2.
            var quarter = new AcGe.CircularArc2d(new AcGe.Point2d(0, 0), 1, Math.PI / 2, Math.PI, AcGe.Vector2d.XAxis, false);

            var arc = quarter.ToArc();

            Assert.Equal(Math.PI / 2, arc.Length, 9);
            Assert.Equal(-1.0, arc.EndPoint.X, 9);
        }

        [Fact]
        public void AnArcStartingAtAQuarterTurnKeepsItsQuarter()
        {
            // The same quarter arc in 3D, with normal Z and reference vector X, passes through
            // AutoCADToDynamo.ToArc.
            var quarter = new AcGe.CircularArc3d(AcGe.Point3d.Origin, AcGe.Vector3d.ZAxis, AcGe.Vector3d.XAxis, 1, Math.PI / 2, Math.PI);

            var arc = AutoCADToDynamo.ToArc(quarter);

            Assert.Equal(Math.PI / 2, arc.Length, 9);
            Assert.Equal(-1.0, arc.EndPoint.X, 9);
        }

        [Fact]
        public void APolylineOfLinesAndArcsHoldsNoSolids()
        {
            var polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
            polyline.AddVertexAt(0, new AcGe.Point2d(0, 0), 0, 0, 0);
            // A bulge of 1 on this vertex makes the segment from (4,0) to (4,4) a half circle. The
            // polyline therefore mixes a line and an arc.
            polyline.AddVertexAt(1, new AcGe.Point2d(4, 0), 1, 0, 0);
            polyline.AddVertexAt(2, new AcGe.Point2d(4, 4), 0, 0, 0);
            var solids = new List<Solid3d>();

            // A polyline made of line and arc segments adds nothing to the solids list.
            AutoCADToDynamo.ExtractSolids(polyline, solids);

            Assert.Empty(solids);
        }

        [Fact]
        public void AnImportOverAnInsertedBlockRedefinesItsInserts()
        {
            string source = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dyn034_" + Path.GetRandomFileName())).FullName, "trees.dwg");
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var btr = new BlockTableRecord { Name = "TREE" };
                    ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(btr);
                    btr.AppendEntity(new Autodesk.AutoCAD.DatabaseServices.Circle(AcGe.Point3d.Origin, AcGe.Vector3d.ZAxis, 2.5));
                    tr.Commit();
                }
                db.SaveAs(source, DwgVersion.Current);
            }
            NewDrawing();
            // The target drawing already has its own TREE holding a radius-1 circle and one
            // reference at (10,0).
            var old = Block.ByName("TREE");
            NewCall(() => Autodesk.AutoCAD.DynamoNodes.Circle.ByGeometry(Ds.Circle.ByCenterPointRadius(P(0, 0), 1), block: old));
            NewCall(() => Autodesk.AutoCAD.DynamoNodes.BlockReference.ByPoint(old, P(10, 0)));

            // With overwrite set, the imported definition replaces the local one. The existing
            // reference stays, and the block now holds the radius-2.5 circle.
            var block = Block.Import(source, "TREE", overwrite: true);

            Assert.Single(block.BlockReferences);
            Assert.Equal(2.5, ((Ds.Circle)block.Objects.Single().Geometry).Radius, 9);
        }

        [Fact]
        public void AHandMadeGraphRunByTheCommandMakesTheLinesOnceAndReadsTheirLengths()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dyn034_" + Path.GetRandomFileName())).FullName;
            string graph = Path.Combine(dir, "lines.dyn");
            string saved = Path.Combine(dir, "saved.dwg");
            const string nodes = "Autodesk.AutoCAD.DynamoNodes.";
            // Point inputs given as lists make two points each: starts (0,0) and (10,0), ends
            // (3,4) and (10,6). That gives two lines, of length 5 and 6, on the Walls layer.
            File.WriteAllText(graph, @"{ ""Name"": ""Lines on a layer"", ""Nodes"": [
  { ""Id"": ""layer"", ""Class"": """ + nodes + @"Layer, AutoCADNodes"", ""Member"": ""ByName"", ""Inputs"": { ""name"": ""Walls"" } },
  { ""Id"": ""layerName"", ""Class"": """ + nodes + @"Layer, AutoCADNodes"", ""Member"": ""Name"", ""Inputs"": { ""this"": { ""Node"": ""layer"" } } },
  { ""Id"": ""starts"", ""Class"": ""Autodesk.DesignScript.Geometry.Point"", ""Member"": ""ByCoordinates"", ""Inputs"": [ [0, 10], 0, 0 ] },
  { ""Id"": ""ends"", ""Class"": ""Autodesk.DesignScript.Geometry.Point"", ""Member"": ""ByCoordinates"", ""Inputs"": [ [3, 10], [4, 6], 0 ] },
  { ""Id"": ""lines"", ""Class"": """ + nodes + @"Line, AutoCADNodes"", ""Member"": ""ByTwoPoints"",
    ""Inputs"": { ""startPoint"": { ""Node"": ""starts"" }, ""endPoint"": { ""Node"": ""ends"" }, ""layerName"": { ""Node"": ""layerName"" } } },
  { ""Id"": ""geometry"", ""Class"": """ + nodes + @"Object, AutoCADNodes"", ""Member"": ""Geometry"", ""Inputs"": { ""this"": { ""Node"": ""lines"" } } },
  { ""Id"": ""lengths"", ""Class"": ""Autodesk.DesignScript.Geometry.Curve"", ""Member"": ""Length"", ""Inputs"": { ""this"": { ""Node"": ""geometry"" } }, ""Output"": true }
] }");

            // Runs the same graph twice and then saves. The second run reuses the traced lines, so
            // the drawing still holds two.
            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph, "AeccRunDynamoScript", graph, "SAVEAS", saved });

            Assert.Equal(0, run.ExitCode);
            // Each run prints the lengths once, so the output holds that text twice.
            Assert.Equal(2, run.Count("lengths: [5, 6]"));
            // Reads the saved file as text and keeps the entries of line type. Finding two shows
            // the second run added no lines.
            var lines = File.ReadAllLines(saved).Where(l => l.Contains("\"Type\":\"Autodesk.AutoCAD.DatabaseServices.Line\"")).ToList();
            Assert.Equal(2, lines.Count);
            Assert.All(lines, l => Assert.Contains("\"Layer\":\"Walls\"", l));
        }
    }
}
