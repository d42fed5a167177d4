/*
 * Draws the pressure pipe run profile view onto a picture box canvas and holds two network view
 * menu handlers. redrawPressureView checks the active tab, the pane layout, the selection state
 * and the station and elevation ranges, then works out pixel scales from the canvas width. It
 * gathers screen points through the Get helpers and paints layers through the Draw helpers in a
 * fixed order. Every model station and elevation is turned into pixels by CvxViewerTools around
 * the midpoint of the shown range, anchored at the pan origin. The helpers share form state: the
 * pressureView_ ranges, profile samples, pipe segments and fittings, and the focused list view
 * whose selected rows are drawn in the primary colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
   internal partial class ExplorerForm : Form
   {
      private void mnNvPanToCenter_Click(object sender, EventArgs e)
      {
         // Resetting the stored drag origin to the centre of the network picture box undoes any
         // panning, and the redraw then uses that point as its origin.
         networkView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxNetworkView.Width, pBoxNetworkView.Height);
         redrawNetworkView(networkView_DragCoords, false);
      }

      private void mnNvOptions_Click(object sender, EventArgs e)
      {
         // The styles are passed by ref, so the preferences form can replace the objects this form
         // holds; the first argument names the tab page to open on.
         showPreferencesForm("tPagePipeNetworks", ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
      }

      private void redrawPressureView(int[] pSpaceOrigin, bool isToClipboard)
      {
         // Refresh runs before any early return, so the control repaints even when this method
         // then draws nothing.
         pBoxPressureView.Refresh();
         // Drawing is skipped when the pressure tab is not shown, or when the chosen pane layout
         // leaves out the view pane.
         if (tCtrlExplorerForm.SelectedTab != tPagePressureNetworks) return;

         CvxUiLayouts.PressureNetworksPanesLayout uiLayout = preferencesStyle.UiPaneLayoutPressureNetworks;
         if (uiLayout == CvxUiLayouts.PressureNetworksPanesLayout.PressureNetworksAndPartsOnly ||
             uiLayout == CvxUiLayouts.PressureNetworksPanesLayout.PressureNetworksOnly) return;
         // From here on, every exit path hands g to the error helper or disposes it, because the
         // canvas graphics object owns a drawing resource.
         CvxViewerTools.InitializeViewerCanvas(pBoxPressureView, out Graphics g, out Bitmap b, preferencesStyle.PressureViewBackgroundColor.Color, isToClipboard, views_SmoothingMode);

         // Handle reporting of ui issues
         if (lvPressureNetworks.SelectedItems.Count > 1)
         {
            // The checks run in order, and the first one that matches writes its message on the
            // canvas. With no network selected, the three selection checks are skipped and only
            // the range checks apply.
            displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.PressureViewTextColor.Color, Localizer.GetString("EXUI_PressureView_Multiple_networks_are_selected"));
            return;
         }
         else if (lvPressureNetworks.SelectedItems.Count == 1 && pressurePipeRuns_forMainUI.Count == 0)
         {
            displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.PressureViewTextColor.Color, Localizer.GetString("EXUI_PressureView_no_pipe_runs"));
            return;
         }
         else if (lvPressureNetworks.SelectedItems.Count == 1 && ddPressurePipeRun.Tag == null)
         {
            displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.PressureViewTextColor.Color, Localizer.GetString("EXUI_PressureView_select_a_pipe_run"));
            return;
         }
         else if (pressureView_EndStation <= pressureView_StartStation)
         {
            // A zero or reversed station span would put the start and end axis lines on the same
            // or swapped pixels.
            displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.PressureViewTextColor.Color, Localizer.GetString("EXUI_PressureView_Pipe_run_length_is_invalid"));
            return;
         }
         else if (pressureView_MaxElevation <= pressureView_MinElevation)
         {
            // The elevation check reuses the profile view's message key.
            displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.PressureViewTextColor.Color, Localizer.GetString("EXUI_ProfileView_Invalid_elevation_range_detected"));
            return;
         }

         #region Setup

         // Setting up ui scale
         double msStationMid = pressureView_StartStation + (pressureView_EndStation - pressureView_StartStation) / 2;
         // The two midpoints are the model values placed at the pan origin. For example, stations
         // 100 to 300 give a midpoint of 200, and elevations 40 to 60 give 50.
         double msElevationMid = pressureView_MinElevation + (pressureView_MaxElevation - pressureView_MinElevation) / 2;

         // Element 0 of the origin is the horizontal pixel position and element 1 the vertical
         // one; panning moves these values.
         int psCenterStationOrigin = pSpaceOrigin[0];
         int psCenterElevationOrigin = pSpaceOrigin[1];

         // Pixels per model unit across the canvas, with 100 px held back as a margin. A 900 px
         // wide box showing a length of 400 gives (900 - 100) / 400 = 2.
         double lengthToDisplay = (pBoxPressureView.Width - 100) / pressureView_Length;
         double psScaleFactorH = lengthToDisplay * pressureView_HorizontalScale;
         // The vertical factor is the horizontal factor times the exaggeration preference. With a
         // horizontal scale of 1 and an exaggeration of 10, the factors are 2 and 20 px per unit.
         double psScaleFactorV = lengthToDisplay * pressureView_HorizontalScale * preferencesStyle.PressureViewScaleExaggeration;
         // The negated test also catches NaN. A canvas narrower than 100 px or a zero length gives
         // a factor that is not positive, and the method then stops with nothing drawn.
         if (!(psScaleFactorH > 0) || !(psScaleFactorV > 0))
         {
            g.Dispose();
            return;
         }

         // These two pixel x positions are used only by the axis lines.
         int psStationStart = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pressureView_StartStation, msStationMid, psScaleFactorH);
         int psStationEnd = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pressureView_EndStation, msStationMid, psScaleFactorH);

         CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pressureView_MaxElevation, msElevationMid, psScaleFactorV);

         double spacingHorizAxis = preferencesStyle.PressureViewGridSpacingHorizAxis;
         double spacingVertAxis = preferencesStyle.PressureViewGridSpacingVertAxis;

         // Both spacings are doubled together until each grid step is at least 30 px on screen,
         // which keeps their ratio. With spacing 10 and a vertical factor of 2, a step is 20 px,
         // so it doubles once to spacing 20 and 40 px.
         while (spacingVertAxis * psScaleFactorV < 30 ||
                spacingHorizAxis * psScaleFactorH < 30)
         {
            spacingHorizAxis *= 2;
            spacingVertAxis *= 2;
         }

         // The primary colour marks parts selected in the focused list, and the secondary colour
         // marks all other parts.
         Color pressureViewAtDataColor = preferencesStyle.PressureViewPrimaryPartColor.Color;
         Color pressureViewAgedPressureColor = preferencesStyle.PressureViewSecondaryPartColor.Color;

         // Preparing for drawing
         List<PointF> alignmentEntityPoints = GetPressureViewAlignmentEntityPoints(msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
         // Each list starts with one empty segment, so the helpers can always add to the last
         // inner list without checking for an empty outer list.
         List<List<PointF>> referenceProfilePoints = new List<List<PointF>> { new() };
         List<List<PointF>> pipeRunprofilePoints = new List<List<PointF>> { new() };
         List<List<PointF>> surfaceProfilePoints = new() { new() };
         // Each slope label pairs a slope value with two pixel points: the start and end of the
         // stretch it describes.
         List<KeyValuePair<double, List<PointF>>> profileSlopeLabels = new();
         GetPressureViewPipeRunPoints(msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, ref referenceProfilePoints, ref pipeRunprofilePoints, ref surfaceProfilePoints, ref profileSlopeLabels);
         List<List<PointF>> comparedPoints = GetPressureViewComparedPoints(msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);

         // Ignore any associated parts/structures when the network is selected
         List<ObjectId> currentPartIds = new();
         // Only when a list view has focus are its selected rows collected. With none, the list
         // stays empty and every part is drawn in the secondary colour.
         if (pressureView_FocussedListView != null) currentPartIds = GetPressureViewPartIds();

         #endregion Setup

         #region Drawing

         // The order of these calls sets the layering, since each one paints over the ones before
         // it. The grid lies at the bottom, primary parts cover secondary ones, and the text is
         // drawn last.
         DrawPressureViewGrid(pSpaceOrigin, g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, spacingHorizAxis, spacingVertAxis);
         DrawPressureViewOrdinates(g, alignmentEntityPoints);
         DrawPressureViewPipeRunProfile(g, pipeRunprofilePoints);
         DrawPressureViewReferenceProfile(g, referenceProfilePoints);
         DrawPressureViewSlopeText(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, profileSlopeLabels);
         DrawPressureViewSurfaceProfile(g, surfaceProfilePoints);
         DrawPressureViewComparedProfile(g, comparedPoints);
         DrawPressureViewAxis(g, psStationStart, psStationEnd);
         DrawPressureViewPipeCenterlines(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
         DrawPressureViewSecondaryParts(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, pressureViewAgedPressureColor, currentPartIds);
         DrawPressureViewPrimaryParts(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, pressureViewAtDataColor, currentPartIds);
         DrawPressureViewFittingsAndAppurtenances(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, pressureViewAtDataColor, pressureViewAgedPressureColor, currentPartIds);
         DrawPressureViewHighlightedPoints(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
         DrawPressureViewText(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, spacingHorizAxis, spacingVertAxis);

         #endregion Drawing

         // For clipboard output the finished bitmap is assigned to the picture box image; in both
         // cases the graphics object is then disposed.
         if (isToClipboard) pBoxPressureView.Image = b;
         g.Dispose();
      }

      /// <summary>
      /// Builds the compared elevation line as a list of segments. A NaN compared elevation closes
      /// the current segment, so the line is not drawn across gaps. For example, Z values 5, NaN,
      /// 6, 7 give [[p0], [p2, p3]]; the drawing step later skips the one-point segment.
      /// </summary>
      private List<List<PointF>> GetPressureViewComparedPoints(double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
      {
         List<List<PointF>> points = new() { new() };

         foreach (CvxPressurePipeRunSample pSample in pressurePipeRunSamples_forMainUI)
         {
            if (double.IsNaN(pSample.ComparedZ))
            {
               points.Add(new List<PointF>());
               continue;
            }

            PointF p = new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pSample.Station, msStationMid, psScaleFactorH),
                           (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pSample.ComparedZ, msElevationMid, psScaleFactorV));
            // The outer list is never empty, so Count - 1 always points at the open segment.
            points[points.Count - 1].Add(p);
         }

         return points;
      }

      /// <summary>
      /// Only the first profile's station samples are used. Each tangent, start or end point of the
      /// alignment geometry becomes a pixel point at the top elevation of the range, and the
      /// ordinates are drawn from there.
      /// </summary>
      private List<PointF> GetPressureViewAlignmentEntityPoints(double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
      {
         List<PointF> points = new();

         if (pressureView_StationSamples.Count > 0)
         {
            KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>> stationSamples = pressureView_StationSamples[0];
            foreach (CvxAlignmentStationSample sample in stationSamples.Value)
            {
               if (sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointGeneric ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointTanTan ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointTanCurve ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointCurveTan ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointCurveCompCurve ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointCurveRevCurve ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointTanSpiral ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointSpiralTan ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointCurveSpiral ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointSpiralCurve ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointSpiralCompSpiral ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentTangentPointSpiralRevSpiral ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentStartPoint ||
                   sample.AlignmentPointType == CvxAlignmentPointType.AlignmentEndPoint)
               {
                  PointF p = new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, sample.Station, msStationMid, psScaleFactorH),
                                 (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pressureView_MaxElevation, msElevationMid, psScaleFactorV));

                  points.Add(p);
               }
            }
         }

         return points;
      }

      private List<ObjectId> GetPressureViewPartIds()
      {
         // The helper gives the IDs of the selected items. Each branch below then adds the IDs of
         // the selected rows by index from the backing list of the matching view, so those lists
         // must keep the same order as the rows they fill. Callers only use Contains, so an ID
         // added twice has no effect.
         List<ObjectId> ids = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(pressureView_FocussedListView);
         if (pressureView_FocussedListView == lvPressureFittings)
            foreach (int index in lvPressureFittings.SelectedIndices)
               ids.Add(pressureFittings_forMainUI[index].ObjectId);

         if (pressureView_FocussedListView == lvPressurePipes)
            foreach (int index in lvPressurePipes.SelectedIndices)
               ids.Add(pressurePipes_forMainUI[index].ObjectId);

         if (pressureView_FocussedListView == lvPressureAppurtenances)
            foreach (int index in lvPressureAppurtenances.SelectedIndices)
               ids.Add(pressureAppurtenances_forMainUI[index].ObjectId);

         if (pressureView_FocussedListView == lvPressurePipeRunSamples)
            foreach (int index in lvPressurePipeRunSamples.SelectedIndices)
               ids.Add(pressurePipeRunSamples_forMainUI[index].ObjectId);

         return ids;
      }

      /// <summary>
      /// Sorts each profile's samples into pipe run, reference or surface segments. A profile
      /// matching the pipe run profile is handled and then skipped by continue, so it never reaches
      /// the surface check. A reference profile falls through, so it is also drawn as a surface if
      /// it is of type EG.
      /// </summary>
      private void GetPressureViewPipeRunPoints(double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, ref List<List<PointF>> referenceProfilePoints, ref List<List<PointF>> pipeRunProfilePoints, ref List<List<PointF>> surfaceProfilePoints, ref List<KeyValuePair<double, List<PointF>>> profileSlopeLabels)
      {
         // With no pipe run chosen, every output list stays as the single empty segment it came
         // with.
         if (ddPressurePipeRun.Tag == null) return;
         CvxPressurePipeRun pipeRun = (CvxPressurePipeRun)ddPressurePipeRun.Tag;
         
         // Get all the profile points, start a new segment after each profile end point
         foreach (KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>> examinedProfile in pressureView_StationSamples)
         {
            ObjectId profileId = examinedProfile.Key.Key;
            ProfileType profileType = examinedProfile.Key.Value;
            List<CvxAlignmentStationSample> stationSamples = examinedProfile.Value;
            // Samples of profiles whose ID is not valid are ignored.
            if (!NetApi.IsValidObjectId(profileId)) continue;

            if (preferencesStyle.PressureViewShowPipeRunProfile && profileId == pipeRun.ProfileId)
            {
               foreach (CvxAlignmentStationSample sample in stationSamples)
               {
                  // Samples with a NaN elevation are dropped without closing the segment, so the
                  // points on either side are joined directly.
                  if (double.IsNaN(sample.Elevation)) continue;

                  PointF p = new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, sample.Station, msStationMid, psScaleFactorH),
                                  (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, sample.Elevation, msElevationMid, psScaleFactorV));

                  pipeRunProfilePoints[pipeRunProfilePoints.Count - 1].Add(p);
                  // The end point is added to the current segment before a new segment is opened,
                  // so each segment stops at its own profile's end.
                  if (sample.ProfilePointType == CvxProfilePointType.ProfileEndPoint)
                     pipeRunProfilePoints.Add(new List<PointF>());
               }
               continue;
            }
            else if (preferencesStyle.PressureViewShowReferenceProfile && profileId == pipeRun.ReferenceProfileId)
            {
               foreach (CvxAlignmentStationSample sample in stationSamples)
               {
                  if (double.IsNaN(sample.Elevation)) continue;

                  PointF p = new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, sample.Station, msStationMid, psScaleFactorH),
                                  (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, sample.Elevation, msElevationMid, psScaleFactorV));

                  referenceProfilePoints[referenceProfilePoints.Count - 1].Add(p);
                  if (sample.ProfilePointType == CvxProfilePointType.ProfileEndPoint)
                     referenceProfilePoints.Add(new List<PointF>());
               }

               // At least two samples are needed to form a pair for a slope label.
               if (preferencesStyle.PressureViewShowText && stationSamples.Count >= 2)
               {
                  // Add profile text
                  for (int pCount = 0; pCount < stationSamples.Count - 1; pCount++)
                  {
                     // Sample i is paired with sample i + 1 unless i is a profile end point, so no
                     // label spans the break between two profiles.
                     if (stationSamples[pCount].ProfilePointType != CvxProfilePointType.ProfileEndPoint)
                     {
                        Point2d ptStart = new(stationSamples[pCount].Station, stationSamples[pCount].Elevation);
                        Point2d ptEnd = new(stationSamples[pCount + 1].Station, stationSamples[pCount + 1].Elevation);

                        List<PointF> profileLabelPoints = new List<PointF>();

                        profileLabelPoints.Add(new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, ptStart.X, msStationMid, psScaleFactorH),
                                         (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, ptStart.Y, msElevationMid, psScaleFactorV)));
                        profileLabelPoints.Add(new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, ptEnd.X, msStationMid, psScaleFactorH),
                                         (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, ptEnd.Y, msElevationMid, psScaleFactorV)));

                        // The slope is elevation change over station change, with the sign
                        // flipped. From (100, 50) to (200, 48): -((48 - 50) / (200 - 100)) = 0.02,
                        // so a falling grade gives a positive value.
                        double profileSlope = -((ptEnd.Y - ptStart.Y) / (ptEnd.X - ptStart.X));
                        if (profileSlopeLabels.Count > 0)
                        {
                           // When the slope matches the previous label within the tolerance, that
                           // label's end point is moved to this pair's end instead of adding a new
                           // label. For example, two pairs of slope 0.02 over stations 100 to 200
                           // and 200 to 300 give one label from 100 to 300.
                           if (CvxUtilities.IsDifferenceMinimal(profileSlopeLabels[profileSlopeLabels.Count - 1].Key, profileSlope))
                           {
                              List<PointF> extentPoints = profileSlopeLabels[profileSlopeLabels.Count - 1].Value;
                              extentPoints[1] = profileLabelPoints[1];
                              // KeyValuePair cannot be changed in place, so the entry is rebuilt
                              // with the newest slope and the widened points.
                              profileSlopeLabels[profileSlopeLabels.Count - 1] = new KeyValuePair<double, List<PointF>>(profileSlope, extentPoints);
                              continue;
                           }
                        }

                        profileSlopeLabels.Add(new KeyValuePair<double, List<PointF>>(profileSlope, profileLabelPoints));
                     }
                  }
               }
            }

            // Every EG profile feeds the surface line whether or not it was also used as the
            // reference profile. Nothing here or in its draw method checks a display preference.
            if (profileType == ProfileType.EG)
            {
               foreach (CvxAlignmentStationSample sample in stationSamples)
               {
                  if (double.IsNaN(sample.Elevation)) continue;

                  PointF p = new((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, sample.Station, msStationMid, psScaleFactorH),
                                  (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, sample.Elevation, msElevationMid, psScaleFactorV));

                  surfaceProfilePoints[surfaceProfilePoints.Count - 1].Add(p);
                  if (sample.ProfilePointType == CvxProfilePointType.ProfileEndPoint)
                     surfaceProfilePoints.Add(new List<PointF>());
               }
            }
         }
      }

      private void DrawPressureViewOrdinates(Graphics g, List<PointF> alignmentEntityPoints)
      {
         // The ordinates share the centreline toggle and colour.
         if (!preferencesStyle.PressureViewShowCenterlines) return;
         using Pen pressureViewOrdinatesPen = new Pen(preferencesStyle.PressureViewCentrelinesColor.Color);

         // Each tangent point gets a vertical line from its pixel to the top of the canvas, the
         // height being passed as the limit.
         CvxViewerTools.DrawVerticalOrdinatesToTopOfCanvas(g, pressureViewOrdinatesPen, new() { alignmentEntityPoints }, pBoxPressureView.Height);
      }

      private void DrawPressureViewComparedProfile(Graphics g, List<List<PointF>> comparedPoints)
      {
         using Pen comparedProfilePen = new Pen(preferencesStyle.PressureViewComparedObjectColor.Color);
         // Dashes are 5 px drawn and 3 px left blank, the same pattern the surface line uses.
         comparedProfilePen.DashPattern = new float[] { 5F, 3F, 5F, 3F };
         // DrawLines needs at least two points, so segments with fewer are skipped; single points
         // made by NaN breaks stay invisible.
         foreach (List<PointF> points in comparedPoints)
            if (points.Count > 1)
               g.DrawLines(comparedProfilePen, points.ToArray());
      }

      private void DrawPressureViewSurfaceProfile(Graphics g, List<List<PointF>> surfaceProfilePoints)
      {
         using Pen surfaceProfilePen = new Pen(preferencesStyle.PressureViewReferenceSurfaceColor.Color);
         surfaceProfilePen.DashPattern = new float[] { 5F, 3F, 5F, 3F };
         foreach (List<PointF> points in surfaceProfilePoints)
            if (points.Count > 1)
               g.DrawLines(surfaceProfilePen, points.ToArray());
      }

      private void DrawPressureViewSlopeText(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, List<KeyValuePair<double, List<PointF>>> profileSlopeLabels)
      {
         // Requires both the text and the reference profile settings, which are the same
         // conditions under which the labels were collected.
         if (!preferencesStyle.PressureViewShowText || !preferencesStyle.PressureViewShowReferenceProfile) return;
         using SolidBrush textBrush = new SolidBrush(preferencesStyle.PressureViewTextColor.Color);
         using StringFormat drawFormat = new StringFormat();

         foreach (KeyValuePair<double, List<PointF>> profileSlopeLabel in profileSlopeLabels)
         {
            // Each label shows its stored slope, formatted with the explorer UI layout style, and
            // is placed along the two points of its stretch.
            string slopeValue = CvxUtilities.ConvertPipeSlopeToFormattedString(profileSlopeLabel.Key, layoutStyle_explorerUI);
            CvxViewerTools.InsertSlopedTextBetweenPoints(g, slopeValue, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, textBrush, drawFormat, profileSlopeLabel.Value, fontProfileViews, -8);
         }
      }

      private void DrawPressureViewReferenceProfile(Graphics g, List<List<PointF>> referenceProfilePoints)
      {
         if (!preferencesStyle.PressureViewShowReferenceProfile) return;
         using Pen graphPen_ReferenceProfile = new Pen(preferencesStyle.PressureViewReferenceProfileColor.Color);
         // The value is used as a half height, so each tick runs that far above and below the
         // point. A tick size of 4 gives an 8 px tick.
         float halfSizeOfGraphSegmentJoiner = preferencesStyle.PressureViewTickSize;


         // Vertical tick segments at defined start/stop
         foreach (List<PointF> points in referenceProfilePoints)
            foreach (PointF pt in points)
               g.DrawLine(graphPen_ReferenceProfile, pt.X, (pt.Y + halfSizeOfGraphSegmentJoiner), pt.X, (pt.Y - halfSizeOfGraphSegmentJoiner));

         // Graph lines between defined start/stop
         foreach (List<PointF> points in referenceProfilePoints)
            if (points.Count > 1)
               g.DrawLines(graphPen_ReferenceProfile, points.ToArray());
      }

      private void DrawPressureViewPipeRunProfile(Graphics g, List<List<PointF>> pipeRunProfilePoints)
      {
         if (!preferencesStyle.PressureViewShowPipeRunProfile) return;
         using Pen graphPen_AtDataProfile = new Pen(preferencesStyle.PressureViewPipeRunProfileColor.Color);
         // This is the same tick rule as for the reference profile: the tick runs the tick size
         // above and below each point.
         float halfSizeOfGraphSegmentJoiner = preferencesStyle.PressureViewTickSize;

         // Vertical tick segments at defined start/stop
         foreach (List<PointF> points in pipeRunProfilePoints)
            foreach (PointF pt in points)
               g.DrawLine(graphPen_AtDataProfile, pt.X, (pt.Y + halfSizeOfGraphSegmentJoiner), pt.X, (pt.Y - halfSizeOfGraphSegmentJoiner));

         // Graph lines between defined start/stop
         foreach (List<PointF> points in pipeRunProfilePoints)
            if (points.Count > 1)
               g.DrawLines(graphPen_AtDataProfile, points.ToArray());
      }

      private void DrawPressureViewAxis(Graphics g, int psStationStart, int psStationEnd)
      {
         // Two 2 px lines run the full canvas height at the pixel positions of the start and end
         // stations.
         if (!preferencesStyle.PressureViewShowAxis) return;
         using Pen lineEndingPen = new Pen(preferencesStyle.PressureViewAxisLineColor.Color, 2);
         g.DrawLine(lineEndingPen, psStationStart, 0, psStationStart, pBoxPressureView.Height);
         g.DrawLine(lineEndingPen, psStationEnd, 0, psStationEnd, pBoxPressureView.Height);
      }

      private void DrawPressureViewPipeCenterlines(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
      {
         if (!preferencesStyle.PressureViewShowCenterlines) return;
         using Pen pressureViewIdealPen = new Pen(preferencesStyle.PressureViewCentrelinesColor.Color);
         // The dash pattern is 7 px on, 3 off, 2 on, 3 off, which tells these lines apart from the
         // 5/3 dashed profile lines.
         pressureViewIdealPen.DashPattern = new float[] { 7F, 3F, 2F, 3F };

         // Each segment is drawn on its own as one straight line from its start to its end
         // centreline elevation, so no join is made between segments.
         foreach (CvxPressurePipeRunSegment pSegment in pressureView_pipeSegments)
         {
            PointF[] points = new PointF[2];
            points[0] = new PointF((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pSegment.StartStation, msStationMid, psScaleFactorH),
                                   (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pSegment.StartCenterlineElevation, msElevationMid, psScaleFactorV));
            points[1] = new PointF((float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pSegment.EndStation, msStationMid, psScaleFactorH),
                                   (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pSegment.EndCenterlineElevation, msElevationMid, psScaleFactorV));

            g.DrawLines(pressureViewIdealPen, points);
         }
      }

      private void DrawPressureViewSecondaryParts(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, Color secondaryColor, List<ObjectId> currentPartIds)
      {
         using Pen EOSPressurePen = new Pen(secondaryColor);
         // Draws every segment that is not among the selected parts. This runs before the primary
         // pass, so the selected parts are painted on top where they overlap.
         foreach (CvxPressurePipeRunSegment pSegment in pressureView_pipeSegments)
         {
            if (currentPartIds.Contains(pSegment.PipeId)) continue;

            drawPipeVerticalSegment(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, pSegment, EOSPressurePen);
         }
      }

      private void DrawPressureViewPrimaryParts(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, Color primaryColor, List<ObjectId> currentPartIds)
      {
         using Pen primaryPen = new Pen(primaryColor);
         foreach (CvxPressurePipeRunSegment pSegment in pressureView_pipeSegments)
         {
            // The opposite filter to the secondary pass: only segments whose pipe is among the
            // selected IDs are drawn here.
            if (!currentPartIds.Contains(pSegment.PipeId)) continue;

            drawPipeVerticalSegment(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, pSegment, primaryPen);
         }
      }

      private void DrawPressureViewFittingsAndAppurtenances(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, Color primaryColor, Color secondaryColor, List<ObjectId> currentPartIds)
      {
         // Each entry maps a part ID to its part type and an array holding station, elevation and
         // width.
         foreach (KeyValuePair<ObjectId, KeyValuePair<PressurePartType, double[]>> dFittingOrAppurtenance in pressureView_FittingsAndAppurtenances)
         {
            ObjectId partId = dFittingOrAppurtenance.Key;
            PressurePartType partType = dFittingOrAppurtenance.Value.Key;
            double partStation = dFittingOrAppurtenance.Value.Value[0];
            double partElevation = dFittingOrAppurtenance.Value.Value[1];
            // Half the width is used as both the horizontal and the vertical extent, so the shape
            // is square in model units but stretched on screen by the exaggeration. With a width
            // of 2, factors of 2 and 20 make the box 4 px wide and 40 px tall.
            double partWidth = dFittingOrAppurtenance.Value.Value[2] / 2;

            // Get drawings points used for all shapes
            if (double.IsNaN(partElevation)) continue;
            // Parts with a NaN elevation were skipped just above. Despite its name, left holds the
            // pixel x of the part station itself, while insideLeft and insideRight mark the
            // half-width either side of it.
            float left = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, partStation, msStationMid, psScaleFactorH);
            float insideLeft = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, partStation - partWidth, msStationMid, psScaleFactorH);
            float insideRight = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, partStation + partWidth, msStationMid, psScaleFactorH);

            float center = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, partElevation, msElevationMid, psScaleFactorV);
            float top = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, partElevation + partWidth, msElevationMid, psScaleFactorV);
            float bottom = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, partElevation - partWidth, msElevationMid, psScaleFactorV);

            using Pen dParentPen = new Pen(currentPartIds.Contains(partId) ? primaryColor : secondaryColor);
            // Cross and Tee share one shape. Part types not listed here are drawn with nothing.
            switch (partType)
            {
               case PressurePartType.Cap:
                  drawFittingCap(g, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.Coupling:
                  drawFittingCoupling(g, insideLeft, insideRight, center, top, bottom, dParentPen);
                  break;
               case PressurePartType.Cross:
                  drawFittingCrossOrTee(g, left, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.MJElbow:
                  drawFittingElbow(g, insideLeft, insideRight, center, top, bottom, dParentPen);
                  break;
               case PressurePartType.Hydrant:
                  drawAppurtenanceHydrant(g, left, center, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.Plug:
                  drawFittingPlug(g, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.Pump:
                  drawAppurtenancePump(g, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.Reducer:
                  drawFittingReducer(g, insideLeft, insideRight, center, top, bottom, dParentPen);
                  break;
               case PressurePartType.Tee:
                  drawFittingCrossOrTee(g, left, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.Valve:
                  drawAppurtenanceValve(g, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               case PressurePartType.Wye:
                  drawFittingWye(g, insideLeft, insideRight, top, bottom, dParentPen);
                  break;
               default:
                  break;
            }
         }
      }
   }
}
