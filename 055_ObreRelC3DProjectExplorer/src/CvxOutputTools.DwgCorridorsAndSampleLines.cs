/*
 * Turns Civil 3D alignment arcs, corridor feature lines, corridor slope patterns and sample lines
 * into export shapes for a DWG export, and writes object-set reports as HTML pages. The geometry
 * methods append circles, arcs, polylines, lines, faces and block references to a
 * DwgExportContainer that the caller passes in. They read the drawing through the caller's
 * transaction and NetApi helpers. The corridor methods first turn a filter string into feature
 * line codes and a baseline or region index. The HTML method writes the page in document order,
 * calling the header, body and footer generators between the opening and closing tags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Xml.Serialization;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Handles only arcs whose first constraint is PassThruMiddle. When entityCount is 1 and
        /// the second constraint is RadiusMiddle or PT3Middle, it adds a full circle. When the
        /// second constraint is DirectionMiddle, it may add extension arcs that run from the
        /// pass-through points to the ends of the arc. It works this out by comparing how far each
        /// point sits around the circle from the arc's midpoint.
        /// </summary>
        private static void ExportFixedArcEntityToDwg(Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, Autodesk.Civil.DatabaseServices.AlignmentArc entityArc, ExportDisplayStyle xCurveStyle, ExportDisplayStyle xCurveExtensionsStyle, DwgExportContainer exportContainer, int entityCount, int entityId)
        {
            if (entityArc.Constraint1 == Autodesk.Civil.AlignmentEntityParameterType.PassThruMiddle)
            {
                // The full circle is drawn in the curve style, not the extension style.
                if (entityCount == 1)
                {
                    if (entityArc.Constraint2 == Autodesk.Civil.AlignmentEntityParameterType.RadiusMiddle || entityArc.Constraint2 == Autodesk.Civil.AlignmentEntityParameterType.PT3Middle)
                    {
                        exportContainer.Circles.Add(new ExportCircle(xCurveStyle, entityArc.Radius, entityArc.CenterPoint));
                    }
                }
                // This check is separate from the circle check above, but Constraint2 holds a
                // single value, so at most one of the two branches adds anything.
                if (entityArc.Constraint2 == Autodesk.Civil.AlignmentEntityParameterType.DirectionMiddle) //pass thru and direction middle
                {
                    double dblSD = entityArc.StartDirection;
                    double dblED = entityArc.EndDirection;
                    // The mid station is halfway between the arc's stations; for example, a start
                    // of 100 and an end of 160 give 130.
                    double dblMidStation = entityArc.StartStation + (entityArc.EndStation - entityArc.StartStation) / 2;

                    // The center is flattened to Z = 0 so the extension arcs lie in the XY plane
                    // that their (0,0,1) normal defines.
                    Point3d pt3CenterPoint = new Point3d(entityArc.CenterPoint.X, entityArc.CenterPoint.Y, 0);

                    double dblRadius = entityArc.Radius;
                    Point2d pt2PT1 = entityArc.PassThroughPoint1;
                    Point2d pt2PT3 = entityArc.PassThroughPoint3;
                    Point2d pt2SP = entityArc.StartPoint;
                    Point2d pt2EP = entityArc.EndPoint;

                    // The start point only seeds the ref arguments; a successful PointLocation
                    // overwrites both values.
                    double dblMidPointX = entityArc.StartPoint.X;
                    double dblMidPointY = entityArc.StartPoint.Y;
                    try
                    {
                        // An offset of 0 puts the point on the alignment itself at the mid
                        // station.
                        c3dAlignment.PointLocation(dblMidStation, 0, ref dblMidPointX, ref dblMidPointY);
                    }
                    catch
                    {
                        //c3d location call may fail sometimes. Mark the mid point as undefined to keep things going
                        dblMidPointX = double.NaN;
                        dblMidPointY = double.NaN;
                    }
                    // If the lookup failed, the midpoint is NaN; any NaN angle makes both
                    // comparisons below false, so the render flags keep their position-based
                    // defaults.
                    Point2d MidPoint = new Point2d(dblMidPointX, dblMidPointY);

                    // Each vector runs from the arc center to a point, so the angle between any
                    // vector and v2D_Mid shows how far around the circle that point sits from the
                    // midpoint.
                    Vector2d v2D_P1 = new Vector2d(pt2PT1.X - pt3CenterPoint.X, pt2PT1.Y - pt3CenterPoint.Y);
                    Vector2d v2D_Actual1 = new Vector2d(pt2SP.X - pt3CenterPoint.X, pt2SP.Y - pt3CenterPoint.Y);
                    Vector2d v2D_Mid = new Vector2d(MidPoint.X - pt3CenterPoint.X, MidPoint.Y - pt3CenterPoint.Y);
                    Vector2d v2D_Actual2 = new Vector2d(pt2EP.X - pt3CenterPoint.X, pt2EP.Y - pt3CenterPoint.Y);
                    Vector2d v2D_P3 = new Vector2d(pt2PT3.X - pt3CenterPoint.X, pt2PT3.Y - pt3CenterPoint.Y);

                    // The angles are turned into degrees and made absolute, so only the size of
                    // the separation counts and the 0.01 tolerance below is in degrees.
                    double dblAngle1 = Math.Abs(NetApi.GetAngle(v2D_P1, v2D_Mid) * 180 / Math.PI);
                    double dblAngle2 = Math.Abs(NetApi.GetAngle(v2D_Actual1, v2D_Mid) * 180 / Math.PI);
                    double dblAngle3 = Math.Abs(NetApi.GetAngle(v2D_P3, v2D_Mid) * 180 / Math.PI);
                    double dblAngle4 = Math.Abs(NetApi.GetAngle(v2D_Actual2, v2D_Mid) * 180 / Math.PI);

                    // The first entity (id 0) never gets a begin extension and the last (id
                    // entityCount - 1) never gets an end extension. For example, with 3 entities,
                    // id 0 gets only an end extension and id 2 gets only a begin extension.
                    bool blnRenderBeginArc = entityId > 0;
                    bool blnRenderEndArc = entityId < entityCount - 1;

                    // If pass-through point 1 lies closer to the midpoint than the arc start, or
                    // within 0.01 degrees of it, no begin extension is drawn. For example, angles
                    // of 30 and 45 suppress it, while 60 and 45 leave it on.
                    if (dblAngle1 < dblAngle2 || Math.Abs(dblAngle2 - dblAngle1) < 0.01)
                    {
                        blnRenderBeginArc = false;
                    }
                    if (dblAngle3 < dblAngle4 || Math.Abs(dblAngle4 - dblAngle3) < 0.01)
                    {
                        blnRenderEndArc = false;
                    }
                    if (blnRenderBeginArc)
                    {
                        // StartArc
                        ExportArc beginArc = new ExportArc(xCurveExtensionsStyle);
                        beginArc.Normal = new Vector3d(0, 0, 1);
                        beginArc.Center = pt3CenterPoint;
                        beginArc.Radius = dblRadius;
                        // The sweep depends on direction. Clockwise arcs start at PI minus the
                        // start direction and end at the pass-through point's polar angle;
                        // counterclockwise arcs start at that polar angle and end at the negated
                        // start direction.
                        if (entityArc.Clockwise)
                        {
                            beginArc.StartAngle = Math.PI - dblSD;
                            beginArc.EndAngle = v2D_P1.Angle;
                        }
                        else
                        {
                            beginArc.StartAngle = v2D_P1.Angle;
                            beginArc.EndAngle = -dblSD;
                        }
                        // Every extension arc gets a thickness of 1.
                        beginArc.Thickness = 1;
                        exportContainer.Arcs.Add(beginArc);
                    }
                    if (blnRenderEndArc)
                    {
                        // EndArc
                        ExportArc endArc = new ExportArc(xCurveExtensionsStyle);
                        endArc.Normal = new Vector3d(0, 0, 1);
                        endArc.Center = pt3CenterPoint;
                        endArc.Radius = dblRadius;
                        // This mirrors the begin arc, using the end direction and
                        // PassThroughPoint3 with the same clockwise and counterclockwise split.
                        if (entityArc.Clockwise)
                        {
                            endArc.StartAngle = v2D_P3.Angle;
                            endArc.EndAngle = Math.PI - dblED;
                        }
                        else
                        {
                            endArc.StartAngle = -dblED;
                            endArc.EndAngle = v2D_P3.Angle;
                        }
                        endArc.Thickness = 1;
                        exportContainer.Arcs.Add(endArc);
                    }
                }//pass thru and direction middle
            }
        }

        /// <summary>
        /// Builds plan polylines for each feature line code in the filtered corridor baseline or
        /// region. Codes come back as a role-to-code-name dictionary. For each role, the points
        /// come back keyed by integer arrays, and the second element of each key splits them into
        /// separate lines. Each line is then styled from the corridor's code set style.
        /// </summary>
        private static void GetCorridorFeatureLinesFor2dExport(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Corridor c3dCorridor, string filterString, DwgExportContainer exportContainer)
        {
            string[] strFeatureLineCodes;
            int baselineOrRegionIndex;
            int regionVisibleType;
            int subAssyItemVisibleType;
            int intRegion;
            bool isBaselineIndex;
            CvxPropertySetFilter myPropertySetFilter;

            // Only the codes, the baseline or region index, the region and the subassembly
            // visibility type are used below; the other out values are ignored here.
            CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, filterString, out
                strFeatureLineCodes, out baselineOrRegionIndex, out subAssyItemVisibleType, out regionVisibleType, out
                intRegion, out isBaselineIndex, out myPropertySetFilter);

            // With no valid code set style, codeSetStyle stays null and is passed on as null to
            // the feature line style lookup.
            ObjectId codeSetStyleID = c3dCorridor.CodeSetStyleId;
            CodeSetStyle codeSetStyle = null;
            if (NetApi.IsValidObjectId(codeSetStyleID))
            {
                codeSetStyle = codeSetStyleID.GetObject(OpenMode.ForRead) as CodeSetStyle;
            }

            Dictionary<int, string> fl_codes = NetApi.GetCorridorFeaturelineCodesFromBaselineOrRegion(ts, c3dCorridor.ObjectId, strFeatureLineCodes, intRegion, baselineOrRegionIndex, subAssyItemVisibleType);

            foreach (var v in fl_codes)
            {
                string codeString = v.Value;
                int role = v.Key;
                ExportDisplayStyle exDisplayStyle = new ExportDisplayStyle();
                // exDisplayStyle is passed by ref so the point lookup can fill it in. A plan style
                // found through the code set may then overwrite it.
                Dictionary<int[], Point3d> flDictionary = NetApi.GetCorridorBaselineRegionFeaturelinePointsForDwg(ts,
                    c3dCorridor.ObjectId, baselineOrRegionIndex, role, subAssyItemVisibleType, ref exDisplayStyle);
                // A role with no points is skipped before any style lookup is done.
                if (flDictionary.Count == 0)
                {
                    continue;
                }
                ObjectId flStyleId = NetApi.GetFeatureLineStyleIdByCodeSetStyleAndPointCode(ts, codeSetStyle,
                    codeString);//add display style to exportExplorerItem
                if (NetApi.IsValidObjectId(flStyleId))
                {
                    using (var flStyle = flStyleId.GetObject(OpenMode.ForRead) as FeatureLineStyle)
                    {
                        if (flStyle != null)
                        {
                            var flPlanStyle = flStyle.GetFeatureLineDisplayStylePlan();
                            NetApi.GetDisplayStyle(ref exDisplayStyle, flPlanStyle, c3dCorridor.Handle.ToString());
                        }
                    }
                }

                // The highest Key[1] value sets the size of the grouping array. For example, keys
                // with Key[1] values of 0 and 2 give an array of length 3, and slot 1 stays empty.
                int maxBaselineOrAreaIndex = 0;
                foreach (var pt in flDictionary)
                {
                    int index = pt.Key[1];
                    if (index > maxBaselineOrAreaIndex)
                    {
                        maxBaselineOrAreaIndex = index;
                    }
                }

                // Each Key[1] value is used directly as an array index, so every slot from 0 up to
                // the maximum gets its own collection.
                var flPoints = new Point3dCollection[maxBaselineOrAreaIndex + 1];
                //create double array collection for the arrays
                for (int i = 0; i < flPoints.Length; i++)
                {
                    flPoints[i] = new Point3dCollection();
                }
                // Vertices go into each group in the order the dictionary yields them, and that
                // order becomes the polyline's vertex order.
                foreach (var pt in flDictionary)
                {
                    flPoints[pt.Key[1]].Add(pt.Value);
                }


                //create polylines in polylines collection
                foreach (var points in flPoints)
                {
                    // Groups with fewer than two points, including unused slots, produce no
                    // polyline.
                    if (points.Count > 1)
                    {
                        // Every polyline made for one code shares the same exDisplayStyle
                        // instance.
                        ExportPolyline xPoly = new ExportPolyline(exDisplayStyle, false);
                        xPoly.Points = points;
                        xPoly.Bulges = new List<double>();
                        xPoly.ConstantWidth = 0;
                        exportContainer.Polylines.Add(xPoly);
                    }
                }
            }
        }

        /// <summary>
        /// Exports the slope pattern geometry of one corridor baseline. It keeps only patterns on
        /// that baseline whose two feature line codes pass the filter, then sorts each entity of a
        /// pattern into block reference, line, polyline or face exports.
        /// </summary>
        private static void GetCorridorSlopePatternsFor2dExport(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Corridor c3dCorridor, string filterString, DwgExportContainer exportContainer)
        {
            string[] strFeatureLineCodes;
            int baselineOrRegionIndex;
            int regionVisibleType;
            int subAssyItemVisibleType;
            int intRegion;
            bool isBaselineIndex;
            CvxPropertySetFilter myPropertySetFilter;

            CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, filterString, out
                strFeatureLineCodes, out baselineOrRegionIndex, out subAssyItemVisibleType, out regionVisibleType, out
                intRegion, out isBaselineIndex, out myPropertySetFilter);
            // An invalid baseline index ends the method before anything is added.
            if (!NetApi.IsValidCorridorBaselineIndex(ts, c3dCorridor, baselineOrRegionIndex))
            {
                return;
            }

            Autodesk.Civil.DatabaseServices.Baseline thisBaseline = c3dCorridor.Baselines[baselineOrRegionIndex];
            // The using block disposes the baseline object once every pattern has been checked.
            using (thisBaseline)
            {
                foreach (CorridorSlopePattern pattern in c3dCorridor.SlopePatterns)
                {
                    if (thisBaseline.BaselineGuid != pattern.BaselineGuid) { continue; }
                    // An empty code list means no code filter. Otherwise both feature lines must
                    // match; for example, with filter {A, B}, a pattern from A to C is skipped.
                    if (strFeatureLineCodes.Length > 0)
                    {
                        if (!strFeatureLineCodes.Contains(pattern.FeatureLine1.CodeName) || !strFeatureLineCodes.Contains(pattern.FeatureLine2.CodeName))
                        {
                            continue;
                        }
                    }

                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in pattern.GetGeometries())//extract entities
                    {
                        ExportDisplayStyle exDisplayStyle = new ExportDisplayStyle();
                        // The display style comes from each entity's own properties, tagged with
                        // the corridor handle.
                        NetApi.GetDisplayParamsFromAcadEntity(ref exDisplayStyle, entity, c3dCorridor.Handle.ToString());
                        // The types are tested in order, and a match moves on to the next entity.
                        // The using blocks dispose any entity that matched a type, and an entity
                        // of none of these types is not exported.
                        using (var acadBlockReference = entity as BlockReference)
                        {
                            if (acadBlockReference != null)
                            {
                                ExportBlockReference exportBlockRef = NetApi.GetBlockReferenceProperties(exDisplayStyle, acadBlockReference);
                                exportContainer.BlockReferences.Add(exportBlockRef);
                                continue;
                            }
                        }
                        using (var acadLine = entity as Line)
                        {
                            if (acadLine != null)
                            {
                                exportContainer.Lines.Add(ExportLinePoints(exDisplayStyle, acadLine));
                                continue;
                            }
                        }
                        using (var acadPolyline = entity as Polyline)
                        {
                            if (acadPolyline != null)
                            {
                                exportContainer.Polylines.Add(ExportPolylinePoints(exDisplayStyle, acadPolyline));
                                continue;
                            }
                        }
                        using (var acadFace = entity as Face)
                        {
                            if (acadFace != null)
                            {
                                Point3dCollection facePoints = new Point3dCollection();
                                // A Face is read as exactly four vertices, indexes 0 to 3, in
                                // order.
                                for (short i = 0; i < 4; i++)
                                {
                                    facePoints.Add(acadFace.GetVertexAt(i));
                                }
                                exportContainer.Faces.Add(new ExportFace(exDisplayStyle, facePoints));
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Exports every sample line in a group. Each line gets its own plan display style, and the
        /// container's output mode chooses between a flat plan polyline and 3D section polylines.
        /// </summary>
        private static void GetSampleLineGroupDrawingContent(Autodesk.AutoCAD.DatabaseServices.Transaction ts, DwgExportContainer exportContainer, Autodesk.Civil.DatabaseServices.SampleLineGroup mySampleLineGroup)
        {
            // Without a valid parent alignment nothing is exported, because the 3D path needs the
            // alignment to place section points.
            if (!NetApi.IsValidObjectId(mySampleLineGroup.ParentAlignmentId)) { return; }
            using (Autodesk.Civil.DatabaseServices.Alignment c3dAlignment = ts.GetObject(mySampleLineGroup.ParentAlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment)
            {
                if (c3dAlignment == null) { return; }
                using (var SampleLineIDs = mySampleLineGroup.GetSampleLineIds())
                {
                    foreach (ObjectId sampleLineID in SampleLineIDs)//process each sample line
                    {
                        // Invalid IDs, and objects that do not open as sample lines, are skipped
                        // one at a time without stopping the loop.
                        if (!NetApi.IsValidObjectId(sampleLineID)) { continue; }
                        using (Autodesk.Civil.DatabaseServices.SampleLine c3dSampleLine = ts.GetObject(sampleLineID, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLine)
                        {
                            if (c3dSampleLine == null) { continue; }
                            // If the sample line has no valid style, xStyle keeps its default
                            // values.
                            ExportDisplayStyle xStyle = new ExportDisplayStyle();
                            if (NetApi.IsValidObjectId(c3dSampleLine.StyleId))
                            {
                                Autodesk.Civil.DatabaseServices.Styles.SampleLineStyle c3dStyle = c3dSampleLine.StyleId.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.SampleLineStyle;
                                using (c3dStyle)
                                {
                                    if (c3dStyle != null)
                                    {
                                        NetApi.GetDisplayStyle(ref xStyle, c3dStyle.GetDisplayStylePlan((Autodesk.Civil.DatabaseServices.Styles.SampleLineDisplayStyleType.Element)), c3dSampleLine.Handle.ToString());
                                    }
                                }
                            }
                            // Export2d gives a plan polyline; every other output mode goes through
                            // the section-based 3D export.
                            if (exportContainer.OutputMode == DwgOutputMode.Export2d)
                            {
                                GetSampleLineFor2dExport(exportContainer, c3dSampleLine, xStyle);//get plan polyline
                            }
                            else
                            {
                                GetSampleLineFor3dExport(ts, exportContainer, c3dAlignment, c3dSampleLine, xStyle);
                            }
                        }

                    }//foreach (ObjectId sampleLineID in SampleLineIDs)
                } //using
            } //using
        }

        /// <summary>
        /// Adds one polyline through the sample line's vertex locations in order. There is no
        /// vertex-count check, so a line with fewer than two vertices is still added.
        /// </summary>
        private static void GetSampleLineFor2dExport(DwgExportContainer exportContainer, Autodesk.Civil.DatabaseServices.SampleLine c3dSampleLine, ExportDisplayStyle xStyle)
        {
            ExportPolyline poly = new ExportPolyline(xStyle, false);
            poly.Bulges = new List<double>();
            poly.ConstantWidth = 0;
            foreach (SampleLineVertex vertex in c3dSampleLine.Vertices)
            {
                poly.Points.Add(vertex.Location);
            }
            exportContainer.Polylines.Add(poly);
        }

        /// <summary>
        /// Adds one 3D polyline for each section attached to the sample line. The points are placed
        /// from the alignment and the sample line's station.
        /// </summary>
        private static void GetSampleLineFor3dExport(Autodesk.AutoCAD.DatabaseServices.Transaction ts, DwgExportContainer exportContainer, Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, Autodesk.Civil.DatabaseServices.SampleLine c3dSampleLine, ExportDisplayStyle xStyle)
        {
            using (ObjectIdCollection sectionIDs = c3dSampleLine.GetSectionIds())
            {
                foreach (ObjectId sectionID in sectionIDs)//process each section
                {
                    if (!NetApi.IsValidObjectId(sectionID)) { continue; }
                    List<CvxSampleLineSectionPoint> sectionPoints = NetApi.GetSectionPointsBySectionId(ts, sectionID, c3dAlignment, c3dSampleLine.Station);
                    // Sections with fewer than two points are skipped, since they cannot form a
                    // segment.
                    if (sectionPoints.Count < 2) { continue; }
                    ExportPolyline exportPoly = new ExportPolyline(xStyle, false);
                    exportPoly.Bulges = new List<double>();
                    exportPoly.ConstantWidth = 0;
                    foreach (CvxSampleLineSectionPoint sectPoint in sectionPoints)
                    {
                        // X and Y come from the plan coordinate and Z from the section's
                        // elevation. For example, a coordinate of (1000, 2000) with
                        // offset-elevation (-5, 12.3) gives the point (1000, 2000, 12.3).
                        exportPoly.Points.Add(new Point3d(sectPoint.Coordinate.X, sectPoint.Coordinate.Y, sectPoint.OffsetElevation.Y));
                    }
                    exportContainer.Polylines.Add(exportPoly);
                }
            } //using
        }

        /// <summary>
        /// Writes a full HTML report for an object set. Inside the body, the content goes in this
        /// order: page header, optional logo, report header, body rows built from the Civil 3D
        /// items, report footer, then page footer. The timer is passed by ref on to the body
        /// generator.
        /// </summary>
        internal static void GenerateReportToHTMLFile(LayoutStyle lStyle, ReportStyle reportStyle, List<CvxObjectSetItem> cvxItems, string objectSetName, int thisRevision, string titleCellText, string reportOutputFileAndPath, ReportOutputType reportOutputType, List<int[]> objectSetsOutputHistory, ref System.Windows.Forms.Timer timerObjectModified)
        {
            // This StreamWriter constructor overwrites any file already at the path.
            using (StreamWriter sw = new StreamWriter(reportOutputFileAndPath))
            {
                using (HtmlTextWriter writer = new HtmlTextWriter(sw, "  "))
                {
                    writer.WriteLine("<!DOCTYPE html>");
                    writer.RenderBeginTag(HtmlTextWriterTag.Html);
                    // This runs before the body tag opens, so whatever it writes sits directly
                    // inside the html element ahead of the body.
                    GenerateReportHeaderToHTMLFile(reportStyle, objectSetName, thisRevision, reportOutputFileAndPath, writer, objectSetsOutputHistory);
                    writer.RenderBeginTag(HtmlTextWriterTag.Body);
                    #region Logo and Header

                    // 1. Page header content

                    if (reportStyle.ShowPageHeader)
                    {
                        applyContentToHtmlPageHeaderOrFooter(reportOutputFileAndPath, writer, reportStyle.PageHeaderText, true, objectSetName, thisRevision, reportStyle.ForceUpperCase, objectSetsOutputHistory);
                    }

                    // 2. Single logo if chosen to
                    if (reportStyle.ShowLogo && !string.IsNullOrEmpty(reportStyle.LogoFilePath) && File.Exists(reportStyle.LogoFilePath))
                    {
                        System.Windows.Forms.HorizontalAlignment logoAlign = reportStyle.LogoAlignment;
                        // Any alignment other than Left or Center maps to "Right".
                        switch (logoAlign)
                        {
                            case System.Windows.Forms.HorizontalAlignment.Left:
                                writer.AddAttribute(HtmlTextWriterAttribute.Align, "Left");
                                break;
                            case System.Windows.Forms.HorizontalAlignment.Center:
                                writer.AddAttribute(HtmlTextWriterAttribute.Align, "Center");
                                break;
                            default:
                                writer.AddAttribute(HtmlTextWriterAttribute.Align, "Right");
                                break;
                        }
                        // The align attribute added above attaches to this div, because pending
                        // attributes go on the next tag that is begun.
                        writer.RenderBeginTag(HtmlTextWriterTag.Div);
                        // The image is loaded only to read its pixel width and height and is
                        // disposed straight away.
                        using (System.Drawing.Image img = System.Drawing.Image.FromFile(reportStyle.LogoFilePath))
                        {
                            // The src is the logo path as given and the alt text is the file name.
                            sw.WriteLine(String.Format("<img src=\"{0}\" width=\"{1}\" height=\"{2}\" alt=\"{3}\" />", reportStyle.LogoFilePath,
                                img.Width.ToString(), img.Height.ToString(), Path.GetFileName(reportStyle.LogoFilePath)));
                        }
                        writer.WriteBreak();
                        writer.WriteBreak();
                        writer.RenderEndTag();
                    }


                    #endregion
                    generateReportHeader(reportStyle, objectSetName, thisRevision, reportOutputFileAndPath, null, null,
                        writer, reportOutputType, lStyle, objectSetsOutputHistory);

                    generateReportBodyFromCivil3DContent(lStyle, reportStyle, cvxItems, null, null, writer,
                        reportOutputType, ref timerObjectModified, titleCellText);

                    generateReportFooter(lStyle, reportStyle, objectSetName, thisRevision, reportOutputFileAndPath,
                        null, null, writer, reportOutputType, objectSetsOutputHistory);

                    // The page footer comes after the report footer, so it is the last content in
                    // the body.
                    if (reportStyle.ShowPageFooter)
                    {
                        applyContentToHtmlPageHeaderOrFooter(reportOutputFileAndPath, writer, reportStyle.PageFooterText, false, objectSetName, thisRevision,
                            reportStyle.ForceUpperCase, objectSetsOutputHistory);
                    }
                    // The two end tags close the body first and then html, matching the order in
                    // which they were opened.
                    writer.RenderEndTag(); //end body
                    writer.RenderEndTag(); //end html
                }
            }
        }

    }
}
