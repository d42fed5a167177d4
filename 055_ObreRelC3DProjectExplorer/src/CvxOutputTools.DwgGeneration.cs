/*
 * Copies Civil 3D objects into a new standalone DWG in two stages. ExplodeCivilEntities opens each
 * identified object in the active document, breaks it into nested AutoCAD entities, and records
 * their geometry and display settings in the export container's typed lists. GenerateDwg then
 * builds a fresh database and applies the container's database settings, which have the shape
 * GetDbStyle produces. It updates the linetype, layer and text style records, recreates the
 * entities in model space, orders them and saves the file. Each created entity is paired with the
 * handle of the object it came from, and those pairs drive the draw order. The container must be
 * filled before GenerateDwg reads it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;
using AcCo = Autodesk.AutoCAD.Colors;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AcDm = Autodesk.AutoCAD;
using AcGe = Autodesk.AutoCAD.Geometry;
using AcGi = Autodesk.AutoCAD.GraphicsInterface;
using AlUi = Autodesk.AutoCAD.Windows;
using CivDb = Autodesk.Civil.DatabaseServices;
using CivUi = Autodesk.Civil.DatabaseServices.Styles;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class CvxOutputTools
{
    /// <summary>
    /// Locks the document because source objects are opened for write and solids get a temporary
    /// section entity. Every object is opened through the single transaction started below, and
    /// nothing persists until the commit at the end.
    /// </summary>
    private static void ExplodeCivilEntities(Autodesk.AutoCAD.ApplicationServices.Document acadDoc, DwgExportContainer exportContainer, List<KeyValuePair<string, AcDb.ObjectId>> identifiedIds)
    {
        using Autodesk.AutoCAD.ApplicationServices.DocumentLock docLock = acadDoc.LockDocument();
        using AcDb.Transaction tm = acadDoc.Database.TransactionManager.StartTransaction();
        foreach (KeyValuePair<string, AcDb.ObjectId> kPair in identifiedIds)
        {
            // ObjectId.GetObject uses the top transaction started above; the source stays open for
            // write until the finally block disposes it.
            AcDb.Entity? acadEntity = kPair.Value.GetObject(AcDb.OpenMode.ForWrite) as AcDb.Entity;
            try
            {
                AcDb.DBObjectCollection explodedEntities = new ();
                // The collection is filled with the nested entities to export, and this method
                // disposes them both through the using in the loop and through the loop after it.
                NetApi.GetNestedEntitiesFromBlockReference(acadEntity, ref explodedEntities, exportContainer.BlockTableList);
                for (int j = 0; j < explodedEntities.Count; j++)
                {
                    using AcDb.Entity explodedEntity = (AcDb.Entity)explodedEntities[j];
                    // Entities without a layer name are dropped and are never exported.
                    if (string.IsNullOrEmpty(explodedEntity.Layer)) continue;
                    ExportDisplayStyle displayParams = new ();
                    // The source object's handle string goes into the display style, so every
                    // exported piece can be traced back to the object it came from and ordered by
                    // DrawOrderHandles later.
                    NetApi.GetDisplayParamsFromAcadEntity(ref displayParams, explodedEntity, acadEntity.Handle.ToString());
                    // Dispatch is on the runtime type. Any type not listed falls to default and is
                    // silently left out of the export.
                    switch (explodedEntity)
                    {
                        case AcDb.Circle acadCircle:
                            exportContainer.Circles.Add(new ExportCircle(displayParams, acadCircle.Radius, acadCircle.Center));
                            break;
                        case AcDb.Leader acadLeader:
                            {
                                ExportLeader myLeader = new (displayParams)
                                {
                                    Dimasz = acadLeader.Dimasz,
                                    Dimclrd = acadLeader.Dimclrd,
                                    DimensionStyle = acadLeader.DimensionStyle,
                                    DimensionStyleName = acadLeader.DimensionStyleName,
                                    Dimgap = acadLeader.Dimgap,
                                    Dimldrblk = acadLeader.Dimldrblk,
                                    Dimlwd = acadLeader.Dimlwd,
                                    Dimsah = acadLeader.Dimsah,
                                    Dimscale = acadLeader.Dimscale,
                                    Dimtad = acadLeader.Dimtad,
                                    Dimtxt = acadLeader.Dimtxt,
                                    FirstVertex = acadLeader.FirstVertex,
                                    HasArrowHead = acadLeader.HasArrowHead,
                                    HasHookLine = acadLeader.HasHookLine,
                                    IsSplined = acadLeader.IsSplined,
                                    LastVertex = acadLeader.LastVertex,
                                    Normal = acadLeader.Normal,
                                    NumVertices = acadLeader.NumVertices
                                };
                                // Copies vertices by index from 0 to NumVertices - 1, keeping
                                // their original order.
                                for (int i = 0; i < acadLeader.NumVertices; i++)
                                {
                                    myLeader.Vertices.Add(acadLeader.VertexAt(i));
                                }
                                exportContainer.Leaders.Add(myLeader);
                                break;
                            }
                        case AcDb.Face acadFace:
                            {
                                AcGe.Point3dCollection vertices = new ();
                                // A Face always has four corner slots, indices 0 to 3, so exactly
                                // four points are stored.
                                for (short i = 0; i < 4; i++) vertices.Add(acadFace.GetVertexAt(i));
                                exportContainer.Faces.Add(new ExportFace(displayParams, vertices));
                                break;
                            }
                        case AcDb.Arc acadArc:
                            {
                                ExportArc myArc = NetApi.GetArcProperties(displayParams, acadArc);
                                exportContainer.Arcs.Add(myArc);
                                break;
                            }
                        case AcDb.Polyline acadPolyline:
                            exportContainer.Polylines.Add(ExportPolylinePoints(displayParams, acadPolyline));
                            break;
                        case AcDb.Polyline3d acadPolyline3d:
                            {
                                // 3D polylines have no arc segments or width, so the bulge list is
                                // left empty and the width is zero. Only the closed flag and the
                                // vertex positions carry over.
                                ExportPolyline myPolyline = new(displayParams, acadPolyline3d.Closed)
                                {
                                    Bulges = new List<double>(),
                                    ConstantWidth = 0
                                };
                                foreach (AcDb.PolylineVertex3d vertex in acadPolyline3d)
                                {
                                    myPolyline.Points.Add(vertex.Position);
                                }
                                exportContainer.Polylines.Add(myPolyline);
                                break;
                            }
                        case AcDb.Hatch acadHatch:
                            exportContainer.Hatches.Add(NetApi.GetHatchProperties(displayParams, acadHatch));
                            break;
                        case AcDb.Line acadLine:
                            exportContainer.Lines.Add(ExportLinePoints(displayParams, acadLine));
                            break;
                        case AcDb.MText acadMText:
                            exportContainer.MTexts.Add(NetApi.GetMTextProperties(displayParams, acadMText));
                            break;
                        case AcDb.BlockReference acadBlockReference:
                            exportContainer.BlockReferences.Add(NetApi.GetBlockReferenceProperties(displayParams, acadBlockReference));
                            break;
                        // Solids are not copied as 3D geometry. A temporary vertical section plane
                        // is cut through them and only the resulting intersection edges are
                        // exported.
                        case AcDb.Solid3d acadSolid3D:
                            {
                                using AcDb.BlockTable bt = (AcDb.BlockTable)tm.GetObject(acadDoc.Database.BlockTableId, AcDb.OpenMode.ForRead);
                                using AcDb.BlockTableRecord btr = (AcDb.BlockTableRecord)tm.GetObject(bt[AcDb.BlockTableRecord.ModelSpace], AcDb.OpenMode.ForWrite);
                                // Bounds is nullable, so Value throws if the solid reports no
                                // extents.
                                AcGe.Point3d minPoint = acadSolid3D.Bounds.Value.MinPoint;
                                AcGe.Point3d maxPoint = acadSolid3D.Bounds.Value.MaxPoint;
                                AcGe.Point3dCollection points = new ();
                                // Both corners are projected to Z = 0, so the section line runs
                                // along the plan diagonal of the bounding box. For example, min
                                // (0,0,5) and max (10,4,8) give a line from (0,0,0) to (10,4,0),
                                // and ZAxis makes the plane stand vertical through it.
                                points.Add(new AcGe.Point3d(minPoint.X, minPoint.Y, 0));
                                points.Add(new AcGe.Point3d(maxPoint.X, maxPoint.Y, 0));
                                AcDb.Section section = new (points, AcGe.Vector3d.ZAxis)
                                {
                                    State = AcDb.SectionState.Plane
                                };
                                try
                                {
                                    // The section must be appended to model space and registered
                                    // with the transaction before its Settings object can be
                                    // opened.
                                    _ = btr.AppendEntity(section);
                                    tm.AddNewlyCreatedDBObject(section, true);
                                    section.SetHeight(AcDb.SectionHeight.HeightAboveSectionLine, 3);
                                    section.SetHeight(AcDb.SectionHeight.HeightBelowSectionLine, 1);
                                    using AcDb.SectionSettings? acSectionSettings = (AcDb.SectionSettings)tm.GetObject(section.Settings, AcDb.OpenMode.ForWrite);
                                    // These calls make the 2D section type current, limit it to
                                    // this one solid as source, and show background geometry
                                    // without hidden lines.
                                    acSectionSettings.CurrentSectionType = AcDb.SectionType.Section2d;
                                    acSectionSettings.SetSourceObjects(AcDb.SectionType.Section2d, new AcDb.ObjectIdCollection() { acadSolid3D.ObjectId });
                                    acSectionSettings.SetVisibility(AcDb.SectionType.Section2d, AcDb.SectionGeometry.BackgroundGeometry, true);
                                    acSectionSettings.SetHiddenLine(AcDb.SectionType.Section2d, AcDb.SectionGeometry.BackgroundGeometry, false);
                                    acSectionSettings.SetGenerationOptions(AcDb.SectionType.Section2d,
                                        AcDb.SectionGeneration.SourceSelectedObjects | AcDb.SectionGeneration.DestinationFile);
                                    // GenerateSectionGeometry fills these arrays, and only
                                    // intersectionEdges is read afterwards.
                                    Array intersectionEdges = null!, intersectionFill = null!, backgroundEdges = null!, foregroundEdges = null!, tangencyEdges = null!;
                                    section.GenerateSectionGeometry(explodedEntity, ref intersectionEdges, ref intersectionFill, ref backgroundEdges, ref foregroundEdges, ref tangencyEdges);
                                    // Lines are copied directly and splines become polylines.
                                    // Every other edge type is skipped.
                                    foreach (AcDb.Entity item in intersectionEdges)
                                    {
                                        switch (item)
                                        {
                                            case AcDb.Line line:
                                                exportContainer.Lines.Add(ExportLinePoints(displayParams, line));
                                                break;
                                            case AcDb.Spline spline:
                                                {
                                                    using AcDb.Polyline? poly = spline.ToPolyline(false, true) as AcDb.Polyline;
                                                    if (poly is not null)
                                                    {
                                                        exportContainer.Polylines.Add(ExportPolylinePoints(displayParams, poly));
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                    // Erasing the section keeps it out of the source drawing once
                                    // the transaction commits. The break leaves the switch, and
                                    // the finally block still runs.
                                    section.Erase();
                                    break;
                                }
                                finally
                                {
                                    // Runs even if section generation throws, so the temporary
                                    // section and the point collection are always released.
                                    section?.Dispose();
                                    points?.Dispose();
                                }
                            }
                        default:
                            break;
                    }
                }
                // Releases the nested entities again after all of them have been processed.
                foreach (object? ent in explodedEntities) ((AcDb.Entity)ent).Dispose();
            }
            finally
            {
                acadEntity?.Dispose();
            }
        }
        // A single commit for all objects. An exception before this point ends the transaction
        // without committing, so no temporary section is left behind.
        tm.Commit();
    }

    /// <summary>
    /// The new database is in memory only. Tables are adjusted first, then entities are created,
    /// then the draw order is set, and the file is written only after the transaction commits.
    /// </summary>
    private static void GenerateDwg(string validatedOutputFileAndPath, Autodesk.AutoCAD.ApplicationServices.Document acadDoc, DwgExportContainer exportContainer)
    {
        using AcDb.Database new2dDatabase = new ();
        // Making the new database the working database means objects created without an explicit
        // database belong to it and not to the active drawing.
        AcDb.HostApplicationServices.WorkingDatabase = new2dDatabase;
        List<KeyValuePair<string, AcDb.ObjectId>> createdIdsAndHandles = new();
        // Copies the stored settings back onto the new database. Celweight and Measurement are
        // held as int and are cast back to their enums, which mirrors the casts in GetDbStyle.
        new2dDatabase.AnnotativeDwg = exportContainer.DbStyle.AnnotativeDwg;
        new2dDatabase.Celweight = (AcDb.LineWeight)exportContainer.DbStyle.Celweight;
        new2dDatabase.Celtscale = exportContainer.DbStyle.Celtscale;
        new2dDatabase.Dimscale = exportContainer.DbStyle.Dimscale;
        new2dDatabase.Ltscale = exportContainer.DbStyle.Ltscale;
        new2dDatabase.Measurement = (Autodesk.AutoCAD.DatabaseServices.MeasurementValue)exportContainer.DbStyle.Measurement;
        new2dDatabase.MLeaderscale = exportContainer.DbStyle.MLeaderscale;
        new2dDatabase.MsLtScale = exportContainer.DbStyle.MsLtScale;
        new2dDatabase.Orthomode = exportContainer.DbStyle.Orthomode;
        new2dDatabase.LineWeightDisplay = exportContainer.DbStyle.LineWeightDisplay;
        new2dDatabase.Psltscale = exportContainer.DbStyle.Psltscale;
        new2dDatabase.ViewportScaleDefault = exportContainer.DbStyle.ViewportScaleDefault;
        new2dDatabase.Plinegen = exportContainer.DbStyle.Plinegen;
        using (AcDb.Transaction tm = new2dDatabase.TransactionManager.StartTransaction())
        {
            using (AcDb.BlockTable acadBlockTable = (AcDb.BlockTable)tm.GetObject(new2dDatabase.BlockTableId, AcDb.OpenMode.ForWrite))
            {
                using AcDb.BlockTableRecord acadMsBtr = (AcDb.BlockTableRecord)tm.GetObject(acadBlockTable[AcDb.BlockTableRecord.ModelSpace], AcDb.OpenMode.ForWrite);
                // The order matters. Linetypes come before layers because each layer looks up its
                // linetype in the new database, and text styles come before the text that uses
                // them.
                SetDwgExportLinetypeTable(exportContainer, new2dDatabase, tm);
                SetDwgExportLayerTable(exportContainer, new2dDatabase, tm);
                SetDwgExportTextStyles(exportContainer, new2dDatabase, tm);
                AcadEntitiesFromExplodedCivilEntities(acadDoc, new2dDatabase, tm, acadBlockTable, acadMsBtr, exportContainer, ref createdIdsAndHandles);
                // This runs after entity creation because it needs the ObjectIds that creation
                // returned.
                SetDwgExportDrawOrder(tm, acadMsBtr, exportContainer, createdIdsAndHandles);
            }
            // Zooming to extents before the commit makes the saved file open with all exported
            // geometry in view.
            NetApi.DbZoomExtents(tm, new2dDatabase, false);
            tm.Commit();
        }
        // Saving happens after the transaction has been committed and disposed, in the current DWG
        // format.
        new2dDatabase.SaveAs(validatedOutputFileAndPath, AcDb.DwgVersion.Current);
        createdIdsAndHandles.Clear();
    }

    /// <summary>
    /// Recreates the container's entities in model space, one kind at a time in a fixed order:
    /// hatches, leaders, faces, lines, polylines, arcs, circles, text, then block references. This
    /// creation order is the default stacking order. Every valid new id is added to myObjectIdList
    /// together with its source handle, which is what the draw order step uses.
    /// </summary>
    private static void AcadEntitiesFromExplodedCivilEntities(Autodesk.AutoCAD.ApplicationServices.Document acadDoc, AcDb.Database new2dDatabase, AcDb.Transaction tm,
        AcDb.BlockTable acadBlockTable, AcDb.BlockTableRecord acadMsBtr,
        DwgExportContainer exportContainer, ref List<KeyValuePair<string, AcDb.ObjectId>> myObjectIdList)
    {
        foreach (ExportHatch exportHatch in exportContainer.Hatches)
        {
            AcDb.ObjectId createdId = CreateHatch(tm, acadMsBtr, new2dDatabase, exportHatch, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportHatch.DisplayStyle.sourceHandle, createdId));
        }
        foreach (ExportLeader exportLeader in exportContainer.Leaders)
        {
            AcDb.ObjectId createdId = CreateLeader(tm, acadMsBtr, new2dDatabase, exportLeader, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportLeader.DisplayStyle.sourceHandle, createdId));
        }
        foreach (ExportFace exportFace in exportContainer.Faces)
        {
            AcDb.ObjectId createdId = CreateFace(tm, acadMsBtr, new2dDatabase, exportFace, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportFace.DisplayStyle.sourceHandle, createdId));
        }
        foreach (ExportLine exportLine in exportContainer.Lines)
        {
            AcDb.ObjectId createdId = CreateLine(tm, acadMsBtr, new2dDatabase, exportLine, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportLine.DisplayStyle.sourceHandle, createdId));
        }
        // In Export2d mode the general polyline list is written as 2D polylines, and in any other
        // mode as 3D polylines. Polylines2d is always written as 2D.
        if (exportContainer.OutputMode == DwgOutputMode.Export2d)
        {
            foreach (ExportPolyline exportPolyline in exportContainer.Polylines)
            {
                AcDb.ObjectId createdId = CreatePolyline2d(tm, acadMsBtr, new2dDatabase, exportPolyline, exportContainer);
                if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportPolyline.DisplayStyle.sourceHandle, createdId));
            }
        }
        else
        {
            foreach (ExportPolyline exportPolyline in exportContainer.Polylines)
            {
                AcDb.ObjectId createdId = CreatePolyline3d(tm, acadMsBtr, new2dDatabase, exportPolyline, exportContainer);
                if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportPolyline.DisplayStyle.sourceHandle, createdId));
            }
        }
        foreach (ExportPolyline exportPolyline in exportContainer.Polylines2d)
        {
            AcDb.ObjectId createdId = CreatePolyline2d(tm, acadMsBtr, new2dDatabase, exportPolyline, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportPolyline.DisplayStyle.sourceHandle, createdId));
        }
        foreach (ExportArc exportArc in exportContainer.Arcs)
        {
            AcDb.ObjectId createdId = CreateArc(tm, acadMsBtr, new2dDatabase, exportArc, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportArc.DisplayStyle.sourceHandle, createdId));
        }
        foreach (ExportCircle exportCircle in exportContainer.Circles)
        {
            AcDb.ObjectId createdId = CreateCircle(tm, acadMsBtr, new2dDatabase, exportCircle, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportCircle.DisplayStyle.sourceHandle, createdId));
        }
        foreach (ExportMText exportMText in exportContainer.MTexts)
        {
            AcDb.ObjectId createdId = CreateMText(tm, acadMsBtr, new2dDatabase, exportMText, exportContainer);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportMText.DisplayStyle.sourceHandle, createdId));
        }
        using AcDb.IdMapping idMap = new();
        foreach (ExportBlockReference exportBlockRef in exportContainer.BlockReferences)
        {
            AcDb.ObjectId createdId = CreateBlockReference(tm, acadBlockTable, acadMsBtr, new2dDatabase, exportBlockRef, exportContainer, idMap, acadDoc.Database);
            if (NetApi.IsValidObjectId(createdId)) myObjectIdList.Add(new KeyValuePair<string, AcDb.ObjectId>(exportBlockRef.DisplayStyle.sourceHandle, createdId));
        }
    }

    /// <summary>
    /// Set DrawOrder
    /// </summary>
    private static void SetDwgExportDrawOrder(AcDb.Transaction tr, AcDb.BlockTableRecord acadMsBtr, DwgExportContainer exportContainer, List<KeyValuePair<string, AcDb.ObjectId>> sourceHandlesAndIds)
    {
        using AcDb.ObjectIdCollection orderedIds = new();
        // Builds the id list in DrawOrderHandles order. A handle matched by several created ids
        // adds all of them in creation order, and a handle with no created entity adds nothing.
        // For example, handles [A, B] with created pairs (B,1), (A,2), (A,3) give [2, 3, 1].
        foreach (string orderHandle in exportContainer.DrawOrderHandles)
        {
            foreach (KeyValuePair<string, AcDb.ObjectId> createdIdAndHandle in sourceHandlesAndIds)
            {
                if (orderHandle == createdIdAndHandle.Key)
                {
                    orderedIds.Add(createdIdAndHandle.Value);
                }
            }
        }
        using AcDb.DrawOrderTable drawOrderTable = (AcDb.DrawOrderTable)tr.GetObject(acadMsBtr.DrawOrderTableId, AcDb.OpenMode.ForWrite);
        // Applies the stacking order to model space using the collected ids in list order.
        drawOrderTable.SetRelativeDrawOrder(orderedIds);
    }

    private static void SetDwgExportLinetypeTable(DwgExportContainer exportContainer, AcDb.Database new2dDatabase, AcDb.Transaction tr)
    {
        using AcDb.SymbolTable ltTable = (AcDb.SymbolTable)tr.GetObject(new2dDatabase.LinetypeTableId, AcDb.OpenMode.ForWrite);
        foreach (KeyValuePair<string, ExportLinetypeStyle> linetypeKeyPair in exportContainer.LineTypes)
        {
            // Only linetype names that already exist in the new database's table are updated.
            // Names that are not there are skipped here and are not added.
            if (ltTable.Has(linetypeKeyPair.Key))
            {
                AcDb.ObjectId ltId = ltTable[linetypeKeyPair.Key];
                using AcDb.LinetypeTableRecord ltRecord = (AcDb.LinetypeTableRecord)tr.GetObject(ltId, AcDb.OpenMode.ForWrite);
                if (ltRecord is null) continue;
                ExportLinetypeStyle myLinetypeToSet = linetypeKeyPair.Value;
                NetApi.SetLinetypeTableRecordProperties(tr, new2dDatabase, ltRecord, myLinetypeToSet, exportContainer);
            }
        }
    }

    private static void SetDwgExportTextStyles(DwgExportContainer exportContainer, AcDb.Database new2dDatabase, AcDb.Transaction tr)
    {
        using AcDb.TextStyleTable tsTable = (AcDb.TextStyleTable)tr.GetObject(new2dDatabase.TextStyleTableId, AcDb.OpenMode.ForWrite);
        foreach (KeyValuePair<AcDb.ObjectId, ExportTextStyle> sPair in exportContainer.TextStyles)
        {
            ExportTextStyle myTextStyle = sPair.Value;
            // A style is updated only if a record with its name already exists. Styles are keyed
            // by source ObjectId but matched in the new database by name, and empty names are
            // skipped.
            if (tsTable.Has(myTextStyle.Name) && !string.IsNullOrEmpty(myTextStyle.Name))
            {
                AcDb.ObjectId tsId = tsTable[myTextStyle.Name];
                using AcDb.TextStyleTableRecord? tsRecord = (AcDb.TextStyleTableRecord)tr.GetObject(tsId, AcDb.OpenMode.ForWrite);
                if (tsRecord is null) continue;
                NetApi.SetTextStyleTableRecordProperties(tsRecord, myTextStyle);
            }
        }
    }
    private static void SetDwgExportLayerTable(DwgExportContainer exportContainer, AcDb.Database new2dDatabase, AcDb.Transaction tr)
    {
        using AcDb.SymbolTable lyTable = (AcDb.SymbolTable)tr.GetObject(new2dDatabase.LayerTableId, AcDb.OpenMode.ForWrite);
        foreach (KeyValuePair<string, ExportLayerStyle> styleKeyPair in exportContainer.Layers)
        {
            if (lyTable.Has(styleKeyPair.Key))
            {
                AcDb.ObjectId lyId = lyTable[styleKeyPair.Key];
                using AcDb.LayerTableRecord lyRecord = (AcDb.LayerTableRecord)tr.GetObject(lyId, AcDb.OpenMode.ForWrite);
                if (lyRecord is null) continue;
                ExportLayerStyle myLayerStyle = styleKeyPair.Value;
                // Resolves the layer's source linetype to an id in the new database before the
                // layer properties are applied. This depends on the linetype table having been
                // prepared first.
                AcDb.ObjectId newId = CreateLinetypeByObjectId(tr, new2dDatabase, myLayerStyle.LinetypeObjectId, exportContainer);
                NetApi.SetLayerTableRecordProperties(new2dDatabase, lyRecord, myLayerStyle, newId);
            }
        }
    }

    /// <summary>
    /// Takes a snapshot of the source database's system settings. Enum-typed values are stored as
    /// int, and GenerateDwg casts them back.
    /// </summary>
    private static ExportDatabase GetDbStyle(AcDb.Database acadDb)
    {
        return new ExportDatabase()
        {
            AnnotativeDwg = acadDb.AnnotativeDwg,
            Celtscale = acadDb.Celtscale,
            Celweight = (int)acadDb.Celweight,
            Dimscale = acadDb.Dimscale,
            Ltscale = acadDb.Ltscale,
            MLeaderscale = acadDb.MLeaderscale,
            MsLtScale = acadDb.MsLtScale,
            Measurement = (int)acadDb.Measurement,
            Orthomode = acadDb.Orthomode,
            LineWeightDisplay = acadDb.LineWeightDisplay,
            Plinegen = acadDb.Plinegen,
            Psltscale = acadDb.Psltscale,
            ViewportScaleDefault = acadDb.ViewportScaleDefault,
        };
    }
}
