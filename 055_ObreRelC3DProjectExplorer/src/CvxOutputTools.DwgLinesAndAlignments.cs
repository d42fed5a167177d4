/*
 * Converts export records into drawing entities in a destination database, and builds those
 * records from AutoCAD lines, polylines and Civil 3D alignments. Each Create method follows the
 * same steps: it skips a hidden display style, resolves the layer and linetype, builds the entity,
 * appends it to the target block table record, registers it with the transaction and returns its
 * id, or ObjectId.Null. The alignment path works the other way. It walks entities and
 * sub-entities, fills the container's Lines, Arcs and Polylines2d lists, and adds label ids to
 * explosionIds. The container's OutputMode decides whether Z is flattened. The clone map passed to
 * CreateBlockReference carries definition mappings from one call to the next. ExportPolylinePoints
 * records one bulge per segment, which is the count CreatePolyline3d needs before it tessellates
 * arcs.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.DatabaseServices;
using acApp = Autodesk.AutoCAD.ApplicationServices.Application;
using System;
using System.Collections.Generic;
using System.Linq;
using B = Autodesk.Civil.DatabaseServices;
using C = Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Places a reference to a block definition cloned from the source database. It returns
        /// ObjectId.Null when the style is hidden, when the container lists neither candidate
        /// definition, or when the mapped destination id is not in the target block table.
        /// </summary>
        private static ObjectId CreateBlockReference(Transaction tm, BlockTable bt, BlockTableRecord btr, Database db, ExportBlockReference exportBlockRef, DwgExportContainer exportContainer, IdMapping wBlockIdMap, Database srcDb)
        {
            ObjectId returnId = ObjectId.Null;
            ExportDisplayStyle xStyle = exportBlockRef.DisplayStyle;
            if (xStyle.Visible == false)
            {
                return returnId;
            }

            ObjectId layerId = CreateLayer(tm, db, xStyle.Layer, exportContainer);
            ObjectId linetypeId = CreateLinetypeByName(tm, db, xStyle.Linetype, exportContainer);

            ObjectId originalRefId = ObjectId.Null;
            // A dynamic block's own definition is used when the container lists it. Otherwise the
            // reference's block table record is tried, and it too must be listed.
            if (exportBlockRef.IsDynamicBlock && exportContainer.BlockTableList.Contains(exportBlockRef.DynamicBlockTableRecord))
            {
                originalRefId = exportBlockRef.DynamicBlockTableRecord;
            }
            else if (exportContainer.BlockTableList.Contains(exportBlockRef.BlockTableRecord))
            {
                originalRefId = exportBlockRef.BlockTableRecord;
            }

            if (!NetApi.IsValidObjectId(originalRefId))
            {
                return returnId;
            }

            // Ensure this entity's block definition exists on destination database.
            // WBlockCloneObjects can return an existing mapping against destination ids.
            ObjectIdCollection idsToClone = new ObjectIdCollection();
            // The loop only places the one definition id into the ObjectIdCollection that
            // WblockCloneObjects takes.
            foreach (var id in new[] { originalRefId })
            {
                idsToClone.Add(id);
            }

            // The definition is cloned with the destination block table as owner. The map is
            // shared across calls, so a definition cloned earlier, or a same-named one kept under
            // Ignore, still resolves through it.
            srcDb.WblockCloneObjects(idsToClone, bt.ObjectId, wBlockIdMap, DuplicateRecordCloning.Ignore, false);

            // Indexing the map by the source id gives the id pair. Its Value is the destination
            // block table record to reference.
            ObjectId btrIdLookup = wBlockIdMap[originalRefId].Value;
            if (!bt.Has(btrIdLookup) || !NetApi.IsValidObjectId(btrIdLookup))
            {
                return returnId;
            }

            using (BlockReference xBlockRef = new BlockReference(exportBlockRef.Position, btrIdLookup))
            {
                NetApi.SetBasicAcadEntityProperties(xStyle, xBlockRef, layerId, linetypeId);
                // BlockTransform is assigned before Rotation, ScaleFactors and Position, so the
                // position set below, flattened or not, is the one the reference keeps.
                xBlockRef.BlockTransform = exportBlockRef.BlockTransform;
                xBlockRef.BlockUnit = exportBlockRef.BlockUnit;
                xBlockRef.Normal = exportBlockRef.Normal;
                xBlockRef.Rotation = exportBlockRef.Rotation;
                xBlockRef.ScaleFactors = exportBlockRef.ScaleFactors;

                // Force 2D output when requested
                if (exportContainer.OutputMode == DwgOutputMode.Export2d)
                {
                    // Only the insertion point's Z is dropped, so (10, 20, 5) becomes (10, 20, 0).
                    // Normal and rotation stay as copied.
                    xBlockRef.Position = new Point3d(exportBlockRef.Position.X, exportBlockRef.Position.Y, 0);
                }
                else
                {
                    xBlockRef.Position = exportBlockRef.Position;
                }
                // Appending gives the reference its ObjectId, and registering it with the
                // transaction lets a commit keep it.
                btr.AppendEntity(xBlockRef);
                tm.AddNewlyCreatedDBObject(xBlockRef, true);
                returnId = xBlockRef.ObjectId;
            }
            return returnId;
        }

        /// <summary>
        /// Builds an MText from an export record, copying attachment, background, direction, size,
        /// contents and line spacing. It returns ObjectId.Null when the style is hidden.
        /// </summary>
        private static ObjectId CreateMText(Transaction tm, BlockTableRecord btr, Database db, ExportMText exportMText, DwgExportContainer exportContainer)
        {
            ObjectId returnId = ObjectId.Null;
            ExportDisplayStyle xStyle = exportMText.DisplayStyle;
            if (xStyle.Visible == false)
            {
                return returnId;
            }

            ObjectId layerId = CreateLayer(tm, db, xStyle.Layer, exportContainer);
            ObjectId linetypeId = CreateLinetypeByName(tm, db, xStyle.Linetype, exportContainer);
            // The text style is looked up or created by name, with the source style id passed
            // along. It is applied further down only when a valid id comes back.
            ObjectId textstyleId = NetApi.CreateOrGetTextStyleByName(tm, db, exportMText.TextStyleName, exportMText.TextStyleId, exportContainer);

            if (exportContainer.OutputMode == DwgOutputMode.Export2d)
            {
                // This writes Z = 0 into the export record itself, so the caller's ExportMText
                // stays flattened after this call.
                exportMText.Location = new Point3d(exportMText.Location.X, exportMText.Location.Y, 0);
            }

            using (MText mText = new MText())
            {
                NetApi.SetBasicAcadEntityProperties(xStyle, mText, layerId, linetypeId);
                // The export attachment value is cast straight to the AutoCAD AttachmentPoint
                // enum, so its numbering has to match.
                mText.Attachment = (AttachmentPoint)exportMText.Attachment;
                mText.UseBackgroundColor = exportMText.UseBackgroundColor;
                mText.BackgroundFill = exportMText.BackgroundFill;
                // The background scale, transparency and fill colour are only copied when a
                // background fill is in use. Otherwise the defaults of the new MText stay.
                if (exportMText.BackgroundFill)
                {
                    mText.BackgroundScaleFactor = exportMText.BackgroundScaleFactor;
                    mText.BackgroundTransparency = exportMText.BackgroundTransparency;
                    mText.BackgroundFillColor = exportMText.BackgroundFillColor;
                }

                mText.Direction = exportMText.Direction;
                mText.FlowDirection = exportMText.FlowDirection;
                mText.Height = exportMText.Height;
                mText.Location = exportMText.Location;
                mText.Normal = exportMText.Normal;
                mText.Rotation = exportMText.Rotation;
                mText.ShowBorders = exportMText.ShowBorders;
                mText.Contents = exportMText.Text;
                mText.TextHeight = exportMText.TextHeight;
                mText.Width = exportMText.Width;
                mText.LineSpacingStyle = exportMText.LineSpacingStyle;
                // With an invalid text style id the MText keeps whatever style it was created
                // with.
                if (NetApi.IsValidObjectId(textstyleId))
                {
                    mText.TextStyleId = textstyleId;
                }

                btr.AppendEntity(mText);
                tm.AddNewlyCreatedDBObject(mText, true);
                returnId = mText.ObjectId;
            }

            return returnId;
        }


        /// <summary>
        /// Writes a lightweight polyline. Unlike the line, MText and block paths, it returns
        /// ObjectId.Null when no valid layer id comes back. Only X and Y of each point are used,
        /// whatever the output mode.
        /// </summary>
        private static ObjectId CreatePolyline2d(Transaction tm, BlockTableRecord btr, Database db, ExportPolyline exportPolyline, DwgExportContainer exportContainer)
        {
            ObjectId returnId = ObjectId.Null;
            ExportDisplayStyle xStyle = exportPolyline.DisplayStyle;
            if (xStyle.Visible == false)
            {
                return returnId;
            }

            ObjectId layerId = CreateLayer(tm, db, xStyle.Layer, exportContainer);
            if (!NetApi.IsValidObjectId(layerId))
            {
                return returnId;
            }

            ObjectId linetypeId = CreateLinetypeByName(tm, db, xStyle.Linetype, exportContainer);

            using (Polyline pline = new Polyline(exportPolyline.Points.Count))
            {
                NetApi.SetBasicAcadEntityProperties(xStyle, pline, layerId, linetypeId);

                // The counter starts at -1 so the first vertex lands at index 0 and each following
                // one is appended at the end.
                int count = -1;
                foreach (Point3d pt in exportPolyline.Points)
                {
                    count += 1;
                    pline.AddVertexAt(count, new Point2d(pt.X, pt.Y), 0, 0, 0);
                }

                // Bulges are set by segment index. A record from ExportPolylinePoints has n-1
                // bulges for n open vertices and n when closed. Spiral records have none, so their
                // segments stay straight.
                if(exportPolyline.Bulges.Count > 0)
                {
                    for (int i = 0; i < exportPolyline.Bulges.Count; i++)
                    {
                        pline.SetBulgeAt(i, exportPolyline.Bulges[i]);
                    }
                }

                pline.Closed = exportPolyline.IsClosed;
                pline.ConstantWidth = exportPolyline.ConstantWidth;
                // Plinegen makes the linetype pattern run continuously through the vertices
                // instead of restarting at each one.
                pline.Plinegen = true;
                btr.AppendEntity(pline);
                tm.AddNewlyCreatedDBObject(pline, true);
                returnId = pline.ObjectId;
            }

            return returnId;

        }

        /// <summary>
        /// Writes a 3D polyline, which cannot hold bulges, so arcs are replaced by intermediate
        /// points from TessellateBulge. It returns ObjectId.Null for a hidden style or an invalid
        /// layer.
        /// </summary>
        private static ObjectId CreatePolyline3d(Transaction tm, BlockTableRecord btr, Database db, ExportPolyline exportPolyline, DwgExportContainer exportContainer)
        {
            ObjectId returnId = ObjectId.Null;

            ExportDisplayStyle xStyle = exportPolyline.DisplayStyle;
            if (xStyle.Visible == false)
            {
                return returnId;
            }

            ObjectId layerId = CreateLayer(tm, db, xStyle.Layer, exportContainer);
            if (!NetApi.IsValidObjectId(layerId))
            {
                return returnId;
            }

            ObjectId linetypeId = CreateLinetypeByName(tm, db, xStyle.Linetype, exportContainer);

            // Arcs are only broken up when there is exactly one bulge per segment, the closing
            // segment of a closed polyline included. Any other count leaves the vertices as they
            // are, so the arcs come out as straight chords. This changes exportPolyline.Points in
            // place.
            if (exportPolyline.Bulges.Count == (exportPolyline.IsClosed ? exportPolyline.Points.Count : exportPolyline.Points.Count - 1))
            {
                // Bulges are walked from last to first. Inserting points after index i then never
                // shifts the vertices of segments still to process.
                for (int i = exportPolyline.Bulges.Count - 1; i >= 0; i--)
                {
                    // The modulo picks vertex 0 as the end of a closed polyline's last segment.
                    // The list has not grown yet at that first iteration, so the count is still
                    // the original one.
                    List<Point3d> tessellated = TessellateBulge(exportPolyline.Points[i], exportPolyline.Points[(i + 1) % exportPolyline.Points.Count], exportPolyline.Bulges[i]);
                    // Each point is inserted at i + 1 in reverse order, so the arc keeps its
                    // order. Q3, Q2, Q1 inserted between P0 and P1 give P0, Q1, Q2, Q3, P1.
                    for (int j = tessellated.Count - 1; j >= 0; j--)
                    {
                        exportPolyline.Points.Insert(i + 1, tessellated[j]);
                    }
                }
            }

            // SimplePoly joins every point with a straight segment and keeps each point's Z.
            using (Polyline3d pline = new Polyline3d(Poly3dType.SimplePoly, exportPolyline.Points, exportPolyline.IsClosed))
            {
                NetApi.SetBasicAcadEntityProperties(xStyle, pline, layerId, linetypeId);
                btr.AppendEntity(pline);
                tm.AddNewlyCreatedDBObject(pline, true);
                returnId = pline.ObjectId;
            }

            return returnId;
        }

        /// <summary>
        /// Writes a single line, flattening both endpoints to Z = 0 in Export2d mode and otherwise
        /// keeping them unchanged.
        /// </summary>
        private static ObjectId CreateLine(Transaction tm, BlockTableRecord btr, Database db, ExportLine exportLine, DwgExportContainer exportContainer)
        {
            ObjectId returnId = ObjectId.Null;
            ExportDisplayStyle xStyle = exportLine.DisplayStyle;
            if (xStyle.Visible == false)
            {
                return returnId;
            }

            ObjectId layerId = CreateLayer(tm, db, xStyle.Layer, exportContainer);
            ObjectId linetypeId = CreateLinetypeByName(tm, db, xStyle.Linetype, exportContainer);

            using (Point3dCollection pts = new Point3dCollection())
            {
                if(exportContainer.OutputMode == DwgOutputMode.Export2d)
                {
                    pts.Add(new Point3d(exportLine.StartPoint.X, exportLine.StartPoint.Y, 0));
                    pts.Add(new Point3d(exportLine.EndPoint.X, exportLine.EndPoint.Y, 0));
                }
                else
                {
                    pts.Add(exportLine.StartPoint);
                    pts.Add(exportLine.EndPoint);
                }

                using (Line mline = new Line(pts[0], pts[1]))
                {
                    NetApi.SetBasicAcadEntityProperties(xStyle, mline, layerId, linetypeId);
                    btr.AppendEntity(mline);
                    tm.AddNewlyCreatedDBObject(mline, true);
                    returnId = mline.ObjectId;
                }
                return returnId;
            }
        }

        /// <summary>
        /// Records a lightweight polyline's 3D vertex positions, closed flag, constant width and
        /// per-segment bulges for a later Create call.
        /// </summary>
        private static ExportPolyline ExportPolylinePoints(ExportDisplayStyle xStyle, Polyline pLine)
        {
            ExportPolyline exportPolyline = new ExportPolyline(xStyle, pLine.Closed)
            {
                ConstantWidth = pLine.ConstantWidth
            };

            // One bulge is recorded per segment: a closed polyline's closing segment, from the
            // last vertex back to the first, has its bulge too. This count is what
            // CreatePolyline3d expects before it tessellates.
            int numVertices = pLine.NumberOfVertices;
            for (int i = 0; i < numVertices; i++)
            {
                exportPolyline.Points.Add(pLine.GetPoint3dAt(i));
            }

            // An open polyline with 4 vertices yields bulges 0 to 2. Closed, it yields bulges 0 to
            // 3, the last one belonging to the segment from vertex 3 back to vertex 0.
            for (int i = 0; i < (pLine.Closed ? numVertices : numVertices - 1); i++)
            {
                exportPolyline.Bulges.Add(pLine.GetBulgeAt(i));
            }

            return exportPolyline;
        }

        /// <summary>
        /// Endpoints are copied as they are, Z included. Flattening is left to CreateLine.
        /// </summary>
        private static ExportLine ExportLinePoints(ExportDisplayStyle xStyle, Line lineEntity)
        {
            return new ExportLine(xStyle)
            {
                StartPoint = lineEntity.StartPoint,
                EndPoint = lineEntity.EndPoint
            };
        }

        /// <summary>
        /// Tessellates a bulge segment that lies between two existing polyline vertices.
        /// Returns intermediate points only (excluding start and end points).
        /// </summary>
        private static List<Point3d> TessellateBulge(Point3d start3d, Point3d end3d, double bulge)
        {
            // Each generated step covers at most 3 degrees of arc.
            const double MaxDegreesPerSegment = 3.0;

            List<Point3d> intermediate = new List<Point3d>();
            // A bulge of about zero is a straight segment, so no points are added.
            if (Math.Abs(bulge) <= Tolerance.Global.EqualPoint)
            {
                return intermediate;
            }

            Point2d start = new Point2d(start3d.X, start3d.Y);
            Point2d end = new Point2d(end3d.X, end3d.Y);
            double chordLength = start.GetDistanceTo(end);
            // With coincident endpoints no arc can be built, so the list stays empty.
            if (chordLength <= Tolerance.Global.EqualPoint)
            {
                return intermediate;
            }

            // A bulge is the tangent of a quarter of the included angle. Bulge 1 gives 4·atan(1) =
            // π, a half circle, and bulge 0.5 gives about 106.26 degrees.
            double includedAngle = 4.0 * Math.Atan(Math.Abs(bulge));
            // The radius follows from the chord and the half angle. A chord of 10 with bulge 1
            // gives 10 / (2·sin(π/2)) = 5.
            double radius = chordLength / (2.0 * Math.Sin(includedAngle / 2.0));
            double bulgeSign = bulge < 0 ? -1.0 : 1.0;

            Vector2d chordVec = end - start;
            Vector2d offsetVec = chordVec.GetPerpendicularVector().GetNormal() * bulgeSign;
            // The centre sits on the chord's perpendicular bisector at r·cos(θ/2) from the
            // midpoint. For bulge 1 that distance is 0, so the centre is the midpoint. Past π the
            // cosine turns negative and the centre moves to the other side.
            Point2d center = start + chordVec * 0.5 + offsetVec * (radius * Math.Cos(includedAngle / 2.0));

            double startAngle = (start - center).Angle;
            double angleStep = Math.Max(0.000001, MaxDegreesPerSegment * (Math.PI / 180.0));
            // The step count is the included angle divided by 3 degrees, rounded up. A half circle
            // gives 60 segments.
            int segments = Math.Max(1, (int)Math.Ceiling(includedAngle / angleStep));
            double stepAngle = includedAngle / segments;

            double startZ = start3d.Z;
            double endZ = end3d.Z;
            // The loop runs from 1 to segments - 1, so both endpoints are left out. The half
            // circle yields 59 points.
            for (int i = 1; i < segments; i++)
            {
                double t = (double)i / segments;
                // The bulge sign sets the sweep direction. Positive bulges step counterclockwise
                // from the start angle, and negative ones step clockwise.
                double angle = startAngle + (bulgeSign * i * stepAngle);
                double x = center.X + (radius * Math.Cos(angle));
                double y = center.Y + (radius * Math.Sin(angle));
                // Z moves linearly with the step fraction. Halfway between Z 0 and Z 10 gives 5.
                double z = startZ + ((endZ - startZ) * t);
                intermediate.Add(new Point3d(x, y, z));
            }

            return intermediate;
        }

        /// <summary>
        /// Gathers an alignment's plan geometry as export records in the container and adds its
        /// label and label group ids to explosionIds. The style is opened with ObjectId.GetObject,
        /// which needs an open top transaction.
        /// </summary>
        private static void GetAlignmentGeometryForDwgExport(Alignment c3dAlignment, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            // These default styles stay in use when the alignment has no valid or readable style.
            ExportDisplayStyle xStyleTangents = new ExportDisplayStyle();
            ExportDisplayStyle xStyleCurves = new ExportDisplayStyle();
            ExportDisplayStyle xStyleSpirals = new ExportDisplayStyle();
            ExportDisplayStyle xStyleLineExtensions = new ExportDisplayStyle();
            ExportDisplayStyle xStyleCurveExtensions = new ExportDisplayStyle();

            // grab alignment's display styles as base line work display styles
            ObjectId alignmentStyleId = c3dAlignment.StyleId;
            if (NetApi.IsValidObjectId(alignmentStyleId))
            {
                using (AlignmentStyle xStyle = alignmentStyleId.GetObject(OpenMode.ForRead) as AlignmentStyle)
                {
                    if (xStyle != null)
                    {
                        // Each display style is read from the plan view of its component, and the
                        // alignment handle string is passed along with it.
                        NetApi.GetDisplayStyle(ref xStyleTangents, xStyle.GetDisplayStylePlan(AlignmentDisplayStyleType.Line), c3dAlignment.Handle.ToString());
                        NetApi.GetDisplayStyle(ref xStyleCurves, xStyle.GetDisplayStylePlan(AlignmentDisplayStyleType.Curve), c3dAlignment.Handle.ToString());
                        NetApi.GetDisplayStyle(ref xStyleSpirals, xStyle.GetDisplayStylePlan(AlignmentDisplayStyleType.Spiral), c3dAlignment.Handle.ToString());
                        NetApi.GetDisplayStyle(ref xStyleLineExtensions, xStyle.GetDisplayStylePlan(AlignmentDisplayStyleType.LineExtensions), c3dAlignment.Handle.ToString());
                        NetApi.GetDisplayStyle(ref xStyleCurveExtensions, xStyle.GetDisplayStylePlan(AlignmentDisplayStyleType.CurveExtensions), c3dAlignment.Handle.ToString());
                    }
                }
            }

            if (c3dAlignment.Entities.Count > 0)
            {
                int numEntities = c3dAlignment.Entities.Count;
                for (int i = 0; i < numEntities; i++)
                {
                    AlignmentEntity entity = null;
                    try
                    {
                        // An index whose entity cannot be fetched is skipped and the loop goes on
                        // with the next one.
                        entity = c3dAlignment.Entities.GetEntityByOrder(i);
                    }
                    catch
                    {
                        continue;
                    }

                    if (entity != null)
                    {
                        // The entity-level pass handles only lines and arcs. Lines add just their
                        // extension lines in the line extension style. Arcs are passed on with the
                        // entity count and their index.
                        switch (entity.EntityType)
                        {
                            case AlignmentEntityType.Line:
                                {
                                    AlignmentLine entityTangent = entity as AlignmentLine;
                                    ExportFixedTangentEntityToDwg(entityTangent, xStyleLineExtensions, exportContainer);
                                }
                                break;
                            case AlignmentEntityType.Arc:
                                {
                                    AlignmentArc entityCurve = entity as AlignmentArc;
                                    ExportFixedArcEntityToDwg(c3dAlignment, entityCurve, xStyleCurves, xStyleCurveExtensions, exportContainer, numEntities, i);
                                }
                                break;
                        }

                        // Every entity, whatever its type, then has its sub-entities exported.
                        // This is the only place spirals are handled. Sub-entity types other than
                        // line, arc and spiral are ignored.
                        int numSubEntities = entity.SubEntityCount;
                        for (int ii = 0; ii < numSubEntities; ii++)
                        {
                            AlignmentSubEntity subEntity = entity[ii];
                            if (subEntity == null)
                            {
                                continue;
                            }

                            switch (subEntity.SubEntityType)
                            {
                                case AlignmentSubEntityType.Line:
                                    AlignmentSubEntityLine subEntityLine = (AlignmentSubEntityLine)subEntity;
                                    ExportTangentSubEntityToDwg(subEntityLine, xStyleTangents, exportContainer);
                                    break;
                                case AlignmentSubEntityType.Arc:
                                    AlignmentSubEntityArc subEntityArc = subEntity as AlignmentSubEntityArc;
                                    ExportArcSubEntityToDwg(subEntityArc, xStyleCurves, exportContainer);
                                    break;
                                case AlignmentSubEntityType.Spiral:
                                    AlignmentSubEntitySpiral subEntitySpiral = (AlignmentSubEntitySpiral)subEntity;
                                    ExportSpiralSubEntityToDwg(c3dAlignment, subEntitySpiral, exportContainer, xStyleSpirals);
                                    break;
                            }
                        }
                    }
                }
            }

            // Label group ids and then label ids are added to explosionIds. Each call gets a
            // prefix string naming the alignment.
            using (ObjectIdCollection idsAlignmentGroupLabels = c3dAlignment.GetAlignmentLabelGroupIds())
            {
                string debug = $"Alignment Group Labels ({c3dAlignment.Name}): ";
                NetApi.GetIdsToDwgExportObjectIdCollection(idsAlignmentGroupLabels, ref explosionIds, debug);
            }

            using (ObjectIdCollection idsAlignmentLabels = c3dAlignment.GetAlignmentLabelIds())
            {
                string debug = $"Alignment Labels ({c3dAlignment.Name}): ";
                NetApi.GetIdsToDwgExportObjectIdCollection(idsAlignmentLabels, ref explosionIds, debug);
            }
        }

        /// <summary>
        /// Passes the arc's start and end directions to NetApi to build the export arc, then queues
        /// it in the container's Arcs.
        /// </summary>
        private static void ExportArcSubEntityToDwg(AlignmentSubEntityArc subEntityArc, ExportDisplayStyle xCurveStyle, DwgExportContainer exportContainer)
        {
            ExportArc exportArc = NetApi.GetAlignmentSubEntityArcProperties(xCurveStyle, subEntityArc, subEntityArc.StartDirection, subEntityArc.EndDirection);
            exportContainer.Arcs.Add(exportArc);
        }

        /// <summary>
        /// A tangent sub-entity becomes an export line with both endpoints at Z = 0.
        /// </summary>
        private static void ExportTangentSubEntityToDwg(AlignmentSubEntityLine subEntityLine, ExportDisplayStyle xLineStyle, DwgExportContainer exportContainer)
        {
            ExportLine exportLine = new ExportLine(xLineStyle)
            {
                StartPoint = new Point3d(subEntityLine.StartPoint.X, subEntityLine.StartPoint.Y, 0),
                EndPoint = new Point3d(subEntityLine.EndPoint.X, subEntityLine.EndPoint.Y, 0),
            };
            exportContainer.Lines.Add(exportLine);
        }

        /// <summary>
        ///  Export as Polyline2d since this represents a section of 2d alignment
        /// </summary>
        private static void ExportSpiralSubEntityToDwg(Alignment c3dAlignment, AlignmentSubEntitySpiral subEntitySpiral, DwgExportContainer exportContainer, ExportDisplayStyle xSpiralStyle)
        {
            List<Point3d> points = new List<Point3d>
            {
                new Point3d(subEntitySpiral.StartPoint.X, subEntitySpiral.StartPoint.Y, 0.0)
            };
            try
            {
                double startStation = subEntitySpiral.StartStation;
                double endStation = subEntitySpiral.EndStation;
                double interval = (endStation - startStation) / 10;
                double mid = startStation + interval;

                while (mid < endStation)
                {
                    double x = 0.0, y = 0.0;
                    // An offset of 0 gives the point on the alignment at that station.
                    c3dAlignment.PointLocation(mid, 0.0, ref x, ref y);
                    points.Add(new Point3d(x, y, 0));
                    mid += interval;
                }
            }
            catch
            {

            }
            // The end point is added even when sampling threw, so the polyline holds at least its
            // start and end.
            points.Add(new Point3d(subEntitySpiral.EndPoint.X, subEntitySpiral.EndPoint.Y, 0.0));

            // The polyline is open and has an empty bulge list, so CreatePolyline2d joins the
            // samples with straight segments.
            ExportPolyline exportPolyline = new ExportPolyline(xSpiralStyle, false)
            {
                Bulges = new(),
                ConstantWidth = 0
            };
            foreach (Point3d pt in points)
            {
                exportPolyline.Points.Add(pt);
            }

            exportContainer.Polylines2d.Add(exportPolyline);
        }

        /// <summary>
        /// Tangent section portion of alignment extended lines 
        /// </summary>
        private static void ExportFixedTangentEntityToDwg(AlignmentLine entityTangent, ExportDisplayStyle xLineExtensionsStyle, DwgExportContainer exportContainer)
        {
            if ((entityTangent.Constraint1 == DirectionConstraintType.Free) &&
                (entityTangent.Constraint2 == DirectionConstraintType.Fixed))
            {
                //1 - start point;
                //2 - end point;
                //3 - passThroughPoint1;
                //4 - passThroughPoint2;
                Point2d a = entityTangent.StartPoint;
                Point2d b = entityTangent.EndPoint;
                Point2d c = entityTangent.PassThroughPoint1;
                Point2d d = entityTangent.PassThroughPoint2;
                double ab = Math.Sqrt(Math.Pow(b.X - a.X, 2) + Math.Pow(b.Y - a.Y, 2));
                double bc = Math.Sqrt(Math.Pow(b.X - c.X, 2) + Math.Pow(b.Y - c.Y, 2));
                // When c is farther from b than a is, a line is drawn from c to a. With a = (0,0),
                // b = (10,0) and c = (-5,0), ab is 10 and bc is 15, so the line runs from (-5,0)
                // to (0,0).
                if (ab < bc)
                {
                    ExportLine exportLine = new ExportLine(xLineExtensionsStyle)
                    {
                        StartPoint = new Point3d(c.X, c.Y, 0),
                        EndPoint = new Point3d(a.X, a.Y, 0)
                    };
                    exportContainer.Lines.Add(exportLine);
                }
                // cd holds the distance from a to d. With d = (14,0) it is 14, more than ab's 10,
                // so the line below runs from b at (10,0) to d at (14,0).
                double cd = Math.Sqrt(Math.Pow(d.X - a.X, 2) + Math.Pow(d.Y - a.Y, 2));
                if (ab < cd)
                {
                    ExportLine exportLine = new ExportLine(xLineExtensionsStyle)
                    {
                        StartPoint = new Point3d(b.X, b.Y, 0),
                        EndPoint = new Point3d(d.X, d.Y, 0)
                    };
                    exportContainer.Lines.Add(exportLine);
                }
            }
        }
    }
}
