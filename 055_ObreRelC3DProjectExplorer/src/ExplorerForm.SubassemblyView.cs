/*
 * Draws a cross-section preview of the selected base subassemblies into the pBoxSubassemblyView
 * picture box, and handles the mouse and toolbar input that pans, zooms and restyles it.
 * redrawSubassemblyView is the single entry point: it checks the tab, layout and elevation range,
 * gathers the selected (primary) and same-assembly context (secondary) subassemblies, then calls
 * the Draw helpers in a fixed order. Later calls paint over earlier ones, so grid and axis sit
 * underneath and text sits on top. The helpers share preferencesStyle settings and scale factors.
 * The event handlers change the shared pan array subassemblyView_DragCoords, the scale fields or a
 * preference, and then call redrawSubassemblyView again.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer {
   partial class ExplorerForm : Form {

      /// <summary>
      /// pSpaceOrigin holds the canvas pixel where offset 0 and elevation 0 are plotted, X at index
      /// 0 and Y at index 1. When isToClipboard is true, the finished bitmap is kept as the picture
      /// box Image; otherwise the drawing exists only on the graphics surface.
      /// </summary>
      private void redrawSubassemblyView(int[] pSpaceOrigin, bool isToClipboard) {
         // Clear the PictureBox of all drawings
         pBoxSubassemblyView.Refresh();
         // Drawing is skipped while another tab is showing, so every handler below can call this
         // method without checking which tab is active.
         if(tCtrlExplorerForm.SelectedTab != tPageBaseSubassemblies) {
            return;
         }

         CvxUiLayouts.BaseSubassembliesPanesLayout uiLayout = preferencesStyle.UiPaneLayoutBaseSubassemblies;
         if(uiLayout == CvxUiLayouts.BaseSubassembliesPanesLayout.SubassembliesOnly ||
            uiLayout == CvxUiLayouts.BaseSubassembliesPanesLayout.SubassembliesAndParamsOnly) {
            // no need to display the viewer in these layouts
            return;
         }

         // Prepare the graphics and image
         CvxViewerTools.InitializeViewerCanvas(pBoxSubassemblyView, out Graphics g, out Bitmap bitmapViewer, preferencesStyle.SubassemblyViewBackgroundColor.Color, isToClipboard, views_SmoothingMode);

         // Bad range case: the message is drawn on the canvas. The Graphics is handed to the error
         // helper here instead of being disposed at the end of this method, so nothing else may
         // use g after this call.
         if(subassemblyView_MaxElevation <= subassemblyView_MinElevation) {
            displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.SubassemblyViewTextColor.Color,
               Localizer.GetString("EXUI_AssemblyView_Invalid_elevation_range_detected"));
            return;
         }

         // Find all subassemblies with the current selection to hilight
         List<ObjectId> primaryIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvBaseSubassemblies);

         // The result keeps the order of baseSubassemblies_forMainUI, not the order in which the
         // list view items were selected.
         List<CvxSubassembly> primarySubasms = (from x in baseSubassemblies_forMainUI
                                                where primaryIds.Contains(x.Id)
                                                select x).ToList();

         // Build the list of subassemblies for context
         List<CvxSubassembly> secondarySubasms = new List<CvxSubassembly>();
         // Context needs one assembly, because the context subassemblies are all taken from the
         // first selected item's assembly. Selecting items from two assemblies stops the drawing
         // and shows a message instead.
         if(preferencesStyle.SubassemblyViewAssemblyContext && primarySubasms.Count > 0) {
            if(primarySubasms.Select(x => x.AssemblyId).Distinct().Count() > 1) {
               displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.SubassemblyViewTextColor.Color,
                  Localizer.GetString("EXUI_SubassemblyView_SubassembliesFromMultipleAssembliesSelected"));
               return;
            }
            // The selected items are then removed from the context list so that each one is drawn
            // only once, in the primary style.
            secondarySubasms = primarySubasms[0].GetAssociatedSubassembliesAndUpdateGeometryCaches(baseSubassemblies_forMainUI, false);
            foreach(CvxSubassembly s in primarySubasms) {
               if(secondarySubasms.Contains(s)) {
                  secondarySubasms.Remove(s);
               }
            }
         }

         // Store some things which may be useful
         int psCenterOffsetOrigin = pSpaceOrigin[0];
         int psCenterElevationOrigin = pSpaceOrigin[1];
         double psScaleFactorH = subassemblyView_HorizontalScale;
         // The vertical scale is derived here from the horizontal scale times the exaggeration
         // rather than read from subassemblyView_VerticalScale. For example, 5 px per unit with
         // exaggeration 2 gives 10 px per unit vertically.
         double psScaleFactorV = subassemblyView_HorizontalScale * preferencesStyle.SubassemblyViewScaleExaggeration;

         // Loop to ensure appropriate spacing of at least 30px between grid lines
         double gridSpacingOffset = preferencesStyle.SubassemblyViewGridSpacingHorizAxis;
         double gridSpacingElevation = preferencesStyle.SubassemblyViewGridSpacingVertAxis;
         // Both spacings are doubled together, so they keep their ratio. Example: offset spacing 1
         // at 8 px per unit gives 8 px. It doubles to 2 (16 px) and then to 4 (32 px), which stops
         // the loop, and the elevation spacing is quadrupled along with it.
         while(gridSpacingElevation * psScaleFactorV < 30 || gridSpacingOffset * psScaleFactorH < 30) {
            gridSpacingOffset *= 2;
            gridSpacingElevation *= 2;
         }

         // Set the center of the section where 0 offset and 0 elevation is
         double msOffsetMid = 0;
         // With both mids at zero, model offset 0 and elevation 0 land exactly on the pSpaceOrigin
         // pixel. The two values computed below are therefore the canvas position of the assembly
         // origin.
         double msElevationMid = 0;
         int centerOffsetOrigin = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, 0, msOffsetMid, psScaleFactorH);
         int centerElevationOrigin = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, 0, msElevationMid, psScaleFactorV);

         // The call order is the paint order: grid, axis and icon first, then translucent shapes,
         // then context lines and points, then selected lines and points so that they cover the
         // context, and labels last.
         DrawSubassemblyViewGrid(pSpaceOrigin, g, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, gridSpacingOffset, gridSpacingElevation, msOffsetMid, msElevationMid);
         DrawSubassemblyViewAxis(g, centerOffsetOrigin);

         DrawSubassemblyViewAssemblyIcon(g, centerOffsetOrigin, centerElevationOrigin);

         DrawSubassemblyViewSecondaryShapes(g, secondarySubasms, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msOffsetMid, msElevationMid);
         DrawSubassemblyViewPrimaryShapes(g, primarySubasms, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msOffsetMid, msElevationMid);

         DrawSubassemblyViewSecondaryLines(g, secondarySubasms, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msOffsetMid, msElevationMid);
         DrawSubassemblyViewSecondaryPoints(g, secondarySubasms, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msOffsetMid, msElevationMid);

         DrawSubassemblyViewPrimaryLines(g, primarySubasms, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msOffsetMid, msElevationMid);
         DrawSubassemblyViewPrimaryPoints(g, primarySubasms, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msOffsetMid, msElevationMid);

         DrawSubassemblyViewText(g, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, gridSpacingOffset, gridSpacingElevation, msOffsetMid, msElevationMid);

         // Keep the image if requested, then clean up
         if(isToClipboard) {
            // Only the clipboard path keeps the bitmap. The Graphics is disposed in both cases
            // once all helpers have finished with it.
            pBoxSubassemblyView.Image = bitmapViewer;
         }
         g.Dispose();

      }

      /// <summary>
      /// Draws a 2 px vertical line over the full canvas height at the pixel column of offset 0.
      /// </summary>
      private void DrawSubassemblyViewAxis(Graphics g, int psAssemblyAxisX) {
         if(!preferencesStyle.SubassemblyViewShowAxis) {
            return;
         }
         using(Pen penAxis = new Pen(preferencesStyle.SubassemblyViewAxisLineColor.Color, 2)) {
            g.DrawLine(penAxis, psAssemblyAxisX, 0, psAssemblyAxisX, pBoxSubassemblyView.Height);
         }
      }

      /// <summary>
      /// Marks the assembly origin with a fixed 40 px symbol centred on it: a circle of diameter
      /// 40, a 20 px square, and two diagonals from -15 to +15 px on each axis (gSizeDiv4X3 = 10 *
      /// 3). It is only drawn when both context and icon display are on.
      /// </summary>
      private void DrawSubassemblyViewAssemblyIcon(Graphics g, int psAssemblyAxisX, int psAssemblyAxisY) {
         if(!(preferencesStyle.SubassemblyViewAssemblyContext && preferencesStyle.SubassemblyViewShowIcon)) {
            return;
         }
         using(Pen penShape = new Pen(preferencesStyle.SubassemblyViewIconColor.Color, 1)) {
            const int gSize = 40;
            const int gSizeDiv2 = (int)(gSize / 2.0);
            const int gSizeDiv4 = (int)(gSize / 4.0);
            const int gSizeDiv4X3 = (int)(gSizeDiv4 * 3.0);
            g.DrawLine(penShape, psAssemblyAxisX - gSizeDiv4X3, psAssemblyAxisY + gSizeDiv4X3, psAssemblyAxisX + gSizeDiv4X3, psAssemblyAxisY - gSizeDiv4X3);
            g.DrawLine(penShape, psAssemblyAxisX - gSizeDiv4X3, psAssemblyAxisY - gSizeDiv4X3, psAssemblyAxisX + gSizeDiv4X3, psAssemblyAxisY + gSizeDiv4X3);
            g.DrawRectangle(penShape, psAssemblyAxisX - gSizeDiv4, psAssemblyAxisY - gSizeDiv4, gSizeDiv2, gSizeDiv2);
            g.DrawEllipse(penShape, psAssemblyAxisX - gSizeDiv2, psAssemblyAxisY - gSizeDiv2, gSize, gSize);
         }
      }

      /// <summary>
      /// Fills each context subassembly's shape polygons in the secondary shading colour. It runs
      /// only when context and shading are both on and there is at least one context item. All
      /// polygons are collected first and handed to the fill helper in one call.
      /// </summary>
      private void DrawSubassemblyViewSecondaryShapes(Graphics g, List<CvxSubassembly> secondarySubasms,
         int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
         double msOffsetMid, double msElevationMid) {

         if(!preferencesStyle.SubassemblyViewAssemblyContext || !preferencesStyle.SubassemblyViewShowShading ||
            secondarySubasms.Count == 0) {
            return;
         }

         List<PointF[]> pointsToPaint = new List<PointF[]>();
         foreach(CvxSubassembly item in secondarySubasms) {

            Vector2d centerOffsetGlobal = new Vector2d(0, 0);
            // Context is already known to be on at this point, so every secondary item is shifted
            // by its OffsetToAssembly into assembly coordinates.
            if(preferencesStyle.SubassemblyViewAssemblyContext) {
               centerOffsetGlobal = item.OffsetToAssembly;
            }

            foreach(Point2dCollection shape in item.Shapes) {
               List<PointF> points = new List<PointF>();
               foreach(Point2d pt in shape) {

                  PointF coords = new PointF(
                  CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, pt.X + centerOffsetGlobal.X, msOffsetMid, psScaleFactorH),
                  CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pt.Y + centerOffsetGlobal.Y, msElevationMid, psScaleFactorV));

                  points.Add(coords);
               }
               // Shapes with fewer than three points enclose no area and are left out of the fill
               // list.
               if(points.Count > 2) {
                  pointsToPaint.Add(points.ToArray());
               }
            }
         }

         CvxViewerTools.FillPolygonSolidColorInViewer(g, pointsToPaint,
            preferencesStyle.SubassemblyViewSecondaryShadingColor.Color,
            40);
      }

      /// <summary>
      /// Fills the selected subassemblies' shapes in the primary line colour, whatever the shading
      /// toggle says. Without assembly context the offset stays (0, 0), so each shape is drawn in
      /// its own local coordinates around the canvas origin.
      /// </summary>
      private void DrawSubassemblyViewPrimaryShapes(Graphics g, List<CvxSubassembly> primarySubasms,
         int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
         double msOffsetMid, double msElevationMid) {
         if(primarySubasms.Count == 0) {
            return;
         }

         List<PointF[]> pointsToPaint = new List<PointF[]>();
         foreach(CvxSubassembly item in primarySubasms) {

            Vector2d centerOffsetGlobal = new Vector2d(0, 0);
            if(preferencesStyle.SubassemblyViewAssemblyContext) {
               centerOffsetGlobal = item.OffsetToAssembly;
            }

            foreach(Point2dCollection shape in item.Shapes) {
               List<PointF> points = new List<PointF>();
               foreach(Point2d pt in shape) {

                  PointF coords = new PointF(
                  CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, pt.X + centerOffsetGlobal.X, msOffsetMid, psScaleFactorH),
                  CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pt.Y + centerOffsetGlobal.Y, msElevationMid, psScaleFactorV));

                  points.Add(coords);
               }
               if(points.Count > 2) {
                  pointsToPaint.Add(points.ToArray());
               }
            }
         }

         CvxViewerTools.FillPolygonSolidColorInViewer(g, pointsToPaint, preferencesStyle.SubassemblyViewPrimaryLineColor.Color, 40);
      }

      /// <summary>
      /// Draws each link of each context subassembly as an open polyline in the secondary line
      /// colour. Each point is shifted by the item's OffsetToAssembly and then scaled to pixels.
      /// </summary>
      private void DrawSubassemblyViewSecondaryLines(Graphics g, List<CvxSubassembly> secondarySubasms,
         int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
         double msOffsetMid, double msElevationMid) {
         if(!preferencesStyle.SubassemblyViewAssemblyContext || secondarySubasms.Count == 0) {
            return;
         }

         using(Pen penShape = new Pen(preferencesStyle.SubassemblyViewSecondaryLineColor.Color, 1)) {
            foreach(CvxSubassembly item in secondarySubasms) {

               Vector2d centerOffsetGlobal = new Vector2d(0, 0);
               if(preferencesStyle.SubassemblyViewAssemblyContext) {
                  centerOffsetGlobal = item.OffsetToAssembly;
               }

               foreach(Point2dCollection link in item.Links) {
                  List<PointF> pointsShape = new List<PointF>();
                  foreach(Point2d pt in link) {
                     PointF coords = new PointF(
                        CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, pt.X + centerOffsetGlobal.X, msOffsetMid, psScaleFactorH),
                        CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pt.Y + centerOffsetGlobal.Y, msElevationMid, psScaleFactorV));
                     pointsShape.Add(coords);
                  }
                  // DrawLines needs at least two points, so links with zero or one point are
                  // skipped.
                  if(pointsShape.Count > 1) {
                     g.DrawLines(penShape, pointsShape.ToArray());
                  }
               }
            }
         }
      }

      /// <summary>
      /// Draws a circle of diameter SubassemblyViewMarkerSize centred on each point of each context
      /// subassembly. It runs only with context and point display both on.
      /// </summary>
      private void DrawSubassemblyViewSecondaryPoints(Graphics g, List<CvxSubassembly> secondarySubasms,
         int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
         double msOffsetMid, double msElevationMid) {
         if(!preferencesStyle.SubassemblyViewAssemblyContext || !preferencesStyle.SubassemblyViewShowPoints ||
            secondarySubasms.Count == 0) {
            return;
         }

         using(Pen penShape = new Pen(preferencesStyle.SubassemblyViewSecondaryPointsColor.Color, 1)) {
            float msCorSize = preferencesStyle.SubassemblyViewMarkerSize;
            float msCorSizeDiv2 = preferencesStyle.SubassemblyViewMarkerSize / 2f;

            foreach(CvxSubassembly item in secondarySubasms) {

               Vector2d centerOffsetGlobal = new Vector2d(0, 0);
               if(preferencesStyle.SubassemblyViewAssemblyContext) {
                  centerOffsetGlobal = item.OffsetToAssembly;
               }

               foreach(Point2d link in item.Points) {

                  PointF coords = new PointF(
                     CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, link.X + centerOffsetGlobal.X, msOffsetMid, psScaleFactorH),
                     CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, link.Y + centerOffsetGlobal.Y, msElevationMid, psScaleFactorV));

                  g.DrawEllipse(penShape, coords.X - msCorSizeDiv2, coords.Y - msCorSizeDiv2, msCorSize, msCorSize);
               }
            }
         }
      }

      /// <summary>
      /// Selected links are always drawn, with no preference toggle; an empty primary list simply
      /// draws nothing. These are drawn after the context lines so that they appear on top of them.
      /// </summary>
      private void DrawSubassemblyViewPrimaryLines(Graphics g, List<CvxSubassembly> primarySubasms,
         int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
         double msOffsetMid, double msElevationMid) {
         using(Pen penShape = new Pen(preferencesStyle.SubassemblyViewPrimaryLineColor.Color, 1)) {
            foreach(CvxSubassembly item in primarySubasms) {

               Vector2d centerOffsetGlobal = new Vector2d(0, 0);
               if(preferencesStyle.SubassemblyViewAssemblyContext) {
                  centerOffsetGlobal = item.OffsetToAssembly;
               }

               foreach(Point2dCollection link in item.Links) {
                  List<PointF> pointsShape = new List<PointF>();
                  foreach(Point2d pt in link) {
                     PointF coords = new PointF(
                        CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, pt.X + centerOffsetGlobal.X, msOffsetMid, psScaleFactorH),
                        CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pt.Y + centerOffsetGlobal.Y, msElevationMid, psScaleFactorV));
                     pointsShape.Add(coords);
                  }
                  if(pointsShape.Count > 1) {
                     g.DrawLines(penShape, pointsShape.ToArray());
                  }
               }
            }
         }
      }

      /// <summary>
      /// For each selected subassembly, the origin marker and point markers share one pen. Example
      /// with marker size 6: the origin circle spans 12 px, centred at the item's assembly offset,
      /// and each point circle spans 6 px.
      /// </summary>
      private void DrawSubassemblyViewPrimaryPoints(Graphics g, List<CvxSubassembly> primarySubasms,
         int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
         double msOffsetMid, double msElevationMid) {
         using(Pen penShape = new Pen(preferencesStyle.SubassemblyViewPrimaryPointsColor.Color, 1)) {
            float msCorSize = preferencesStyle.SubassemblyViewMarkerSize;
            float msCorSize2 = preferencesStyle.SubassemblyViewMarkerSize * 2f;
            float msCorSizeDiv2 = preferencesStyle.SubassemblyViewMarkerSize / 2f;

            foreach(CvxSubassembly item in primarySubasms) {

               Vector2d centerOffsetGlobal = new Vector2d(0, 0);
               if(preferencesStyle.SubassemblyViewAssemblyContext) {
                  centerOffsetGlobal = item.OffsetToAssembly;
               }

               // Without context, centerOffsetGlobal is (0, 0), so this origin circle lands on the
               // assembly origin pixel.
               if(preferencesStyle.SubassemblyViewShowIcon) {
                  float originOffsetPixels = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, centerOffsetGlobal.X, msOffsetMid, psScaleFactorH);
                  float originElevationPixels = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, centerOffsetGlobal.Y, msElevationMid, psScaleFactorV);
                  PointF origin = new PointF(originOffsetPixels, originElevationPixels);
                  g.DrawEllipse(penShape, origin.X - msCorSize, origin.Y - msCorSize, msCorSize2, msCorSize2);
               }

               if(preferencesStyle.SubassemblyViewShowPoints) {
                  foreach(Point2d pt in item.Points) {
                     PointF coords = new PointF(
                        CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, pt.X + centerOffsetGlobal.X, msOffsetMid, psScaleFactorH),
                        CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pt.Y + centerOffsetGlobal.Y, msElevationMid, psScaleFactorV));
                     g.DrawEllipse(penShape, coords.X - msCorSizeDiv2, coords.Y - msCorSizeDiv2, msCorSize, msCorSize);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Draws vertical grid lines at multiples of msGridSpacingH and horizontal ones at multiples
      /// of msGridSpacingV. Only the model range covering the visible canvas is drawn, and this
      /// range is found by converting the canvas corners back to model space.
      /// </summary>
      private void DrawSubassemblyViewGrid(int[] pSpaceOrigin, Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin,
         double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV,
         double msOffsetMid, double msElevationMid) {
         if(!preferencesStyle.SubassemblyViewShowGrid) {
            return;
         }

         using(Pen penGrid = new Pen(preferencesStyle.SubassemblyViewGridLinesColor.Color, 1)) {
            // Paint the grid - its in model space - located by distance from stations horiz and offset vertically

            Point2d modelTopLeft = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(subassemblyView_HorizontalScale, preferencesStyle.SubassemblyViewScaleExaggeration, 0, 0, 0, pSpaceOrigin);
            Point2d modelBottRight = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(subassemblyView_HorizontalScale, preferencesStyle.SubassemblyViewScaleExaggeration, pBoxSubassemblyView.Width, pBoxSubassemblyView.Height, 0, pSpaceOrigin);

            // The range is snapped outward to the spacing, plus one extra line on each side.
            // Example: a left edge at -7.3 with spacing 5 gives floor(-1.46) = -2, which is -10,
            // minus 5, so the first line is at -15.
            double iMin = Math.Floor(modelTopLeft.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
            double iMax = Math.Ceiling(modelBottRight.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;
            for(double i = iMin; i <= iMax; i += msGridSpacingH) {
               int iFormatted = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, i, msOffsetMid, psScaleFactorH);
               g.DrawLine(penGrid, iFormatted, 0, iFormatted, pBoxSubassemblyView.Height);
            }

            // The bounds come from the bottom-right corner's Y for the low end and the top-left
            // corner's Y for the high end. This is the opposite pairing to the offsets, because
            // canvas Y grows downward.
            double jMin = Math.Floor(modelBottRight.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
            double jMax = Math.Ceiling(modelTopLeft.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;
            for(double j = jMin; j <= jMax; j += msGridSpacingV) {
               int jFormatted = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, j, msElevationMid, psScaleFactorV);
               g.DrawLine(penGrid, 0, jFormatted, pBoxSubassemblyView.Width, jFormatted);
            }
         }
      }

      /// <summary>
      /// Labels offsets along the top edge and elevations along the left edge. The labels use
      /// InvariantCulture "F3" text, such as -15.000, so the decimal separator does not follow the
      /// user's locale.
      /// </summary>
      private void DrawSubassemblyViewText(Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin,
         double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV,
         double msOffsetMid, double msElevationMid) {

         if(!preferencesStyle.SubassemblyViewShowText) {
            return;
         }

         double modelSpaceMinHorizSpacingForText = msGridSpacingH;
         // The label step starts at the grid spacing and doubles until one step spans at least the
         // font ascent in pixels. Labels may therefore fall on every second or fourth grid line,
         // but always on a grid line.
         while(modelSpaceMinHorizSpacingForText * psScaleFactorH < views_FontAscentPx) {
            modelSpaceMinHorizSpacingForText *= 2;
         }

         double modelSpaceMinVertSpacingForText = msGridSpacingV;
         while(modelSpaceMinVertSpacingForText * psScaleFactorV < views_FontAscentPx) {
            modelSpaceMinVertSpacingForText *= 2;
         }

         using(SolidBrush brushText = new SolidBrush(preferencesStyle.SubassemblyViewTextColor.Color)) {
            string gStringFormat = "F3";

            // draw the offsets - these walk horizontally - as vertical text
            using(StringFormat sFormatOffsets = new StringFormat(StringFormatFlags.DirectionVertical)) {

               // get the extents of both horizontal axes
               double minOffsetMagnitudeOnAxis = -10;
               double maxOffsetMagnitudeOnAxis = 10;

               // When the minimum and maximum offsets are equal, the default -10..10 range is
               // kept. Otherwise the range is symmetric about zero, from the larger absolute
               // extent rounded up to the grid spacing. Example: -12.4 and 7 with spacing 5 gives
               // ceil(12.4 / 5) * 5 = 15, so labels run from -15 to 15.
               if(subassemblyView_MinOffset.CompareTo(subassemblyView_MaxOffset) != 0) {
                  maxOffsetMagnitudeOnAxis = Math.Ceiling(new double[] { Math.Abs(subassemblyView_MinOffset),
                     Math.Abs(subassemblyView_MaxOffset) }.Max() / msGridSpacingH) * msGridSpacingH;
                  minOffsetMagnitudeOnAxis = -maxOffsetMagnitudeOnAxis;
               }

               for(double i = minOffsetMagnitudeOnAxis; i <= maxOffsetMagnitudeOnAxis; i += modelSpaceMinHorizSpacingForText) {
                  int iPlot = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, i, msOffsetMid, psScaleFactorH);
                  string iFormatted = i.ToString(gStringFormat, System.Globalization.CultureInfo.InvariantCulture);
                  // Offset labels are written as vertical text starting 1 px to the right of their
                  // grid line at the top of the canvas.
                  g.DrawString(iFormatted, this.fontProfileViews, brushText, iPlot + 1, 1, sFormatOffsets);
               }
            }

            // Draw the elevations - these walk vertically
            using(StringFormat sFormatElevations = new StringFormat()) {
               // Elevations use the same symmetric rounding as the offsets but have no fallback
               // range. Their labels sit 6 px from the left edge and 14 px above their line.
               double maxElevationMagnitudeOnAxis = Math.Ceiling(new double[] { Math.Abs(subassemblyView_MinElevation), Math.Abs(subassemblyView_MaxElevation) }.Max() / msGridSpacingV) * msGridSpacingV;
               double minElevationMagnitudeOnAxis = -maxElevationMagnitudeOnAxis;
               for(double j = minElevationMagnitudeOnAxis; j <= maxElevationMagnitudeOnAxis; j += modelSpaceMinVertSpacingForText) {
                  int jPlot = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, j, msElevationMid, psScaleFactorV);
                  string jFormatted = j.ToString(gStringFormat, System.Globalization.CultureInfo.InvariantCulture);
                  g.DrawString(jFormatted, fontProfileViews, brushText, 6, jPlot - 14, sFormatElevations);
               }
            }
         }
      }

      /// <summary>
      /// A resize redraws at the committed pan position so the grid refills the new canvas size.
      /// </summary>
      private void pBoxSubassemblyView_Resize(object sender, EventArgs e) {
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      /// <summary>
      /// Middle-button panning has three parts. The press records the start pixel, MouseMove
      /// previews the moved view, and MouseUp commits the movement into subassemblyView_DragCoords.
      /// </summary>
      private void pBoxSubassemblyView_MouseDown(object sender, MouseEventArgs e) {
         if(e.Button == MouseButtons.Middle) {
            subassemblyView_DragStart[0] = e.X;
            subassemblyView_DragStart[1] = e.Y;
         }
      }

      private void pBoxSubassemblyView_MouseUp(object sender, MouseEventArgs e) {
         if(e.Button == MouseButtons.Middle) {
            // The total drag delta is added to the committed origin, so repeated drags accumulate.
            subassemblyView_DragCoords[0] += e.X - subassemblyView_DragStart[0];
            subassemblyView_DragCoords[1] += e.Y - subassemblyView_DragStart[1];
         }
      }

      private void pBoxSubassemblyView_MouseMove(object sender, MouseEventArgs e) {
         if(e.Button == MouseButtons.Middle) {
            int deltaX = e.X - subassemblyView_DragStart[0];
            int deltaY = e.Y - subassemblyView_DragStart[1];
            // The preview origin goes into a temporary array, so subassemblyView_DragCoords
            // changes only on release and an unfinished drag leaves the committed origin
            // untouched.
            int[] temp = { subassemblyView_DragCoords[0] + deltaX, subassemblyView_DragCoords[1] + deltaY };
            redrawSubassemblyView(temp, false);
         }

         // The cursor readout converts the mouse pixel into model offset and elevation using the
         // committed origin and the current scales. It is shown with three decimals in invariant
         // format.
         Point2d offsetElevationMousePosition = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(
            subassemblyView_HorizontalScale, preferencesStyle.SubassemblyViewScaleExaggeration, e.X, e.Y, 0, subassemblyView_DragCoords);
         lblUvCursorCoords.Text = (string.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"),
            offsetElevationMousePosition.X.ToString("F3", CultureInfo.InvariantCulture),
            offsetElevationMousePosition.Y.ToString("F3", CultureInfo.InvariantCulture)));
      }

      private void pBoxSubassemblyView_MouseEnter(object sender, EventArgs e) {
         // Taking focus on enter lets the picture box receive mouse wheel events without being
         // clicked first.
         pBoxSubassemblyView.Focus();
      }

      private void pBoxSubassemblyView_MouseLeave(object sender, EventArgs e) {
         // Clearing ActiveControl gives up the focus again, so the wheel no longer zooms once the
         // pointer has left the viewer.
         ActiveControl = null;
      }

      private void pBoxSubassemblyView_MouseWheel(object sender, MouseEventArgs e) {
         // The helper updates the horizontal and vertical scales through ref, following the two
         // zoom-axis flags, and returns the new exaggeration. The exaggeration is stored in the
         // preferences, the toolbar label is refreshed, and the view is redrawn at the committed
         // pan.
         preferencesStyle.SubassemblyViewScaleExaggeration = CvxViewerTools.SetViewerZoomFactorFromMouseWheel(
            e.Delta, subassemblyView_ZoomAffectsHorizAxis, subassemblyView_ZoomAffectsVertAxis, preferencesStyle.SubassemblyViewScaleExaggeration, ref subassemblyView_HorizontalScale, ref subassemblyView_VerticalScale);
         this.ddUvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SubassemblyViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      private void subassemblyViewScaleFactor_Click(object sender, EventArgs e) {
         // Each scale menu item carries its exaggeration as an int in Tag. The vertical scale is
         // recomputed from it so that the stored vertical scale matches the new exaggeration.
         preferencesStyle.SubassemblyViewScaleExaggeration = (int)((ToolStripMenuItem)sender).Tag;
         subassemblyView_VerticalScale = subassemblyView_HorizontalScale * preferencesStyle.SubassemblyViewScaleExaggeration;

         this.ddUvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SubassemblyViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      /// <summary>
      /// Each toggle handler below copies its button state into the matching preference and
      /// redraws. Because the Draw helpers read preferencesStyle directly, the change shows up
      /// immediately.
      /// </summary>
      private void btnUvShowGrid_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewShowGrid = btnUvShowGrid.Checked;
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      private void btnUvShowAxis_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewShowAxis = btnUvShowAxis.Checked;
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      private void btnUvShowText_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewShowText = btnUvShowText.Checked;
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      /// <summary>
      /// Despite the handler's name, this sets the icon preference from btnUvShowIcon, which
      /// controls both the assembly icon and the origin circles of the selected subassemblies.
      /// </summary>
      private void btnUvShowOrds_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewShowIcon = btnUvShowIcon.Checked;
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      /// <summary>
      /// Despite the handler's name, this sets the points preference from btnUvShowPoints, which
      /// controls the point markers.
      /// </summary>
      private void btnUvShowTicks_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewShowPoints = btnUvShowPoints.Checked;
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      private void btnUvShowShading_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewShowShading = btnUvShowShading.Checked;
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      private void btnUvShowAssembly_CheckedChanged(object sender, EventArgs e) {
         preferencesStyle.SubassemblyViewAssemblyContext = btnUvShowAssembly.Checked;
         // Turning context on or off changes which subassemblies are drawn, so
         // setSubassemblyViewExtents runs before the redraw. The redraw then sees whatever extents
         // it updates.
         setSubassemblyViewExtents();
         redrawSubassemblyView(subassemblyView_DragCoords, false);
      }

      private void ddUvScaleFactor_DropDownOpened(object sender, EventArgs e) {
         // Ticks the menu item whose Tag equals the current exaggeration and unticks the rest. An
         // exaggeration set by the mouse wheel that matches no item leaves every item unticked.
         foreach(ToolStripMenuItem button in ddUvScaleFactor.DropDownItems) {
            bool isChecked = (int)button.Tag == preferencesStyle.SubassemblyViewScaleExaggeration;
            button.Checked = isChecked;
         }
      }

      private void ddItmUvZoomModeAll_Click(object sender, EventArgs e) {
         ddbtnUvZoomMode.Image = ddItmUvZoomModeAll.Image;
         ddbtnUvZoomMode.ToolTipText = ddItmUvZoomModeAll.Text;

         // Only the zoom-axis flags and the toolbar button change here, with no redraw. The new
         // mode takes effect on the next mouse wheel step.
         subassemblyView_ZoomAffectsHorizAxis = true;
         subassemblyView_ZoomAffectsVertAxis = true;
      }

      private void ddItmUvZoomModeOffsetOnly_Click(object sender, EventArgs e) {
         ddbtnUvZoomMode.Image = ddItmUvZoomModeOffsetOnly.Image;
         ddbtnUvZoomMode.ToolTipText = ddItmUvZoomModeOffsetOnly.Text;

         // In this mode the wheel is told not to change the vertical axis, so the zoom helper
         // receives false for it on later wheel steps.
         subassemblyView_ZoomAffectsHorizAxis = true;
         subassemblyView_ZoomAffectsVertAxis = false;
      }
   }
}
