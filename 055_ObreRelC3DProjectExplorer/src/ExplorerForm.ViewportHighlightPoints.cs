/*
 * Turns rows selected in the explorer's list views into viewport geometry. The alignment
 * highlighter builds temporary arcs, lines, spline polylines, direction arrows and end ticks for
 * the selected alignment subentities. On key-down it shows them as AutoCAD transient graphics and
 * records each one in transientViewportMarkers; on key-up that same field is handed to
 * NetApi.ClearTransientGraphics, so showing and clearing work as a pair. The get helpers each read
 * one list view's selection, either by row index into a list kept in row order or by the row's
 * Tag, and return its points or runs of points. A right-click on the tab control opens the
 * explorer menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AC = Autodesk.AutoCAD;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AD = Autodesk.AutoCAD.DatabaseServices;
using AG = Autodesk.AutoCAD.Geometry;
using ACGREN = Autodesk.AutoCAD.GraphicsInterface;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Draws or clears the highlight for the subentities selected in listView: each one yields
        /// its own shape, a direction arrow and a tick at each end. Every shape is built on each
        /// call. Only isKeyDown adds them to the viewport; the clearing path never reads them.
        /// </summary>
        private void HighlightViewportByAlignmentEntities(ListView listView, bool isKeyDown)
        {
            // acDoc is read here, before the document check further down, so that check guards
            // only the display step.
            Document acDoc = AcApp.DocumentManager.MdiActiveDocument;
            // This transaction is used only to open the parent alignment for spirals. It is
            // disposed without a commit.
            using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
            {
                // Markers scale with the current view, so arrows and ticks keep a similar
                // on-screen size at any zoom. The divide by five sets the base unit that the tick
                // and arrow sizes multiply.
                double scaleFactor = NetApi.SetMarkerScaleByCurrentViewport(acDoc) / 5.0;
                DBObjectCollection acDBObjColl = new();

                // User selects from the Alignment Entities ListView...
                foreach (var item in listView.SelectedItems)
                {
                    // The direct cast throws InvalidCastException if a selected row's Tag is not a
                    // CvxAlignmentSubEntity.
                    CvxAlignmentSubEntity subEntity = (CvxAlignmentSubEntity)(item as ListViewItem).Tag;
                    // Start and end are flattened to z = 0 so the ticks lie in the plan plane with
                    // the arc and line.
                    Point3d startPoint = new(subEntity.StartPoint.X, subEntity.StartPoint.Y, 0);
                    Point3d endPoint = new(subEntity.EndPoint.X, subEntity.EndPoint.Y, 0);

                    switch (subEntity.SubEntityType)
                    {
                        case CvxAlignmentSubEntityType.Arc:
                            // AutoCAD arcs always sweep counterclockwise from start to end angle.
                            // For a clockwise subentity the end direction therefore feeds the
                            // start angle, and the start direction feeds the end angle. Example:
                            // clockwise with StartDirection 0.5 and EndDirection 0.2 gives
                            // startAngle ≈ 2.94 and endAngle ≈ 2.64.
                            double startAngle = (subEntity.Clockwise == CvxSubEntityIsClockwise.No) ? -subEntity.StartDirection : Math.PI - subEntity.EndDirection;
                            double endAngle = (subEntity.Clockwise == CvxSubEntityIsClockwise.No) ? -subEntity.EndDirection : Math.PI - subEntity.StartDirection;

                            // Math.Abs passes the Arc constructor a non-negative radius whatever
                            // sign the subentity stores.
                            AD.Arc arc = new(new Point3d(subEntity.CenterPoint.X, subEntity.CenterPoint.Y, 0.0),
                                              new AG.Vector3d(0.0, 0.0, 1.0),
                                              Math.Abs(subEntity.Radius), startAngle, endAngle)
                            {
                                Color = preferencesStyle.ContextualHighlightColor.ToAcadColor()
                            };
                            acDBObjColl.Add(arc);
                            // The arrow sits halfway along the arc's length and points along the
                            // chord from start to end, not along the tangent.
                            acDBObjColl.Add(drawAlignmentArrow(subEntity.StartPoint.GetVectorTo(subEntity.EndPoint), arc.GetPointAtDist(arc.Length / 2.0), scaleFactor, preferencesStyle.ContextualHighlightColor.Color));
                            break;
                        case CvxAlignmentSubEntityType.Line:
                            // A two-vertex simple 3D polyline stands for the tangent, matching the
                            // spline polyline used for spirals.
                            Polyline3d line = new(
                                Poly3dType.SimplePoly,
                                new Point3dCollection(new Point3d[] { startPoint, endPoint }),
                                false)
                            {
                                Color = preferencesStyle.ContextualHighlightColor.ToAcadColor()
                            };
                            acDBObjColl.Add(line);
                            acDBObjColl.Add(drawAlignmentArrow(subEntity.StartPoint.GetVectorTo(subEntity.EndPoint), new Point3d(subEntity.MidPoint.X, subEntity.MidPoint.Y, 0.0), scaleFactor, preferencesStyle.ContextualHighlightColor.Color));
                            break;
                        case CvxAlignmentSubEntityType.Spiral:
                            // The alignment comes from the list beside the one being highlighted.
                            // Design subentities pair with lvAlignments, and any other list pairs
                            // with lvObjectSetItems.
                            ListView alignmentListView = (listView == lvAlignmentDesignSubEntities) ? lvAlignments : lvObjectSetItems;
                            using (Autodesk.Civil.DatabaseServices.Alignment acAlign = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(acTrans, alignmentListView, false))
                            {
                                // With no alignment the spiral gets no curve or arrow, but its end
                                // ticks are still added after the switch.
                                if (acAlign != null)
                                {
                                    Point3dCollection acPnt3dColl = new();
                                    acPnt3dColl.Add(new Point3d(subEntity.StartPoint.X, subEntity.StartPoint.Y, 0.0));

                                    // A spiral has no closed form here, so its shape comes from
                                    // the parent alignment at ten-part steps. A Length of zero
                                    // makes the step zero, and then no samples are taken.
                                    double incrementFactor = subEntity.Length / 10.0;
                                    // Example: Length 100, StartStation 0, EndStation 100 gives a
                                    // step of 10. Stations 10 through 90 are sampled, so with the
                                    // two end points the spline has 11 vertices. A negative Length
                                    // also stops the loop, because the step must be positive.
                                    for (double i = subEntity.StartStation + incrementFactor; incrementFactor > 0.0 && i <= (subEntity.EndStation - incrementFactor); i += incrementFactor)
                                    {
                                        double ptX = 0.0, ptY = 0.0;
                                        // Offset 0 places each sample on the alignment's
                                        // centreline at station i.
                                        acAlign.PointLocation(i, 0.0, ref ptX, ref ptY);
                                        acPnt3dColl.Add(new Point3d(ptX, ptY, 0.0));
                                    }

                                    // The exact end point closes the list, so the spline meets the
                                    // adjacent subentity even when the last step falls short of
                                    // EndStation.
                                    acPnt3dColl.Add(new Point3d(subEntity.EndPoint.X, subEntity.EndPoint.Y, 0.0));

                                    // A cubic spline polyline smooths the sampled points into a
                                    // curve instead of a chain of chords.
                                    Polyline3d poly3d = new(Poly3dType.CubicSplinePoly, acPnt3dColl, false)
                                    {
                                        Color = preferencesStyle.ContextualHighlightColor.ToAcadColor()
                                    };

                                    acDBObjColl.Add(poly3d);
                                    acDBObjColl.Add(drawAlignmentArrow(subEntity.StartPoint.GetVectorTo(subEntity.EndPoint), poly3d.GetPointAtDist(poly3d.Length / 2.0), scaleFactor, preferencesStyle.ContextualHighlightColor.Color));
                                }
                            }
                            break;
                    }

                    // The ticks are added for every subentity type and for any type the switch
                    // does not handle.
                    acDBObjColl.Add(drawAlignmentTick(subEntity.StartDirection, startPoint, scaleFactor, preferencesStyle.ContextualHighlightColor.Color));
                    acDBObjColl.Add(drawAlignmentTick(subEntity.EndDirection, endPoint, scaleFactor, preferencesStyle.ContextualHighlightColor.Color));
                }

                // With no open or active document the method returns before adding or clearing
                // anything.
                if (AcApp.DocumentManager.Count == 0 || AcApp.DocumentManager.MdiActiveDocument == null) { return; }

                // The document is locked and a second transaction is started around both adding
                // and clearing, and that transaction is committed at the end.
                using (acDoc.LockDocument())
                using (Transaction openAutoCADTrans = acDoc.Database.TransactionManager.StartTransaction())
                using (var transMar = ACGREN.TransientManager.CurrentTransientManager)
                {
                    if (isKeyDown)
                    {
                        // An empty viewport list is passed to AddTransient, which draws the
                        // transient in all viewports.
                        IntegerCollection viewportIds = new();

                        foreach (DBObject dbObj in acDBObjColl)
                        {
                            // Each marker is recorded before it is shown, so a later call without
                            // isKeyDown can hand the whole set to ClearTransientGraphics.
                            transientViewportMarkers.Add(dbObj);
                            transMar.AddTransient(dbObj, NetApi.TransientMode, 128, viewportIds);
                        }
                    }
                    else
                    {
                        NetApi.ClearTransientGraphics(openAutoCADTrans, transMar, transientViewportMarkers);
                    }

                    openAutoCADTrans.Commit();
                }
            }
        }

        private static AD.Line drawAlignmentTick(double ptDirection, Point3d ptLocation, double scaleFactor, Color lineColor)
        {
            // The negated direction matches the angle convention used for the arc start and end
            // angles above.
            Vector3d normalVector = new(Math.Cos(-ptDirection), Math.Sin(-ptDirection), 0.0);

            AD.Line tickLine = new(ptLocation + normalVector * scaleFactor, ptLocation + -normalVector * scaleFactor)
            {
                Color = AC.Colors.Color.FromColor(lineColor)
            };

            return tickLine;
        }

        /// <summary>
        /// Builds a closed triangle pointing along vector. Its tip is 1.5 × scaleFactor ahead of
        /// insertPoint, and its base is 1.5 × scaleFactor behind it and 2 × scaleFactor wide.
        /// </summary>
        private static AD.Polyline drawAlignmentArrow(AG.Vector2d vector, Point3d insertPoint, double scaleFactor, Color lineColor)
        {
            // Only the perpendicular's angle is used. The base corners are placed symmetrically,
            // so either perpendicular gives the same pair.
            double invertAngle = vector.GetPerpendicularVector().Angle;

            // A is the tip and B is the centre of the base. Example: vector (1,0), insertPoint at
            // the origin, scale 1 gives A (1.5,0) and B (−1.5,0).
            Point3d arrowPointA = insertPoint + (new Vector3d(vector.X, vector.Y, 0.0).GetNormal() * (scaleFactor * 1.50));
            Point3d arrowPointB = insertPoint - (new Vector3d(vector.X, vector.Y, 0.0).GetNormal() * (scaleFactor * 1.50));

            Vector3d chevronDirection = new(Math.Cos(invertAngle), Math.Sin(invertAngle), 0.0);

            // In that example C is (−1.5,1) and D is (−1.5,−1).
            Point3d arrowPointC = arrowPointB + (chevronDirection * scaleFactor);
            Point3d arrowPointD = arrowPointB + (-chevronDirection * scaleFactor);

            Point2d chevronPoint = new(arrowPointA.X, arrowPointA.Y);
            // Each vertex is inserted at index 0, so the final order is tip, D, C, and Closed
            // joins C back to the tip.
            AD.Polyline chevronML = new(3);
            chevronML.AddVertexAt(0, new Point2d(arrowPointC.X, arrowPointC.Y), 0.0, 0.0, 0.0);
            chevronML.AddVertexAt(0, new Point2d(arrowPointD.X, arrowPointD.Y), 0.0, 0.0, 0.0);
            chevronML.AddVertexAt(0, chevronPoint, 0.0, 0.0, 0.0);
            chevronML.Closed = true;
            chevronML.Color = AC.Colors.Color.FromColor(lineColor);

            return chevronML;
        }

        /// <summary>
        /// Reads each selected row index as an index into samplesList, so the list must follow the
        /// ListView's row order. An index beyond it throws ArgumentOutOfRangeException. Z comes
        /// from the sample's Elevation.
        /// </summary>
        private static Point3dCollection getAlignmentStationSamplePointsFromSelectedIndices(ListView listView, List<CvxAlignmentStationSample> samplesList)
        {
            Point3dCollection point3Ds = new();

            foreach (int sel in listView.SelectedIndices)
            {
                point3Ds.Add(new Point3d(samplesList[sel].Coordinate.X, samplesList[sel].Coordinate.Y, samplesList[sel].Elevation));
            }

            return point3Ds;
        }

        /// <summary>
        /// Returns all points of every selected corridor line as one flat collection, in selection
        /// order.
        /// </summary>
        private static Point3dCollection getPointsFromCorridorFeatureLinesFromSelectedIndices(ListView listView, List<CvxCorridorLine> linesList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxCorridorLine corridorLine = linesList[selectedIndex];

                // A baseline with no stored points is passed to ExtractCorridorBaselinePoints
                // before its Points are read. Other lines with no points add nothing.
                if (corridorLine.IsBaseline && corridorLine.Points.Count == 0)
                {
                    NetApi.ExtractCorridorBaselinePoints(corridorLine);
                }

                foreach (var point in corridorLine.Points)
                {
                    point3Ds.Add(point);
                }
            }

            return point3Ds;
        }

        /// <summary>
        /// Splits each selected line into runs of points that end at its LineBreaks indices and
        /// drops any run under two points, so every returned run can be drawn as a line.
        /// </summary>
        private static List<Point3dCollection> getCorridorFeatureLineSegmentsFromSelectedIndices(ListView listView, List<CvxCorridorLine> linesList)
        {
            List<Point3dCollection> point3DsCollChunks = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxCorridorLine corridorLine = linesList[selectedIndex];

                if (corridorLine.IsBaseline && corridorLine.Points.Count == 0)
                {
                    NetApi.ExtractCorridorBaselinePoints(corridorLine);
                }

                // A line with no breaks becomes one run holding all its points.
                if (corridorLine.LineBreaks.Count == 0)
                {
                    Point3dCollection point3Ds = new();

                    foreach (var point in corridorLine.Points)
                    {
                        point3Ds.Add(point);
                    }

                    point3DsCollChunks.Add(point3Ds);
                }
                else
                {
                    // Example: 10 points with LineBreaks [3, 9] gives runs 0–3 and 4–9, because
                    // each run includes its break index and the next starts just after it.
                    int start = 0;

                    foreach (var breakPointIndex in corridorLine.LineBreaks)
                    {
                        // A break at or before start, such as a break at 0 or a repeated index,
                        // makes no run, but start still moves past it.
                        if (breakPointIndex > start)
                        {
                            Point3dCollection point3Ds = new();

                            for (int i = start; i <= breakPointIndex; i++)
                            {
                                point3Ds.Add(corridorLine.Points[i]);
                            }

                            point3DsCollChunks.Add(point3Ds);
                        }

                        start = breakPointIndex + 1;
                    }
                }
            }

            // The loop walks backward, so RemoveAt does not shift entries that are still to be
            // checked.
            for (int i = point3DsCollChunks.Count - 1; i >= 0; i--)
            {
                if (point3DsCollChunks[i].Count < 2)
                {
                    point3DsCollChunks.RemoveAt(i);
                }
            }

            return point3DsCollChunks;
        }

        /// <summary>
        /// Copies the stored coordinate of each selected row, by index, from pointsList in row
        /// order.
        /// </summary>
        private static Point3dCollection getSiteFeatureLinePointsFromSelectedIndices(ListView listView, List<CvxSiteFeatureLinePoint> pointsList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                point3Ds.Add(pointsList[selectedIndex].Coordinate);
            }

            return point3Ds;
        }

        /// <summary>
        /// Reads each selected row's Tag as a CvxCorridorLinePoint. Any other Tag type throws
        /// InvalidCastException.
        /// </summary>
        private static Point3dCollection getCorridorFeatureLinePointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(((CvxCorridorLinePoint)item.Tag).Coordinate);
            }

            return point3Ds;
        }

        /// <summary>
        /// Adds two points per selected subentity, start then end, both flattened to z = 0.
        /// </summary>
        private static Point3dCollection getAlignmentSubEntityPointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(new Point3d(((CvxAlignmentSubEntity)item.Tag).StartPoint.X, ((CvxAlignmentSubEntity)item.Tag).StartPoint.Y, 0.0));
                point3Ds.Add(new Point3d(((CvxAlignmentSubEntity)item.Tag).EndPoint.X, ((CvxAlignmentSubEntity)item.Tag).EndPoint.Y, 0.0));
            }

            return point3Ds;
        }

        /// <summary>
        /// PI locations are flattened to z = 0.
        /// </summary>
        private static Point3dCollection getAlignmentDesignPIPointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(new Point3d(((CvxAlignmentPI)item.Tag).Location.X, ((CvxAlignmentPI)item.Tag).Location.Y, 0.0));
            }

            return point3Ds;
        }

        /// <summary>
        /// Critical station locations are flattened to z = 0.
        /// </summary>
        private static Point3dCollection getSuperelevationCriticalStationPointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(new Point3d(((CvxSuperelevationCriticalStation)item.Tag).Location.X, ((CvxSuperelevationCriticalStation)item.Tag).Location.Y, 0.0));
            }

            return point3Ds;
        }

        /// <summary>
        /// Tags are type-tested, so rows of any other type are skipped. Curves and transition
        /// regions add their start and end, and critical stations add one location, all at z = 0.
        /// </summary>
        private static Point3dCollection getCantCurvePointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                if (item.Tag is CvxCantCurve)
                {
                    Point2d startPoint = (item.Tag as CvxCantCurve).StartPoint;
                    point3Ds.Add(new Point3d(startPoint.X, startPoint.Y, 0.0));

                    Point2d endPoint = (item.Tag as CvxCantCurve).EndPoint;
                    point3Ds.Add(new Point3d(endPoint.X, endPoint.Y, 0.0));
                }
                else if (item.Tag is CvxCantTransitionRegion)
                {
                    Point2d startPoint = (item.Tag as CvxCantTransitionRegion).StartPoint;
                    point3Ds.Add(new Point3d(startPoint.X, startPoint.Y, 0.0));

                    Point2d endPoint = (item.Tag as CvxCantTransitionRegion).EndPoint;
                    point3Ds.Add(new Point3d(endPoint.X, endPoint.Y, 0.0));
                }
                else if (item.Tag is CvxCantCriticalStation)
                {
                    Point2d location = (item.Tag as CvxCantCriticalStation).Location;
                    point3Ds.Add(new Point3d(location.X, location.Y, 0.0));
                }
            }

            return point3Ds;
        }

        /// <summary>
        /// Unlike the alignment helpers, the profile entity coordinates are added as stored, with
        /// no flattening.
        /// </summary>
        private static Point3dCollection getProfileDesignEntityPointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(((CvxProfileEntity)item.Tag).StartCoordinate);
                point3Ds.Add(((CvxProfileEntity)item.Tag).EndCoordinate);
            }

            return point3Ds;
        }

        private static Point3dCollection getProfileDesignPVIPointsFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(((CvxProfilePVI)item.Tag).Coordinate);
            }

            return point3Ds;
        }

        /// <summary>
        /// Adds the stored coordinate of each selected block reference row.
        /// </summary>
        private static Point3dCollection getBlockReferencesFromSelectedItems(ListView listView)
        {
            Point3dCollection point3Ds = new();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                point3Ds.Add(((CvxBlockReference)item.Tag).Coordinate);
            }

            return point3Ds;
        }

        /// <summary>
        /// Adds each selected segment's start and end coordinates, so the result holds two points
        /// per segment.
        /// </summary>
        private static Point3dCollection getSiteParcelSegmentsFromSelectedIndices(ListView listView, List<CvxSiteParcelSegment> segmentsList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxSiteParcelSegment parcelSegment = segmentsList[selectedIndex];
                point3Ds.Add(parcelSegment.StartCoordinate);
                point3Ds.Add(parcelSegment.EndCoordinate);
            }

            return point3Ds;
        }

        /// <summary>
        /// Adds one coordinate per selected row, indexed into pointsList.
        /// </summary>
        private static Point3dCollection getCatchmentBoundaryPointsFromSelectedIndices(ListView listView, List<CvxCatchmentBdryPoint> pointsList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxCatchmentBdryPoint bdryPoint = pointsList[selectedIndex];
                point3Ds.Add(bdryPoint.Coordinate);
            }

            return point3Ds;
        }

        private static Point3dCollection getSampleLineSectionPointsFromSelectedIndices(ListView listView, List<CvxSampleLineSectionPoint> pointsList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxSampleLineSectionPoint sampleLineSection = pointsList[selectedIndex];
                // Takes plan X and Y from Coordinate, and Z from the Y of OffsetElevation.
                point3Ds.Add(new Point3d(sampleLineSection.Coordinate.X, sampleLineSection.Coordinate.Y, sampleLineSection.OffsetElevation.Y));
            }

            return point3Ds;
        }

        /// <summary>
        /// Invalid triangles add nothing. Each valid one adds its three vertex coordinates in
        /// order, so the flat result holds three points per valid triangle.
        /// </summary>
        private static Point3dCollection getTrianglePointsFromSelectedIndices(ListView listView, List<CvxSurfaceTriangle> trianglesList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxSurfaceTriangle triangle = trianglesList[selectedIndex];

                if (triangle.IsValid)
                {
                    point3Ds.Add(triangle.Vertex1Coordinate);
                    point3Ds.Add(triangle.Vertex2Coordinate);
                    point3Ds.Add(triangle.Vertex3Coordinate);
                }
            }

            return point3Ds;
        }

        /// <summary>
        /// Invalid cells add nothing. Each valid one adds four vertex coordinates, in the order the
        /// four lines below list them.
        /// </summary>
        private static Point3dCollection getCellPointsFromSelectedIndices(ListView listView, List<CvxSurfaceCell> cellsList)
        {
            Point3dCollection point3Ds = new();

            foreach (int selectedIndex in listView.SelectedIndices)
            {
                CvxSurfaceCell cell = cellsList[selectedIndex];

                if (cell.IsValid)
                {
                    point3Ds.Add(cell.VertexBlCoordinate);
                    point3Ds.Add(cell.VertexTlCoordinate);
                    point3Ds.Add(cell.VertexTrCoordinate);
                    point3Ds.Add(cell.VertexBrCoordinate);
                }
            }

            return point3Ds;
        }

        private void tCtrlExplorerForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Cursor.Position is in screen coordinates. e.Location would be relative to the
                // tab control.
                tabControlExplorerMenu.Show(Cursor.Position);
            }
        }
    }
}
