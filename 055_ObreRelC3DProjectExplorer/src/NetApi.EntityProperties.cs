/*
 * Copies display and geometry properties between AutoCAD and Civil 3D database objects and the
 * Export* container types, fits the active viewport to the drawing extents, and picks tree-icon
 * image indices for Civil 3D objects. The Get* readers copy values from an open entity into a new
 * or passed-in Export* object. The Set* writers copy those values back onto entities and symbol
 * table records, which the caller must already have open for write. Writing a linetype can add
 * text styles to the drawing through CreateOrGetTextStyleByName, which looks them up in the export
 * container's TextStyles map. The explosion helpers gather entities or ObjectIds into caller-owned
 * collections, skipping duplicates where they check for them.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsInterface;
using CivilDB = Autodesk.Civil.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;

namespace ObreRel.C3D.ProjectExplorer
{
    static partial class NetApi
    {
        /// <summary>
        /// Fills a caller-supplied display style from the entity's layer, color, linetype,
        /// lineweight, visibility and plot style, and tags it with the source handle. The style is
        /// passed by ref, so the caller sees the fields on its own variable.
        /// </summary>
        internal static void GetDisplayParamsFromAcadEntity(ref ExportDisplayStyle xStyle, Entity acadEnt, string sourceHandle)
        {
            xStyle.Layer = acadEnt.Layer;
            xStyle.Color = acadEnt.Color;
            xStyle.LinetypeScale = acadEnt.LinetypeScale;
            xStyle.Visible = acadEnt.Visible;
            xStyle.PlotStyle = acadEnt.PlotStyleName;
            xStyle.Linetype = acadEnt.Linetype;
            xStyle.Lineweight = acadEnt.LineWeight;
            xStyle.sourceHandle = sourceHandle;
        }

        /// <summary>
        /// Applies the color, linetype scale and lineweight from the style directly. Layer and
        /// linetype are set only when their ids pass IsValidObjectId; otherwise the entity keeps
        /// whatever layer and linetype it already has. The entity must be open for write.
        /// </summary>
        internal static void SetBasicAcadEntityProperties(ExportDisplayStyle xStyle, Entity entity, ObjectId layerId, ObjectId linetypeId)
        {
            entity.Color = xStyle.Color;
            entity.LinetypeScale = xStyle.LinetypeScale;
            entity.LineWeight = xStyle.Lineweight;

            if (NetApi.IsValidObjectId(layerId))
            {
                entity.LayerId = layerId;
            }
            if (NetApi.IsValidObjectId(linetypeId))
            {
                entity.LinetypeId = linetypeId;
            }
        }

        /// <summary>
        /// Fits the active viewport's view to the database extents, keeping the viewport's
        /// width-to-height ratio. Any exception from the whole operation is swallowed, so a failure
        /// leaves the view as it was.
        /// </summary>
        internal static void DbZoomExtents(Transaction tr, Database db, bool doBestFit)
        {
            try
            {
                using (ViewportTable vt = tr.GetObject(db.ViewportTableId, OpenMode.ForRead) as ViewportTable)
                using (ViewportTableRecord v_ptr = tr.GetObject(vt["*Active"], OpenMode.ForWrite) as ViewportTableRecord)
                {
                    // Recomputes Extmin and Extmax before they are read below, so the fit uses
                    // current geometry.
                    db.UpdateExt(doBestFit);

                    // The aspect ratio from the current view is kept; the new width is later
                    // derived from the new height with it.
                    double dRatio = v_ptr.Width / v_ptr.Height;
                    // Builds the eye-to-world transform: the plane of the view direction, moved to
                    // the target, then rotated by the negated view twist about the view direction.
                    // Inverting it gives world-to-eye, so the extents can be measured in the
                    // view's own X and Y.
                    Matrix3d WorldToEye = Matrix3d.PlaneToWorld(v_ptr.ViewDirection);
                    WorldToEye = Matrix3d.Displacement(v_ptr.Target - Point3d.Origin) * WorldToEye;
                    WorldToEye = Matrix3d.Rotation((-1 * v_ptr.ViewTwist), v_ptr.ViewDirection, v_ptr.Target) * WorldToEye;
                    WorldToEye = WorldToEye.Inverse();

                    Extents3d extents;
                    // If the extents cannot be built from Extmin and Extmax, the method returns
                    // without touching the viewport.
                    try
                    {
                        extents = new Extents3d(db.Extmin, db.Extmax);
                    }
                    catch
                    {
                        return;
                    }

                    extents.TransformBy(WorldToEye);

                    double dWidth = extents.MaxPoint.X - extents.MinPoint.X;
                    double dHeight = extents.MaxPoint.Y - extents.MinPoint.Y;
                    Point2d center = new Point2d((extents.MaxPoint.X + extents.MinPoint.X) * .5, (extents.MaxPoint.Y + extents.MinPoint.Y) * .5);

                    // Chooses the height so that the whole extents fit. With ratio 2 (view 20 by
                    // 10) and extents 100 wide by 30 high, 100 > 30*2, so the height becomes 100/2
                    // = 50 and the width 100. With extents 40 by 30, 40 > 60 fails, so the height
                    // stays 30 and the width is 60.
                    if (dWidth > (dHeight * dRatio))
                    {
                        dHeight = dWidth / dRatio;
                    }

                    v_ptr.Height = dHeight;
                    v_ptr.Width = dHeight * dRatio;
                    v_ptr.CenterPoint = center;
                    v_ptr.IconEnabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies an exported text style onto a text style record. An empty or null exported name
        /// leaves the record's name unchanged. The font is rebuilt as a FontDescriptor from the
        /// exported typeface, bold, italic, character set and pitch-and-family values.
        /// </summary>
        internal static void SetTextStyleTableRecordProperties(TextStyleTableRecord tstr, ExportTextStyle ets)
        {
            if (!String.IsNullOrEmpty(ets.Name))
            {
                tstr.Name = ets.Name;
            }

            tstr.IsShapeFile = ets.IsShapeFile;
            tstr.FlagBits = ets.FlagBits;
            tstr.IsVertical = ets.IsVertical;
            tstr.ObliquingAngle = ets.ObliquingAngle;
            tstr.PriorSize = ets.PriorSize;
            tstr.TextSize = ets.TextSize;
            tstr.XScale = ets.XScale;
            tstr.BigFontFileName = ets.BigFontFileName;
            tstr.FileName = ets.FileName;

            FontDescriptor fd = new FontDescriptor(ets.TypeFace, ets.IsBold, ets.IsItalic, ets.CharacterSet, ets.PitchAndFamily);
            tstr.Font = fd;
        }

        /// <summary>
        /// Copies an exported layer style onto a layer record and returns the exported description.
        /// The linetype is assigned only when the id is valid. The current layer of db2d is never
        /// given the frozen flag.
        /// </summary>
        internal static string SetLayerTableRecordProperties(Database db2d, LayerTableRecord ltr, ExportLayerStyle els, ObjectId linetypeId)
        {
            ltr.Name = els.Name;
            ltr.Description = els.Description;
            ltr.IsHidden = els.IsHidden;
            ltr.IsOff = els.IsOff;

            // We never want to freeze the current layer.
            // However I keep the property in case we ever rethink this action, which will be easier to implement.
            if (ltr.ObjectId != db2d.Clayer)
            {
                ltr.IsFrozen = els.IsFrozen;
            }

            ltr.IsLocked = els.IsLocked;
            ltr.Color = els.Color;


            ltr.LineWeight = els.LineWeight;
            ltr.IsPlottable = els.IsPlottable;
            ltr.ViewportVisibilityDefault = els.ViewportVisibilityDefault;

            if (NetApi.IsValidObjectId(linetypeId))
            {
                ltr.LinetypeObjectId = linetypeId;
            }

            return els.Description;
        }

        /// <summary>
        /// Checks whether a font file can be located by the host's font search. A path with no
        /// extension gets ".shx" appended before the search. Any exception from FindFile is treated
        /// as not found and gives false.
        /// </summary>
        private static bool isValidFontFile(string filePath, string textStyleName)
        {            
            string strFileExt = Path.GetExtension(filePath).ToUpperInvariant().TrimStart('.');
            if (string.IsNullOrEmpty(strFileExt))
            {
                filePath = filePath + ".shx";
            }

            const FindFileHint hint = FindFileHint.FontFile;

            try
            {
                HostApplicationServices.Current.FindFile(filePath, HostApplicationServices.WorkingDatabase, hint);
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Writes an exported linetype onto a linetype record. NumDashes is set before the per-dash
        /// setters, because those setters address dashes by index; the exported DashStyles are
        /// expected to hold no more entries than NumDashes.
        /// </summary>
        internal static void SetLinetypeTableRecordProperties(Transaction tm, Database db, LinetypeTableRecord lttr, ExportLinetypeStyle elts, DwgExportContainer exportContainer)
        {
            lttr.Name = elts.Name;
            lttr.Comments = elts.Comments;
            lttr.IsScaledToFit = elts.IsScaledToFit;
            lttr.NumDashes = elts.NumDashes;
            lttr.PatternLength = elts.PatternLength;

            // Starts at -1 and is incremented at the top of the loop, so the first dash is written
            // at index 0.
            int iIndex = -1;
            foreach (ExportDashStyle eds in elts.DashStyles)
            {
                iIndex++;
                lttr.SetDashLengthAt(iIndex, eds.Length);
                lttr.SetShapeIsUcsOrientedAt(iIndex, eds.ShapeIsUcsOriented);
                lttr.SetShapeIsUprightAt(iIndex, eds.ShapeIsUpright);
                lttr.SetShapeOffsetAt(iIndex, eds.ShapeOffset);
                lttr.SetShapeRotationAt(iIndex, eds.ShapeRotation);
                lttr.SetShapeScaleAt(iIndex, eds.ShapeScale);
                lttr.SetShapeNumberAt(iIndex, eds.ShapeNumber);

                // Explicitly check against zero ShapeNumber because this property is not set instead of equaling 0 to create a simple dash type linetype
                if (eds.ShapeNumber == 0)
                {
                    lttr.SetTextAt(iIndex, eds.Text);                    
                }

                // A shape's text style is resolved only when the exported dash has a valid source
                // style id that is also a key in the container's TextStyles. The matching style is
                // found by name in the drawing, or created there, and its id is assigned to the
                // dash.
                ExportTextStyle ets;
                if (IsValidObjectId(eds.SourceStyleId))
                {
                    if (exportContainer.TextStyles.TryGetValue(eds.SourceStyleId, out ets))
                    {
                        ObjectId textStyleId = CreateOrGetTextStyleByName(tm, db, ets.Name, ets.SourceId, exportContainer);
                        lttr.SetShapeStyleAt(iIndex, textStyleId);
                    }                    
                }                
            }            
        }

        /// <summary>
        /// Returns the id of the text style with the given name, creating it from the export
        /// container when the name is missing. Creating needs textStyleId to be a key in
        /// exportContainer.TextStyles; otherwise ObjectId.Null is returned and nothing is added.
        /// </summary>
        internal static ObjectId CreateOrGetTextStyleByName(Transaction tm, Database db, string textStyleName, ObjectId textStyleId, DwgExportContainer exportContainer)
        {
            ObjectId newStyleId = ObjectId.Null;
            ObjectId tstId = db.TextStyleTableId;
            using (TextStyleTable tst = tm.GetObject(tstId, OpenMode.ForRead) as TextStyleTable)
            {
                if (tst.Has(textStyleName))
                {
                    newStyleId = tst[textStyleName];
                }
                else
                {
                    ExportTextStyle ets;
                    if (exportContainer.TextStyles.TryGetValue(textStyleId, out ets))
                    {
                        // The table was opened for read; it must be upgraded to write before a
                        // record can be added.
                        tst.UpgradeOpen();
                        // The new record takes its name from the exported style, so that name can
                        // differ from textStyleName. AddNewlyCreatedDBObject hands the record to
                        // the transaction; its ObjectId is valid only after Add.
                        using (TextStyleTableRecord tstr = new TextStyleTableRecord())
                        {
                            SetTextStyleTableRecordProperties(tstr, ets);
                            tst.Add(tstr);
                            tm.AddNewlyCreatedDBObject(tstr, true);

                            newStyleId = tstr.ObjectId;
                        }                        
                    }                    
                }                
            }

            return newStyleId;
        }

        /// <summary>
        /// Builds an ExportHatch from the hatch's pattern and fill settings and copies its boundary
        /// loops. Elevation is always written as 0.0, whatever the source hatch holds.
        /// </summary>
        internal static ExportHatch GetHatchProperties(ExportDisplayStyle xStyle, Hatch htch)
        {
            ExportHatch xHatch = new ExportHatch(xStyle);
            { 
                xHatch.BackgroundColor = htch.BackgroundColor;
                xHatch.Elevation = 0.0;
                xHatch.Normal = htch.Normal;
                xHatch.Origin = htch.Origin;
                xHatch.HatchStyle = (int)htch.HatchStyle;
                xHatch.ShadeTintValue = htch.ShadeTintValue;
                xHatch.PatternAngle = htch.PatternAngle;
                xHatch.PatternDouble = htch.PatternDouble;
                xHatch.PatternName = htch.PatternName;
                xHatch.PatternScale = htch.PatternScale;
                xHatch.PatternSpace = htch.PatternSpace;
                xHatch.PatternType = (int)htch.PatternType;            
            }

            // Keeps three lists parallel by loop index: LoopTypes, LoopBulgeVertexCollection and
            // Curves. A polyline loop stores its vertices and an empty Curve2dCollection; a curve
            // loop stores an empty BulgeVertexCollection and its curves. A loop with neither is
            // skipped, so the exported loop count can be lower than htch.NumberOfLoops.
            for (int ix = 0; ix < htch.NumberOfLoops; ix++)
            {
                HatchLoop hl = htch.GetLoopAt(ix);
                if (hl.IsPolyline && hl.Polyline != null && hl.Polyline.Count > 0)
                {
                    xHatch.NumberOfLoops += 1;
                    xHatch.LoopTypes.Add(hl.LoopType);
                    xHatch.LoopBulgeVertexCollection.Add(hl.Polyline);
                    xHatch.Curves.Add(new Curve2dCollection());
                }
                else if (hl.Curves != null && hl.Curves.Count > 0)
                {
                    xHatch.NumberOfLoops += 1;
                    xHatch.LoopTypes.Add(hl.LoopType);
                    xHatch.LoopBulgeVertexCollection.Add(new BulgeVertexCollection());
                    xHatch.Curves.Add(hl.Curves);
                }
            }

            return xHatch;
        }

        /// <summary>
        /// Copies an MText's placement, contents, style reference, size and background settings
        /// into a new ExportMText built on the given display style.
        /// </summary>
        internal static ExportMText GetMTextProperties(ExportDisplayStyle xStyle,MText text)
        {
            ExportMText xMText = new ExportMText(xStyle);
            {
                xMText.Attachment = (int)text.Attachment;
                xMText.Direction = text.Direction;
                xMText.FlowDirection = (int)text.FlowDirection;
                xMText.Height = text.Height;
                xMText.Location = text.Location;
                xMText.Normal = text.Normal;
                xMText.Rotation = text.Rotation;
                xMText.ShowBorders = text.ShowBorders;
                xMText.Text = text.Text;
                xMText.TextHeight = text.TextHeight;
                xMText.TextStyleId = text.TextStyleId;
                xMText.TextStyleName = text.TextStyleName;
                xMText.Width = text.Width;
                xMText.UseBackgroundColor = text.UseBackgroundColor;
                xMText.BackgroundFill = text.BackgroundFill;                
            }


            // Background scale, transparency and fill color are only read when a background fill
            // is in use; otherwise they keep their defaults.
            if (text.BackgroundFill)
            {
                xMText.BackgroundScaleFactor = text.BackgroundScaleFactor;
                xMText.BackgroundTransparency = text.BackgroundTransparency;
                xMText.BackgroundFillColor = text.BackgroundFillColor;
            }

            xMText.LineSpacingStyle = (int)text.LineSpacingStyle;

            return xMText;
        }

        /// <summary>
        /// Copies a block reference's name, block and record ids, transform, position, rotation,
        /// scale and unit data into a new ExportBlockReference. The ids are copied as they are, so
        /// they refer to objects in the source database.
        /// </summary>
        internal static ExportBlockReference GetBlockReferenceProperties(ExportDisplayStyle xStyle, BlockReference blr)
        {
            ExportBlockReference xBlockReference = new ExportBlockReference(xStyle);
            {
                xBlockReference.Name = blr.Name;
                xBlockReference.BlockId = blr.BlockId;
                xBlockReference.ObjectId = blr.ObjectId;                
                xBlockReference.AnonymousBlockTableRecord = blr.AnonymousBlockTableRecord;
                xBlockReference.BlockTableRecord = blr.BlockTableRecord;
                xBlockReference.IsDynamicBlock = blr.IsDynamicBlock;
                xBlockReference.DynamicBlockTableRecord = blr.DynamicBlockTableRecord;
                xBlockReference.BlockTransform = blr.BlockTransform;
                xBlockReference.BlockUnit = (int)blr.BlockUnit;
                xBlockReference.Normal = blr.Normal;
                xBlockReference.Position = blr.Position;
                xBlockReference.Rotation = blr.Rotation;
                xBlockReference.ScaleFactors = blr.ScaleFactors;
                xBlockReference.UnitFactor = blr.UnitFactor;                    
            }

            return xBlockReference;
        }

        /// <summary>
        /// Copies an arc into an ExportArc. The center's Z is dropped to 0.0 while the normal is
        /// kept as it is.
        /// </summary>
        internal static ExportArc GetArcProperties(ExportDisplayStyle xStyle, Arc arc)
        {
            ExportArc xArc = new ExportArc(xStyle);
            {
                xArc.Normal = arc.Normal;
                xArc.Center = new Point3d(arc.Center.X, arc.Center.Y, 0.0);
                xArc.Radius = arc.Radius;
                xArc.StartAngle = arc.StartAngle;
                xArc.EndAngle = arc.EndAngle;
                xArc.Thickness = arc.Thickness;
            }
            return xArc;
        }

        /// <summary>
        /// Turns a Civil 3D alignment arc into an ExportArc in the XY plane, with a +Z normal and a
        /// thickness of 1.0. The start and end angles are derived from the direction values passed
        /// in, not read from the arc.
        /// </summary>
        internal static ExportArc GetAlignmentSubEntityArcProperties(ExportDisplayStyle xStyle, Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc arc, double startDirection, double endDirection)
        {
            ExportArc xArc = new ExportArc(xStyle);
            {
                xArc.Normal = new Vector3d(0, 0, 1);
                xArc.Center = new Point3d(arc.CenterPoint.X, arc.CenterPoint.Y, 0.0);
                xArc.Radius = arc.Radius;
                xArc.Thickness = 1.0;

                // Clockwise arcs swap the directions and mirror them about PI. Start 0.5 and end
                // 0.2 give StartAngle PI-0.2 ≈ 2.94 and EndAngle PI-0.5 ≈ 2.64. Counterclockwise
                // arcs just negate: start 0.2 and end 0.5 give -0.2 and -0.5.
                if (arc.Clockwise)
                {
                    xArc.StartAngle = Math.PI - endDirection;
                    xArc.EndAngle = Math.PI - startDirection;
                }
                else
                {
                    xArc.StartAngle = -startDirection;
                    xArc.EndAngle = -endDirection;
                }
            }
            return xArc;
        }

        /// <summary>
        /// Explodes an entity recursively into objectsOut. A nested block reference whose block
        /// table record is listed in blockTableRecordIds is kept whole. Any other nested block
        /// reference is exploded again and is not itself added. Objects that are not block
        /// references are added as they come from Explode.
        /// </summary>
        internal static void GetNestedEntitiesFromBlockReference(Entity aEntity, ref DBObjectCollection objectsOut, ObjectIdCollection blockTableRecordIds)
        {
            using (DBObjectCollection collection = new DBObjectCollection())
            {
                aEntity.Explode(collection);
                foreach (DBObject dbObj in collection)
                {
                    BlockReference curBR = (dbObj as BlockReference);
                    if (curBR != null)
                    {
                        if (blockTableRecordIds.Contains(curBR.BlockTableRecord))
                        {
                            objectsOut.Add(dbObj);
                        }
                        else
                        {
                            GetNestedEntitiesFromBlockReference((Entity)dbObj, ref objectsOut, blockTableRecordIds);
                        }
                    }
                    else
                    {
                        objectsOut.Add(dbObj);
                    }
                }
            }
        }

        /// <summary>
        /// Get the ObjectIds of all subEntities of a SectionView,
        /// which are needed for exploding with ExplodeWithOptions
        /// </summary>
        internal static void GetSectionViewLabelIds(Transaction ts, string strSampleLineGroupName, ObjectIdCollection sectionViewIds, ref ObjectIdCollection explosionIds)
        {
            // Ids that are invalid, or that do not open as a SectionView, are skipped. Each
            // section view's own id is added once, followed by every label and band label group id
            // it reports, with duplicates dropped by GetIdsToDwgExportObjectIdCollection.
            foreach (ObjectId svId in sectionViewIds)
            {
                if (!IsValidObjectId(svId))
                {
                    continue;
                }

                using (SectionView sv = ts.GetObject(svId, OpenMode.ForRead) as SectionView)
                {
                    if (sv == null)
                    {
                        continue;
                    }

                    if (!explosionIds.Contains(svId))
                    {
                        explosionIds.Add(svId);
                    }                    
                    
                    using (ObjectIdCollection gradeBreakLabelGroupIds = sv.GetSectionGradeBreakLabelGroupIds())
                    {
                        string messagePrefix = "Section View GetSectionGradeBreakLabelGroupIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(gradeBreakLabelGroupIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection msLabelIds = sv.GetSectionMinorOffsetLabelGroupIds())
                    {
                        string messagePrefix = "Section View GetSectionMinorOffsetLabelGroupIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(msLabelIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection oLabelIds = sv.GetSectionOffsetLabelGroupIds())
                    {
                        string messagePrefix = "\nSection View GetSectionOffsetLabelGroupIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(oLabelIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection svLabelIds = sv.GetSectionSegmentLabelGroupIds())
                    {
                        string messagePrefix = "Section View GetSectionSegmentLabelGroupIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(svLabelIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection svViewDepthLabelIds = sv.GetSectionViewDepthLabelIds())
                    {
                        string messagePrefix = "Section View GetSectionViewDepthLabelIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(svViewDepthLabelIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection svOffsetElevLabelIds = sv.GetSectionViewOffsetElevationLabelIds())
                    {
                        string messagePrefix = "Section View GetSectionViewOffsetElevationLabelIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(svOffsetElevLabelIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection svProjLabelIds = sv.GetSectionProjectionLabelIds())
                    {
                        string messagePrefix = "Section View GetSectionProjectionLabelIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(svProjLabelIds, ref explosionIds, messagePrefix);
                    }
                    
                    using (ObjectIdCollection svPipeLabelIds = sv.GetPipeSectionLabelIds())
                    {
                        string messagePrefix = "Section View GetPipeSectionLabelIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(svPipeLabelIds, ref explosionIds, messagePrefix);
                    }

                    using (ObjectIdCollection svStructureLabelIds = sv.GetStructureSectionLabelIds())
                    {
                        string messagePrefix = "Section View GetStructureSectionLabelIds (" + strSampleLineGroupName + "): ";
                        GetIdsToDwgExportObjectIdCollection(svStructureLabelIds, ref explosionIds, messagePrefix);
                    }

                    // Band label groups are looked up by the section view id through the static
                    // label-group APIs, not through the SectionView object.
                    using (ObjectIdCollection bandIds = SectionDataBandLabelGroup.GetAvailableLabelGroupIds(svId))
                    {
                        string messagePrefix = "AeccDbSectionBandLabeling LabelIds ";
                        GetIdsToDwgExportObjectIdCollection(bandIds, ref explosionIds, messagePrefix);
                    }

                    using (ObjectIdCollection segBandIds = SectionSegmentBandLabelGroup.GetAvailableLabelGroupIds(svId))
                    {
                        string messagePrefix = "AeccDbSectionSegmentBandLabeling LabelIds ";
                        GetIdsToDwgExportObjectIdCollection(segBandIds, ref explosionIds, messagePrefix);
                    }
                }
            }
        }

        /// <summary>
        /// Dot product of two 2D vectors; used with cross to get a signed angle.
        /// </summary>
        private static double dot(Vector2d A, Vector2d B)
        {
            return (A.X * B.X + A.Y * B.Y);
        }

        /// <summary>
        /// Z component of the 2D cross product; positive when B is counterclockwise from A.
        /// </summary>
        private static double cross(Vector2d A, Vector2d B)
        {
            return (A.X * B.Y - A.Y * B.X);
        }

        /// <summary>
        /// Signed angle from A to B in radians, within -PI to PI, found as atan2(cross, dot).
        /// A=(1,0), B=(0,1) gives atan2(1,0)=PI/2; B=(0,-1) gives -PI/2; B=(-1,0) gives
        /// atan2(0,-1)=PI.
        /// </summary>
        internal static double GetAngle(Vector2d A, Vector2d B)
        {
            return Math.Atan2(cross(A, B), dot(A, B));
        }

        /// <summary>
        /// Appends each input id not already in explosionIds, keeping input order. Contains scans
        /// the collection, so the cost grows with its size times the input count.
        /// </summary>
        internal static void GetIdsToDwgExportObjectIdCollection(ObjectIdCollection inputIds, ref ObjectIdCollection explosionIds, string messagePrefix)
        {
            foreach (ObjectId id in inputIds)
            {
                if (!explosionIds.Contains(id))
                {
                    explosionIds.Add(id);
                }
            }
        }

        #region // C3D objects

        /// <summary>
        /// Sets index to correct image from C3DStyleImages.ilsTreeIcons (set in NetApi.TreeView::NativeMethods::TVITEM_16.iImage).
        /// </summary>
        /// <returns>index of image for profile</returns>
        internal static int SetImageIndexByProfileType(Transaction ts, Profile c3dProfile, bool isValid)
        {
            // Valid profiles get an I_ index that depends on whether the profile is a reference
            // object. Invalid profiles get an E_ index whatever their reference flag. Several E_
            // values are offsets from I_ values, such as E_PROFILE_VIEW = 21 + 51 = 72 and
            // E_TOP_OF_PIPE_NETWORK_RUN_PROFILE = 20 + 54 = 74.
            const int I_PROFILE = 19;
            const int I_PROFILE_ALL = 18;
            const int I_PROFILE_VIEW_ORIGINAL_PROFILES = 24;
            const int I_PROFILE_VIEW = 21;
            const int I_XREF_PROFILE_ORIGINAL_PROFILES = 109;
            const int I_XREF_PROFILE = 108;
            const int I_SURFACE_PROFILE = 113;
            const int I_SURFACE_PROFILE_ALL = 114;
            const int I_TOP_OF_PIPE_NETWORK_RUN_PROFILE = 20;
            const int I_PIPE_NETWORK_PROFILE = 22;
            const int I_PIPE_NETWORK_VISTA_PROFILE = 23;
            const int I_XREF_TOP_OF_PIPE_NETWORK_RUN_PROFILE = 110;
            const int I_XREF_PIPE_NETWORK_PROFILE = 111;
            const int I_XREF_PIPE_VISTA_NETWORK_PROFILE = 112;

            const int E_PROFILE_VIEW_ORIGINAL_PROFILES = I_PROFILE_VIEW_ORIGINAL_PROFILES + 49;
            const int E_PROFILE_VIEW = I_PROFILE_VIEW + 51;
            const int E_SURFACE_PROFILE = 77;
            const int E_SURFACE_PROFILE_ALL = 78;
            const int E_TOP_OF_PIPE_NETWORK_RUN_PROFILE = I_TOP_OF_PIPE_NETWORK_RUN_PROFILE + 54;
            const int E_PIPE_NETWORK_PROFILE = I_PIPE_NETWORK_PROFILE + 53;
            const int E_PIPE_NETWORK_VISTA_PROFILE = I_PIPE_NETWORK_VISTA_PROFILE + 53;

            // Starts equal to I_PROFILE, so a profile type with no case below returns 19
            // regardless of isValid.
            int imageIndex = 19;

            bool isReferenceObject = c3dProfile.IsReferenceObject;
            switch (c3dProfile.ProfileType)
            {
                case ProfileType.FromProfileView:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_PROFILE_ORIGINAL_PROFILES : I_PROFILE_VIEW_ORIGINAL_PROFILES;
                    }
                    else
                    {
                        imageIndex = E_PROFILE_VIEW_ORIGINAL_PROFILES;
                    }
                    break;

                case ProfileType.GradeCreated:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_PROFILE : I_PROFILE_VIEW;
                    }
                    else
                    {
                        imageIndex = E_PROFILE_VIEW;
                    }
                    break;

                case ProfileType.FromSurface:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_SURFACE_PROFILE : I_PROFILE;
                    }
                    else
                    {
                        imageIndex = E_SURFACE_PROFILE;
                    }
                    break;

                case ProfileType.FromSurfaceChangedHigh:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_SURFACE_PROFILE_ALL : I_PROFILE_ALL;
                    }
                    else
                    {
                        imageIndex = E_SURFACE_PROFILE_ALL;
                    }
                    break;

                case ProfileType.FromFeatureLineCreationTool:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_TOP_OF_PIPE_NETWORK_RUN_PROFILE : I_TOP_OF_PIPE_NETWORK_RUN_PROFILE;
                    }
                    else
                    {
                        imageIndex = E_TOP_OF_PIPE_NETWORK_RUN_PROFILE;
                    }

                    break;

                case ProfileType.FromNetwork:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_PIPE_NETWORK_PROFILE : I_PIPE_NETWORK_PROFILE;
                    }
                    else
                    {
                        imageIndex = E_PIPE_NETWORK_PROFILE;
                    }
                    break;

                case ProfileType.FromPipeVista:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_PIPE_VISTA_NETWORK_PROFILE : I_PIPE_NETWORK_VISTA_PROFILE;
                    }
                    else
                    {
                        imageIndex = E_PIPE_NETWORK_VISTA_PROFILE;
                    }
                    break;

                default:
                    return imageIndex;
            }

            return imageIndex;
        }

        internal static int SetImageIndexByAlignmentType(Transaction ts, Alignment c3dAlignment, bool isValid)
        {
            // Same pattern as the profile icons: reference and non-reference I_ indices for valid
            // alignments, and one E_ index for invalid ones. For example, E_CIVIL_ARC_ALIGNMENT =
            // 8 + 75 = 83, and E_CIVIL_ARC_BASED_ON_PIPE = 9 + 70 = 79.
            const int I_CIVIL_ARC_ALIGNMENT = 8;
            const int I_CIVIL_ARC_BASED_ON_PIPE = 9;
            const int I_CIVIL_ARC_FIXED_PARAMETER = 10;
            const int I_CIVIL_ARC_VARIABLE_PARAMETERS = 11;
            const int I_XREF_CIVIL_ARC_ALIGNMENT = 103;
            const int I_XREF_CIVIL_ARC_BASED_ON_PIPE = 104;
            const int I_XREF_CIVIL_ARC_FIXED_PARAMETER = 105;
            const int I_XREF_CIVIL_ARC_VARIABLE_PARAMETERS = 106;
            const int I_CIVIL_FREE_FORM_ALIGNMENT = 12;
            const int I_XREF_CIVIL_FREE_FORM_ALIGNMENT = 107;


            const int E_CIVIL_ARC_ALIGNMENT = I_CIVIL_ARC_ALIGNMENT + 75;
            const int E_CIVIL_ARC_BASED_ON_PIPE = I_CIVIL_ARC_BASED_ON_PIPE + 70;
            const int E_CIVIL_ARC_FIXED_PARAMETER = I_CIVIL_ARC_FIXED_PARAMETER + 70;
            const int E_CIVIL_ARC_VARIABLE_PARAMETERS = I_CIVIL_ARC_VARIABLE_PARAMETERS + 70;
            const int E_XREF_CIVIL_FREE_FORM_ALIGNMENT = I_CIVIL_FREE_FORM_ALIGNMENT + 70;


            // Starts equal to I_CIVIL_ARC_ALIGNMENT, so an alignment type with no case below
            // returns 8 whether valid or not.
            int imageIndex = 8;

            bool isReferenceObject = c3dAlignment.IsReferenceObject;

            switch (c3dAlignment.AlignmentType)
            {
                case CivilDB.AlignmentType.Offset:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_CIVIL_ARC_FIXED_PARAMETER : I_CIVIL_ARC_FIXED_PARAMETER;
                    }
                    else
                    {
                        imageIndex = E_CIVIL_ARC_FIXED_PARAMETER;
                    }
                    break;

                case CivilDB.AlignmentType.CurbReturn:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_CIVIL_ARC_BASED_ON_PIPE : I_CIVIL_ARC_BASED_ON_PIPE;
                    }
                    else
                    {
                        imageIndex = E_CIVIL_ARC_BASED_ON_PIPE;
                    }
                    break;

                case CivilDB.AlignmentType.Utility:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_CIVIL_FREE_FORM_ALIGNMENT : I_CIVIL_FREE_FORM_ALIGNMENT;
                    }
                    else
                    {
                        imageIndex = E_XREF_CIVIL_FREE_FORM_ALIGNMENT;
                    }
                    break;

                case CivilDB.AlignmentType.Centerline:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_CIVIL_ARC_ALIGNMENT : I_CIVIL_ARC_ALIGNMENT;
                    }
                    else
                    {
                        imageIndex = E_CIVIL_ARC_ALIGNMENT;
                    }
                    break;

                case CivilDB.AlignmentType.Rail:

                    if (isValid)
                    {
                        imageIndex = isReferenceObject ? I_XREF_CIVIL_ARC_VARIABLE_PARAMETERS : I_CIVIL_ARC_VARIABLE_PARAMETERS;
                    }
                    else
                    {
                        imageIndex = E_CIVIL_ARC_VARIABLE_PARAMETERS;
                    }
                    break;

                default:
                    return imageIndex;
            }

            return imageIndex;
        }

        /// <summary>
        /// Returns one of two indices depending only on whether the network is a reference object.
        /// </summary>
        internal static int SetImageIndexForPipeNetwork(Transaction ts, Network c3dNetwork)
        {
            const int I_PIPE_NETWORK = 33;
            const int I_XREF_PIPE_NETWORK = 102;

            bool isReferenceObject = c3dNetwork.IsReferenceObject;

            if (isReferenceObject)
            {
                return I_XREF_PIPE_NETWORK;
            }

            return I_PIPE_NETWORK;
        }

        /// <summary>
        /// Takes the reference flag directly instead of the network object, and returns one of two
        /// indices.
        /// </summary>
        internal static int SetImageIndexForPressureNetwork(bool isReferenceObject)
        {
            const int I_PRESSURE_NETWORK = 153;
            const int I_XREF_PRESSURE_NETWORK = 157;

            if (isReferenceObject)
            {
                return I_XREF_PRESSURE_NETWORK;
            }

            return I_PRESSURE_NETWORK;
        }

        /// <summary>
        /// Checks are ordered: reference object first, then out of date, then violated, so a
        /// reference corridor that is also out of date gets the reference icon. When none of them
        /// apply, index 0 is returned.
        /// </summary>
        internal static int SetImageIndexForCorridor(Transaction ts, Corridor c3dCorridor, bool isViolated)
        {
            const int I_XREF_CORRIDOR = 100;
            const int I_OUT_OF_DATE_CORRIDOR = 1;
            const int I_VIOLATED_CORRIDOR = 152;


            int imageIndex = 0; //corridor

            if (c3dCorridor.IsReferenceObject)
            {
                imageIndex = I_XREF_CORRIDOR;
            }
            else if (c3dCorridor.IsOutOfDate)
            {
                imageIndex = I_OUT_OF_DATE_CORRIDOR;
            }
            else if (isViolated)
            {
                imageIndex = I_VIOLATED_CORRIDOR;
            }

            return imageIndex;
        }

        #endregion

    }
}
