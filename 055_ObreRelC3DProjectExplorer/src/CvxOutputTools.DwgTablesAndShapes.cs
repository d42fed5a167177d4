/*
 * Copies symbol-table data out of an AutoCAD drawing and rebuilds drawing content from that data.
 * The readers turn layers, linetypes (with their dashes), text styles, model-space draw order and
 * non-layout block definitions into export records or id lists. The writers append arcs, circles,
 * hatches, leaders and 3D faces to a given block table record. Each writer first resolves its
 * layer and linetype. Missing layers and linetypes are created in the target database from the
 * DwgExportContainer's Layers and LineTypes maps, keyed either by name or by the source linetype
 * ObjectId. Every method works inside a caller-supplied transaction, and each new object is
 * registered with it through AddNewlyCreatedDBObject. In Export2d mode, circle, leader and face
 * points get a Z of zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Returns a map from layer name to an ExportLayerStyle copied from each readable layer
        /// record. Entries that fail NetApi.IsValidObjectId or open as null are skipped. The layer
        /// table and each record are opened read-only, so the caller's transaction is not changed.
        /// </summary>
        private static Dictionary<string, ExportLayerStyle> GetLayers(Transaction ts, Database acadDb)
        {
            var layers = new Dictionary<string, ExportLayerStyle>();
            using (var tbl = (SymbolTable)ts.GetObject(acadDb.LayerTableId, OpenMode.ForRead))
            {
                foreach (ObjectId tableEntryId in tbl)
                {
                    if (NetApi.IsValidObjectId(tableEntryId))
                    {
                        using (var record = (LayerTableRecord)ts.GetObject(tableEntryId, OpenMode.ForRead))
                        {
                            if (record == null)
                                continue;

                            ExportLayerStyle ls = new ExportLayerStyle()
                            {
                                Name = record.Name,
                                Description = record.Description,
                                Color = record.Color,
                                IsOff = record.IsOff,
                                IsHidden = record.IsHidden,
                                IsFrozen = record.IsFrozen,
                                IsLocked = record.IsLocked,
                                IsPlottable = record.IsPlottable,
                                ViewportVisibilityDefault = record.ViewportVisibilityDefault,
                                LinetypeObjectId = record.LinetypeObjectId,
                                PlotStyleNameId = record.PlotStyleNameId,
                                LineWeight = record.LineWeight
                            };
                            // TryAdd keeps the first record for a name, so a repeated name adds no
                            // second entry and throws no exception.
                            layers.TryAdd(record.Name, ls);
                        }
                    }
                }

                return layers;
            }
        }

        /// <summary>
        /// Builds a name-keyed map of linetypes. For every dash index from 0 to NumDashes-1, it
        /// also builds an ExportDashStyle, so DashStyles ends up in the same order as the record's
        /// dashes.
        /// </summary>
        private static Dictionary<string, ExportLinetypeStyle> GetLinetypesTable(Transaction ts, Database acadDb)
        {
            var linetypes = new Dictionary<string, ExportLinetypeStyle>();

            using (var tbl = (SymbolTable)ts.GetObject(acadDb.LinetypeTableId, OpenMode.ForRead))
            {
                foreach (ObjectId tableEntryId in tbl)
                {
                    if (NetApi.IsValidObjectId(tableEntryId))
                    {
                        using (var record = (LinetypeTableRecord)ts.GetObject(tableEntryId, OpenMode.ForRead))
                        {
                            if (record == null)
                                continue;

                            ExportLinetypeStyle lts = new ExportLinetypeStyle()
                            {
                                Name = record.Name,
                                Comments = record.Comments,
                                IsScaledToFit = record.IsScaledToFit,
                                NumDashes = record.NumDashes,
                                PatternLength = record.PatternLength,
                                SourceId = record.ObjectId
                            };

                            // The loop bound comes from lts.NumDashes, which was just copied from
                            // the record. A linetype with zero dashes therefore gets an empty
                            // DashStyles list.
                            for (int i = 0; i < lts.NumDashes; i++)
                            {
                                    var shapeStyleId = record.ShapeStyleAt(i);
                                    var shapeNumber = record.ShapeNumberAt(i);
                                    var text = string.Empty;
                                    // Text is read only when the dash has a valid style id and
                                    // shape number 0. Any other dash keeps an empty string in
                                    // Text, while its shape number and style id are still
                                    // recorded.
                                    if (NetApi.IsValidObjectId(shapeStyleId) && shapeNumber == 0)
                                        text = record.TextAt(i);

                                    var ds = new ExportDashStyle()
                                    {
                                        Length = record.DashLengthAt(i),
                                        ShapeIsUcsOriented = record.ShapeIsUcsOrientedAt(i),
                                        ShapeIsUpright = record.ShapeIsUprightAt(i),
                                        ShapeNumber = shapeNumber,
                                        ShapeOffset = record.ShapeOffsetAt(i),
                                        ShapeRotation = record.ShapeRotationAt(i),
                                        ShapeScale = record.ShapeScaleAt(i),
                                        Text = text,
                                        SourceStyleId = shapeStyleId
                                    };
                                    lts.DashStyles.Add(ds);
                            }

                            linetypes.TryAdd(record.Name, lts);
                        }
                    }
                }

                return linetypes;
            }
        }

        /// <summary>
        /// Unlike the layer and linetype readers, this map is keyed by the source ObjectId rather
        /// than the name. Callers therefore look up text styles by id.
        /// </summary>
        private static Dictionary<ObjectId, ExportTextStyle> GetTextStylesTable(Transaction ts, Database acadDb)
        {
            var textStyles = new Dictionary<ObjectId, ExportTextStyle>();

            using (var tbl = (TextStyleTable)ts.GetObject(acadDb.TextStyleTableId, OpenMode.ForRead))
            {
                foreach (ObjectId tableEntryId in tbl)
                {
                    if (NetApi.IsValidObjectId(tableEntryId))
                    {
                        using (var record = (TextStyleTableRecord)ts.GetObject(tableEntryId, OpenMode.ForRead))
                        {
                            if (record == null)
                                continue;

                            ExportTextStyle ets = new ExportTextStyle()
                            {
                                Name = record.Name,
                                BigFontFileName = record.BigFontFileName,
                                FileName = record.FileName,
                                FlagBits = record.FlagBits,
                                IsShapeFile = record.IsShapeFile,
                                IsVertical = record.IsVertical,
                                ObliquingAngle = record.ObliquingAngle,
                                PriorSize = record.PriorSize,
                                TextSize = record.TextSize,
                                XScale = record.XScale,
                                SourceId = record.ObjectId
                            };

                            // Font properties come from the record's Font descriptor rather than
                            // from the record itself. They are copied into the style after the
                            // initializer runs.
                            var font = record.Font;
                            ets.TypeFace = font.TypeFace;
                            ets.IsBold = font.Bold;
                            ets.IsItalic = font.Italic;
                            ets.CharacterSet = font.CharacterSet;
                            ets.PitchAndFamily = font.PitchAndFamily;

                            // Add is used here instead of TryAdd. Each entry id comes from one
                            // enumeration of the table, so keys do not repeat.
                            textStyles.Add(tableEntryId, ets);
                        }
                    }
                }

                return textStyles;
            }
        }

        /// <summary>
        /// Returns model-space entity handles as strings, in the order given by the model-space
        /// DrawOrderTable. The list is empty when model space has no entities.
        /// </summary>
        private static List<string> GetDrawOrderTable(Transaction ts, Database acadDb)
        {
            var handles = new List<string>();

            using (var bt = (BlockTable)ts.GetObject(acadDb.BlockTableId, OpenMode.ForRead))
            {
                using (var btr = (BlockTableRecord)ts.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead))
                {
                    using (var drawOrderTbl = (DrawOrderTable)ts.GetObject(btr.DrawOrderTableId, OpenMode.ForRead))
                    {
                        // The id collection returned by GetFullDrawOrder is disposed once its
                        // handles have been copied out.
                        using (var ids = drawOrderTbl.GetFullDrawOrder(0))
                        {
                            foreach (ObjectId id in ids)
                            {
                                handles.Add(id.Handle.ToString());
                            }
                        }
                    }
                }

                return handles;
            }
        }

        /// <summary>
        /// Collects ObjectIds of block table records that are not layouts. Model space and paper
        /// space blocks are left out, so only block definitions remain.
        /// </summary>
        private static ObjectIdCollection GetBlockTableRecords(Transaction ts, Database acadDb)
        {
            var ids = new ObjectIdCollection();
            
            using (var tbl = (BlockTable)ts.GetObject(acadDb.BlockTableId, OpenMode.ForRead))
            {
                foreach (ObjectId tableEntryId in tbl)
                {
                    if (NetApi.IsValidObjectId(tableEntryId))
                    {
                        using (var record = (BlockTableRecord)ts.GetObject(tableEntryId, OpenMode.ForRead))
                        {
                            // A layout record is skipped just like a null one, so a drawing with
                            // only layouts returns an empty collection.
                            if (record == null || record.IsLayout)
                                continue;

                            ids.Add(record.ObjectId);
                        }
                    }
                }

                return ids;
            }
        }

        /// <summary>
        /// Finds a linetype by name in the target database. If the name is absent, it creates the
        /// linetype from the container's LineTypes entry with that name. It returns ObjectId.Null
        /// when neither exists, and the caller passes that value on to the entity.
        /// </summary>
        private static ObjectId CreateLinetypeByName(Transaction tm, Database db, string linetypeName, DwgExportContainer exportContainer)
        {
            var ltId = ObjectId.Null;
            var ltTableId = db.LinetypeTableId;
            using (var ltTable = (LinetypeTable)tm.GetObject(ltTableId, OpenMode.ForRead))
            {
                if (ltTable.Has(linetypeName))
                    ltId = ltTable[linetypeName];
                else
                {
                    // Test other system
                    if (exportContainer.LineTypes.TryGetValue(linetypeName, out var elts))
                    {
                        // The table was opened for read, so it must be upgraded to write before
                        // CreateLayerTableRecord can add a record to it.
                        ltTable.UpgradeOpen();
                        ltId = CreateLayerTableRecord(tm, db, elts, ltTable, exportContainer);
                    }
                }

                return ltId;
            }
        }

        /// <summary>
        /// Builds a new LinetypeTableRecord from an ExportLinetypeStyle and adds it to the given
        /// linetype table, which must already be open for write. Returns the new record's ObjectId.
        /// </summary>
        private static ObjectId CreateLayerTableRecord(Transaction tm, Database db, ExportLinetypeStyle elts, 
            LinetypeTable linetypeTable, DwgExportContainer exportContainer)
        {
            using (var tr = new LinetypeTableRecord())
            {
                NetApi.SetLinetypeTableRecordProperties(tm, db, tr, elts, exportContainer);

                // The record is added to the table first and then registered with the transaction.
                // It has a usable ObjectId only after it is in the database.
                linetypeTable.Add(tr);
                tm.AddNewlyCreatedDBObject(tr, true);

                return tr.ObjectId;
            }
        }

        /// <summary>
        /// Resolves a linetype by its ObjectId from the source drawing, as stored in
        /// ExportLinetypeStyle.SourceId. An invalid id, or one that matches no container entry,
        /// gives ObjectId.Null.
        /// </summary>
        private static ObjectId CreateLinetypeByObjectId(Transaction tm, Database db, ObjectId linetypeId, DwgExportContainer exportContainer)
        {
            var ltId = ObjectId.Null;
            if (!NetApi.IsValidObjectId(linetypeId))
                return ltId;

            var ltTableId = db.LinetypeTableId;
            using (var ltTable = (LinetypeTable)tm.GetObject(ltTableId, OpenMode.ForRead))
            {
                // First test if same id
                foreach (var elts in exportContainer.LineTypes.Values)
                {
                    // First pass: if a style with this SourceId already has its name in the target
                    // table, the existing record is reused. This avoids creating a duplicate.
                    if (elts.SourceId == linetypeId && ltTable.Has(elts.Name))
                        return ltTable[elts.Name];
                }

                // Then test other system
                foreach (var elts in exportContainer.LineTypes.Values)
                {
                    // Second pass, reached only when no matching name exists. The first style
                    // whose SourceId matches is created, and the loop stops so that only one
                    // record is added.
                    if (elts.SourceId != linetypeId)
                        continue;

                    ltTable.UpgradeOpen();
                    ltId = CreateLayerTableRecord(tm, db, elts, ltTable, exportContainer);
                    break;
                }

                return ltId;
            }
        }

        /// <summary>
        /// Returns the id of the named layer, creating it when missing. The layer table is opened
        /// for write right away because it may receive a new record.
        /// </summary>
        private static ObjectId CreateLayer(Transaction tm, Database db, string layerName, DwgExportContainer exportContainer)
        {
            var layerId = ObjectId.Null;
            var layerTableId = db.LayerTableId;

            using (var layTbl = (LayerTable)tm.GetObject(layerTableId, OpenMode.ForWrite))
            {
                if (!layTbl.Has(layerName))
                {
                    using (var ltr = new LayerTableRecord())
                    {
                        var desc = string.Empty;
                        var lineTypeId = ObjectId.Null;

                        // Properties are copied only when the container has a style for this name.
                        // Otherwise a default record is added and its description stays empty.
                        if (exportContainer.Layers.TryGetValue(layerName, out var els))
                        {
                            // The layer's linetype is resolved, and created in the target if
                            // needed, before the layer properties are set, so the layer can point
                            // at a linetype id in this database.
                            lineTypeId = CreateLinetypeByObjectId(tm, db, els.LinetypeObjectId, exportContainer);
                            desc = NetApi.SetLayerTableRecordProperties(db, ltr, els, lineTypeId);
                        }

                        layTbl.Add(ltr);
                        tm.AddNewlyCreatedDBObject(ltr, true);

                        // The description is set after the record has been added to the table and
                        // registered with the transaction. Its value comes from
                        // SetLayerTableRecordProperties.
                        ltr.Description = desc;
                        layerId = ltr.ObjectId;
                    }
                }
                else
                {
                    layerId = layTbl[layerName];
                }
                
                return layerId;
            }
        }

        /// <summary>
        /// Creates an Arc from the stored center, normal, radius and angles, and returns
        /// ObjectId.Null when the display style is not visible. No Export2d flattening is done
        /// here, so the stored Z is kept.
        /// </summary>
        private static ObjectId CreateArc(Transaction tm, BlockTableRecord btr, Database db, ExportArc exportArc, DwgExportContainer exportContainer)
        {
            var arcId = ObjectId.Null;

            var eds = exportArc.DisplayStyle;
            if (!eds.Visible)
                return arcId;

            // Resolving the layer and linetype can add new records to the target tables before the
            // entity itself exists.
            var layerId = CreateLayer(tm, db, eds.Layer, exportContainer);
            var lineTypeId = CreateLinetypeByName(tm, db, eds.Linetype, exportContainer);

            //
            // Create Object
            //
            using (var tr = new Arc(exportArc.Center, exportArc.Normal, exportArc.Radius, 
                exportArc.StartAngle, exportArc.EndAngle))
            {
                NetApi.SetBasicAcadEntityProperties(eds, tr, layerId, lineTypeId);

                tr.Thickness = exportArc.Thickness;

                // The entity is appended to the block record before being registered with the
                // transaction. After that, ObjectId holds the value returned below.
                btr.AppendEntity(tr);
                tm.AddNewlyCreatedDBObject(tr, true);

                arcId = tr.ObjectId;
            }

            return arcId;
        }

        /// <summary>
        /// Creates a Circle whose normal is always +Z. In Export2d mode the center's Z becomes 0.
        /// Returns ObjectId.Null for an invisible style.
        /// </summary>
        private static ObjectId CreateCircle(Transaction tm, BlockTableRecord btr, Database db, ExportCircle exportCircle, DwgExportContainer exportContainer)
        {
            var circleId = ObjectId.Null;

            var eds = exportCircle.DisplayStyle;
            if (!eds.Visible)
                return circleId;

            var layerId = CreateLayer(tm, db, eds.Layer, exportContainer);
            var lineTypeId = CreateLinetypeByName(tm, db, eds.Linetype, exportContainer);
            
            // CenterPt is overwritten on the exportCircle object passed in. After this call the
            // caller's object holds the flattened point.
            if (exportContainer.OutputMode == DwgOutputMode.Export2d)
                exportCircle.CenterPt = new Autodesk.AutoCAD.Geometry.Point3d(exportCircle.CenterPt.X, exportCircle.CenterPt.Y, 0);

            //
            // Create Object
            //
            using (var tr = new Circle(exportCircle.CenterPt, new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1), exportCircle.Radius))
            {
                NetApi.SetBasicAcadEntityProperties(eds, tr, layerId, lineTypeId);

                btr.AppendEntity(tr);
                tm.AddNewlyCreatedDBObject(tr, true);

                circleId = tr.ObjectId;
            }

            return circleId;
        }

        /// <summary>
        /// Builds a non-associative Hatch from stored pattern settings and boundary loops. Returns
        /// ObjectId.Null when it skips the hatch or when no loop could be appended.
        /// </summary>
        private static ObjectId CreateHatch(Transaction tm, BlockTableRecord btr, Database db, ExportHatch exportHatch, DwgExportContainer exportContainer)
        {
            var hatchId = ObjectId.Null;

            var eds = exportHatch.DisplayStyle;
            // The early return needs both an invisible style and at least one loop. An invisible
            // hatch with zero loops goes on, has its layer and linetype resolved, and then returns
            // Null at the loop-count check.
            if (!eds.Visible && exportHatch.NumberOfLoops > 0)
                return hatchId;

            var layerId = CreateLayer(tm, db, eds.Layer, exportContainer);
            var lineTypeId = CreateLinetypeByName(tm, db, eds.Linetype, exportContainer);

            //
            // Create Object
            //
            using (var tr = new Hatch())
            {
                NetApi.SetBasicAcadEntityProperties(eds, tr, layerId, lineTypeId);

                // With Associative false, the hatch is not tied to any boundary objects. Its loops
                // are plain geometry taken from the export data.
                tr.Associative = false;
                tr.BackgroundColor = exportHatch.BackgroundColor;
                tr.Elevation = exportHatch.Elevation;
                tr.Normal = exportHatch.Normal;
                tr.Origin = exportHatch.Origin;
                tr.ShadeTintValue = exportHatch.ShadeTintValue;

                tr.SetHatchPattern((HatchPatternType)exportHatch.PatternType, exportHatch.PatternName);
                tr.PatternScale = exportHatch.PatternScale;
                tr.PatternAngle = exportHatch.PatternAngle;
                tr.PatternDouble = exportHatch.PatternDouble;
                tr.PatternSpace = exportHatch.PatternSpace;

                // LoopBulgeVertexCollection, Curves and LoopTypes are read with the same index i,
                // so each needs at least NumberOfLoops entries. A loop uses the bulge-vertex form
                // when that list has items, otherwise the curve form, and it is skipped when both
                // are empty.
                for (int i = 0; i < exportHatch.NumberOfLoops; i++)
                {
                    // Polyline Loop
                    if (exportHatch.LoopBulgeVertexCollection[i].Count > 0)
                    {
                        var loopPts = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                        var loopBulges = new Autodesk.AutoCAD.Geometry.DoubleCollection();
                        foreach (BulgeVertex bv in exportHatch.LoopBulgeVertexCollection[i])
                        {
                            // Null vertices are skipped before either list is filled, so loopPts
                            // and loopBulges stay paired one to one.
                            if (bv == null)
                                continue;

                            loopPts.Add(bv.Vertex);
                            loopBulges.Add(bv.Bulge);
                        }

                        tr.AppendLoop(exportHatch.LoopTypes[i], loopPts, loopBulges);
                    }
                    // Other Loops
                    else if (exportHatch.Curves[i].Count > 0)
                    {
                        var hatchEdgeTypes = new Autodesk.AutoCAD.Geometry.IntegerCollection();
                        foreach (var obj in exportHatch.Curves[i])
                        {
                            // Each element is cast to Curve2d, so an element of another type
                            // throws InvalidCastException.
                            var c2d = (Autodesk.AutoCAD.Geometry.Curve2d) obj;
                            // Sets the edge type per curve: CircularArc2d gives CircularArc,
                            // EllipticalArc2d gives EllipticalArc, NurbCurve2d gives Spline, and
                            // any other Curve2d gives Line. For example, a loop of two line
                            // segments and one arc gives Line, Line, CircularArc.
                            hatchEdgeTypes.Add((int)(c2d is Autodesk.AutoCAD.Geometry.CircularArc2d ? HatchEdgeType.CircularArc
                                : c2d is Autodesk.AutoCAD.Geometry.EllipticalArc2d ? HatchEdgeType.EllipticalArc
                                : c2d is Autodesk.AutoCAD.Geometry.NurbCurve2d ? HatchEdgeType.Spline
                                : HatchEdgeType.Line));
                        }

                        tr.AppendLoop(exportHatch.LoopTypes[i], exportHatch.Curves[i], hatchEdgeTypes);
                    }
                }

                tr.HatchStyle = (HatchStyle)exportHatch.HatchStyle;

                // If every loop was empty, nothing was appended. The hatch is then discarded by
                // the using block and never enters the database.
                if (tr.NumberOfLoops <= 0)
                    return hatchId;

                // The hatch is evaluated before it is appended, so its fill is computed from the
                // loops and pattern set above.
                tr.EvaluateHatch(true);

                btr.AppendEntity(tr);
                tm.AddNewlyCreatedDBObject(tr, true);

                hatchId = tr.ObjectId;
            }

            return hatchId;
        }

        /// <summary>
        /// Creates a Leader from the stored vertices and dimension settings, and returns
        /// ObjectId.Null for an invisible style. Vertices must hold at least NumVertices points.
        /// </summary>
        private static ObjectId CreateLeader(Transaction tm, BlockTableRecord btr, Database db, ExportLeader exportLeader, DwgExportContainer exportContainer)
        {
            var leaderId = ObjectId.Null;

            var eds = exportLeader.DisplayStyle;
            if (!eds.Visible)
                return leaderId;

            var layerId = CreateLayer(tm, db, eds.Layer, exportContainer);
            var lineTypeId = CreateLinetypeByName(tm, db, eds.Linetype, exportContainer);

            //
            // Create Object
            //
            using (var tr = new Leader())
            {
                NetApi.SetBasicAcadEntityProperties(eds, tr, layerId, lineTypeId);

                if (exportContainer.OutputMode == DwgOutputMode.Export2d)
                {
                    // In Export2d mode each vertex is rebuilt with Z 0 as it is appended. Unlike
                    // the circle and face methods, the stored vertices are left unchanged.
                    for (int i = 0; i < exportLeader.NumVertices; i++)
                    {
                        var v = exportLeader.Vertices[i];
                        tr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(v.X, v.Y, 0));
                    }
                }
                else
                {
                    for (int i = 0; i < exportLeader.NumVertices; i++)
                        tr.AppendVertex(exportLeader.Vertices[i]);
                }
                
                tr.HasArrowHead = exportLeader.HasArrowHead;
                tr.IsSplined = exportLeader.IsSplined;

                // Dimension-variable values are copied one to one from the export record, with no
                // conversion.
                tr.Dimasz = exportLeader.Dimasz;
                tr.Dimclrd = exportLeader.Dimclrd;
                tr.Dimgap = exportLeader.Dimgap;
                tr.Dimldrblk = exportLeader.Dimldrblk;
                tr.Dimlwd = exportLeader.Dimlwd;
                tr.Dimsah = exportLeader.Dimsah;
                tr.Dimscale = exportLeader.Dimscale;
                tr.Dimtad = exportLeader.Dimtad;
                tr.Dimtxt = exportLeader.Dimtxt;

                btr.AppendEntity(tr);
                tm.AddNewlyCreatedDBObject(tr, true);

                leaderId = tr.ObjectId;
            }

            return leaderId;
        }

        /// <summary>
        /// Creates a 3D Face from the first four stored points and returns ObjectId.Null for an
        /// invisible style. Points must have at least four entries, and any extra points are
        /// ignored.
        /// </summary>
        private static ObjectId CreateFace(Transaction tm, BlockTableRecord btr, Database db, ExportFace exportFace, DwgExportContainer exportContainer)
        {
            var faceId = ObjectId.Null;

            var eds = exportFace.DisplayStyle;
            if (!eds.Visible)
                return faceId;

            var layerId = CreateLayer(tm, db, eds.Layer, exportContainer);
            var lineTypeId = CreateLinetypeByName(tm, db, eds.Linetype, exportContainer);
            
            if (exportContainer.OutputMode == DwgOutputMode.Export2d)
            {
                // Export2d mode writes flattened points back into exportFace.Points, changing the
                // caller's list.
                for (int i = 0; i < exportFace.Points.Count; i++)
                {
                    exportFace.Points[i] = new Autodesk.AutoCAD.Geometry.Point3d(exportFace.Points[i].X, exportFace.Points[i].Y, 0);
                }
            }

            //
            // Create Object
            //
            using (var tr = new Face(exportFace.Points[0], exportFace.Points[1], exportFace.Points[2], exportFace.Points[3], true, true, true, true))
            {
                // The Face was built with all four edge-visibility flags set to true. After that,
                // only the shared display properties, layer and linetype are applied.
                NetApi.SetBasicAcadEntityProperties(eds, tr, layerId, lineTypeId);

                btr.AppendEntity(tr);
                tm.AddNewlyCreatedDBObject(tr, true);

                faceId = tr.ObjectId;
            }

            return faceId;
        }
    }
}
