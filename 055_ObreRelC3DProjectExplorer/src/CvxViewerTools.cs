/*
 * Shared drawing and coordinate helpers for profile-style viewers (station against elevation) and
 * section-style viewers (offset against elevation), both painted onto a WinForms PictureBox. Model
 * values become pixels through the Plot methods around an origin such as the one from
 * GetViewerCenterPoint, and clicks go back to model values through the CanvasSpaceToModelSpace
 * methods, so both directions must be given the same scale values. Extents are gathered from point
 * collections and widened by the Check methods before the zoom-extents methods turn them into
 * horizontal and vertical scale factors. The mouse-wheel method later steps and clamps those
 * factors. The caller holds the scale factors and passes them by ref, and it draws with a Graphics
 * from InitializeViewerCanvas.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static class CvxViewerTools
    {
		#region CvxViewer and ProductionCvxViewer Shared Drawing Methods

		/// <summary>
		/// Draws a line from the canvas bottom up to each point. Lists with fewer than two points
		/// are skipped. The last drawn X carries across lists, so any point not at least one pixel
		/// right of it is skipped, leftward points included. For example, with X values 10.0 then
		/// 10.6, only the first is drawn.
		/// </summary>
		internal static void DrawVerticalOrdinatesToPointElevations(Graphics g, Pen penOrdinates,
			List<List<PointF>> ptsList, int pBoxHeight)
		{
			float prevOrdinateStationPixel = -100;
			foreach (var intervalPts in ptsList)
			{
				if (intervalPts.Count > 1)
				{
					foreach (var pt in intervalPts)
					{
						//don't draw ordinates that would fall right on top of one another
						if (pt.X - prevOrdinateStationPixel < 1)
							continue;

						g.DrawLine(penOrdinates, pt.X, pBoxHeight, pt.X, pt.Y);
						prevOrdinateStationPixel = pt.X;
					}
				}
			}
		}

		/// <summary>
		/// Same filtering as above, but each line spans the full canvas height at the point's X and
		/// ignores pt.Y.
		/// </summary>
		internal static void DrawVerticalOrdinatesToTopOfCanvas(Graphics g, Pen penOrdinates,
			List<List<PointF>> ptsList, int pBoxHeight)
		{
			float prevOrdinateStationPixel = -100;
			foreach (var intervalPts in ptsList)
			{
				if (intervalPts.Count > 1)
				{
					foreach (var pt in intervalPts)
					{
						//don't draw ordinates that would fall right on top of one another
						if (pt.X - prevOrdinateStationPixel < 1)
							continue;

						g.DrawLine(penOrdinates, pt.X, 0, pt.X, pBoxHeight);
						prevOrdinateStationPixel = pt.X;
					}
				}
			}	
		}

		/// <summary>
		/// Draws a vertical tick of total length 2 * markVSize centred on each point, with the same
		/// one-pixel spacing filter.
		/// </summary>
		internal static void DrawVerticalTicks(Graphics g, Pen penOrdinates,
			List<List<PointF>> ptsList, float markVSize)
		{
			float prevOrdinateStationPixel = -100;
			foreach (var intervalPts in ptsList)
			{
				if (intervalPts.Count > 1)
				{
					foreach (var pt in intervalPts)
					{
						//don't draw ordinates that would fall right on top of one another
						if (pt.X - prevOrdinateStationPixel < 1)
							continue;

						g.DrawLine(penOrdinates, pt.X, pt.Y + markVSize, pt.X, pt.Y - markVSize);
						prevOrdinateStationPixel = pt.X;
					}
				}
			}
		}

		/// <summary>
		/// Draws crosshair arms crossHairSize pixels to each side of the point. The circle's box
		/// starts markerOffset up and left of the point, so the circle is centred only when
		/// markerOffset is half of markerSize.
		/// </summary>
		internal static void DrawHighlightSymbolAtPoint(Graphics g, Pen penHighlightSymbol, float markerOffset,
			float crossHairSize, int psCurrentStation, int psCurrentElevation, float markerSize)
		{
			g.DrawLine(penHighlightSymbol,
					psCurrentStation, psCurrentElevation + crossHairSize,
					psCurrentStation, psCurrentElevation - crossHairSize);

			g.DrawLine(penHighlightSymbol,
				psCurrentStation + crossHairSize, psCurrentElevation,
				psCurrentStation - crossHairSize, psCurrentElevation);

			g.DrawEllipse(penHighlightSymbol,
				psCurrentStation - markerOffset, psCurrentElevation - markerOffset, markerSize, markerSize);
		}

		internal static void FillPolygonWithGradientInViewer(Graphics g,
				List<List<PointF>> ptsFillOutline,
				int psStationStart, int psStationEnd, int psElevationMax, int psHeight,
				Color shadingColor, int percentShadingStart, int percentShadingEnd)
		{
			// A zero-width or zero-height gradient rectangle would make LinearGradientBrush throw,
			// so nothing is drawn in that case.
			if (psStationEnd <= psStationStart || psHeight == 0)
				return;

			// The gradient runs from the top edge at psElevationMax down psHeight pixels. The
			// shading values are used directly as alpha, which Color.FromArgb only accepts in the
			// range 0 to 255.
			using (LinearGradientBrush brush = new LinearGradientBrush(
				new RectangleF(psStationStart, psElevationMax, psStationEnd - psStationStart, psHeight),
				Color.FromArgb(percentShadingStart, shadingColor),
				Color.FromArgb(percentShadingEnd, shadingColor),
				LinearGradientMode.Vertical))
			{
				foreach (var poly in ptsFillOutline)
				{
					// Rings of fewer than three points cannot form a fillable area and are
					// skipped.
					if (poly.Count > 2)
					{
						g.FillPolygon(brush, poly.ToArray(),
							System.Drawing.Drawing2D.FillMode.Winding);
					}
				}
			}
		}

		internal static void FillPolygonSolidColorInViewer(Graphics g,
				List<PointF[]> fillPolygons,
				Color fillColor, int fillPercent)
		{
			// fillPercent is used as the alpha component, so it must be in the range 0 to 255.
			using (SolidBrush brush = new SolidBrush(
				Color.FromArgb(fillPercent, fillColor)))
			{
				foreach (var poly in fillPolygons)
				{
					if (poly.Length > 2)
					{
						g.FillPolygon(brush, poly, System.Drawing.Drawing2D.FillMode.Winding);
					}
				}
			}
		}

		/// <summary>
		/// Example: origin 400, current 150, mid 100, scale 2 gives 400 + 50 * 2 = 500. The cast
		/// truncates toward zero.
		/// </summary>
		internal static int PlotStationOrOffsetOnViewer(int psOriginStationOfOffset,
			double msCurrentStationOrOffset, double msMidStationOrOffset, double psScaleStationOrOffset)
		{
			//x pixel value = origin x + (current station - mid station) * scale
			return (int)(psOriginStationOfOffset + ((msCurrentStationOrOffset - msMidStationOrOffset) * psScaleStationOrOffset));
		}

		/// <summary>
		/// The subtraction flips the axis so higher elevations sit higher on screen. Example:
		/// origin 300, elevation 105, mid 100, scale 4 gives 280.
		/// </summary>
		internal static int PlotElevationOnViewer(int psOriginElevation, double msCurrentElevation,
			double msMidElevation, double psScaleElevation)
		{
			//y pixel value = origin y - (current elevation - Mid elevation) * scale
			return (int)(psOriginElevation - ((msCurrentElevation - msMidElevation) * psScaleElevation));
		}

		internal static int[] GetViewerCenterPoint(int viewerWidth, int viewerHeight)
		{
			// Integer division rounds down, so an 801 x 601 canvas gives {400, 300}.
			return new int[] { viewerWidth / 2, viewerHeight / 2 };
		}

		#endregion CvxViewer and ProductionCvxViewer Shared Drawing Methods
		//******************************************************************
		#region CvxViewer and ProductionCvxViewer View Extents and Zoom Factor Methods

		internal static void SetSectionViewExtents(Point2dCollection[] pts2dArray, ref int ptIndex,
			ref double minOffset, ref double maxOffset, ref double minElevation, ref double maxElevation)
		{
			foreach (Point2dCollection pts2D in pts2dArray)
			{
				foreach (var pt in pts2D)
				{
					// Only the first point counted by ptIndex seeds the extents. A caller passing
					// 0 starts fresh, while a nonzero value extends running extents across calls.
					// Empty collections leave every value untouched.
					if (ptIndex == 0)
					{
						minOffset = pt.X;
						maxOffset = pt.X;
						minElevation = pt.Y;
						maxElevation = pt.Y;
					}
					else
					{
						if (pt.X < minOffset)
							minOffset = pt.X;
						if (pt.X > maxOffset)
							maxOffset = pt.X;
						if (pt.Y < minElevation)
							minElevation = pt.Y;
						if (pt.Y > maxElevation)
							maxElevation = pt.Y;
					}
					ptIndex++;
				}
			}
		}

		internal static void SetProfileViewerZoomFactorToZoomExtents(PictureBox pBoxControl, double scaleExaggeration,
				double contentWidth, int edgePadding, double minElevation, double maxElevation,
				ref double arbitaryScaleH, ref double arbitaryScaleV)
		{
			// hZoom is pixels per unit of content width. vZoom is pixels per unit of elevation
			// with the exaggeration removed, and it divides by zero unless
			// CheckViewerMinMaxElevation has separated equal elevations.
			var hZoom = (pBoxControl.Width - edgePadding) / contentWidth;
			var vZoom = pBoxControl.Height / (maxElevation - minElevation) / scaleExaggeration;

			// arbitaryScaleH is a ratio applied on top of hZoom, capped at 1. Example: width 1000,
			// padding 100, content 300 gives hZoom 3. Height 400, range 50, exaggeration 4 gives
			// vZoom 2. The result is H = 0.667 and V = 2.667.
			if (vZoom < hZoom)
				arbitaryScaleH = vZoom / hZoom;
			else
				arbitaryScaleH = 1;

			arbitaryScaleV = arbitaryScaleH * scaleExaggeration;
		}

		internal static void SetSectionViewerZoomFactorToZoomExtents(bool vScaleIsIgnored, PictureBox pBoxControl, double scaleExaggeration,
				double contentWidth, int edgePadding, double minElevation, double maxElevation,
				ref double arbitaryScaleH, ref double arbitaryScaleV)
		{
			// Unlike the profile version, these are absolute pixels-per-unit factors, and only
			// half the canvas height is allowed for the elevation range.
			var hZoom = (pBoxControl.Width - edgePadding) / contentWidth;
			var vZoom = pBoxControl.Height / (maxElevation - minElevation) / 2d;

			arbitaryScaleH = hZoom;
			arbitaryScaleV = arbitaryScaleH * scaleExaggeration;

			// Example: hZoom 3 and exaggeration 2 give V = 6. If vZoom is 4, V drops to 4 and H to
			// 2, keeping their ratio equal to the exaggeration.
			if (!vScaleIsIgnored && arbitaryScaleV > vZoom)
			{
				arbitaryScaleV = vZoom;
				arbitaryScaleH = arbitaryScaleV / scaleExaggeration;
			}
		}

		internal static double SetViewerZoomFactorFromMouseWheel(int delta,
			bool affectsHorizontalAxis, bool affectsVerticalAxis, double scaleExaggeration,
			ref double arbitaryScaleH, ref double arbitaryScaleV)
		{
			// Only the sign of delta matters. Each step is 15% of the current horizontal factor;
			// Alt makes it 6% and Shift makes it 31.5%. The equality checks mean Alt+Shift
			// together applies neither.
			var zoomStepSize = arbitaryScaleH * (delta > 0 ? 0.15 : -0.15);

			if (Control.ModifierKeys == Keys.Alt) // Check if Alt is pressed
				zoomStepSize *= 0.4; // fine scaling

			// Check if Shift is pressed
			if (Control.ModifierKeys == Keys.Shift)
				zoomStepSize *= 2.1; // coarse scaling

			var minZoom = 0.05;
			var maxZoom = 1000d;

			// When neither axis is affected, no scale changes and the exaggeration is returned as
			// given.
			if (affectsHorizontalAxis && affectsVerticalAxis)
			{
				arbitaryScaleH = arbitaryScaleH + zoomStepSize;
				arbitaryScaleH = Math.Max(arbitaryScaleH, minZoom);
				arbitaryScaleH = Math.Min(arbitaryScaleH, maxZoom);
				arbitaryScaleV = arbitaryScaleH * scaleExaggeration;
			}
			else if (affectsHorizontalAxis && !affectsVerticalAxis)
			{
				// A horizontal-only zoom leaves V fixed, so the exaggeration becomes V / H. If
				// that falls below 1, it is reset to 1 and H is set equal to V.
				if (scaleExaggeration >= 1)
				{
					arbitaryScaleH = arbitaryScaleH + zoomStepSize;
					arbitaryScaleH = Math.Max(arbitaryScaleH, minZoom);
					arbitaryScaleH = Math.Min(arbitaryScaleH, maxZoom);
					scaleExaggeration = arbitaryScaleV / arbitaryScaleH;
				}
				if (scaleExaggeration < 1)
				{
					scaleExaggeration = 1;
					arbitaryScaleH = arbitaryScaleV / scaleExaggeration;
				}
			}
			else if (!affectsHorizontalAxis && affectsVerticalAxis)
			{
				if (scaleExaggeration >= 1)
				{
					// A vertical-only zoom uses five times the step, which is still derived from
					// H. The exaggeration is floored at 1 in the same way as the horizontal-only
					// case.
					arbitaryScaleV = arbitaryScaleV + (zoomStepSize*5);
					arbitaryScaleV = Math.Max(arbitaryScaleV, minZoom);
					arbitaryScaleV = Math.Min(arbitaryScaleV, maxZoom);
					scaleExaggeration = arbitaryScaleV / arbitaryScaleH;
				}
				if (scaleExaggeration < 1)
				{
					scaleExaggeration = 1;
					arbitaryScaleV = arbitaryScaleH * scaleExaggeration;
				}
			}

			// The caller must store the returned value, because the exaggeration is passed in by
			// value.
			return scaleExaggeration;
		}

		#endregion CvxViewer and ProductionCvxViewer View Extents and Zoom Factor Methods
		//******************************************************************
		#region CvxViewer and ProductionCvxViewer Click to Station and Elevation Methods

		internal static Point2d ProfileBasedViewerCanvasSpaceToModelSpace(double horizScale, double scaleExaggeration,
				int X, int Y, double midElevation,
				int[] pSpaceOrigin, double contentLength, int edgePad, double midStation, int pBoxWidth)
		{
			//change x & y coordinates from parameter input space to model space.

			double zoomHorizScale = (pBoxWidth - edgePad) / contentLength;
			// The effective factors match the profile zoom-extents method: its arbitaryScaleH
			// times the fit factor recomputed here.
			double horizScaleH = zoomHorizScale * horizScale;
			double horizScaleV = zoomHorizScale * horizScale * scaleExaggeration;

			// Inverse of the Plot methods. Example: fit factor 3, horizScale 1, click X 430,
			// origin X 400 gives midStation + 10.
			double stationPt = midStation + (X - pSpaceOrigin[0]) / horizScaleH;
			double elevationPt = midElevation - (Y - pSpaceOrigin[1]) / horizScaleV;

			return new Point2d(stationPt, elevationPt);
		}

		/// <summary>
		/// Here horizScale is already absolute pixels per unit, and elevationDatum plays the role
		/// of the mid elevation; offsets are measured from the origin's X.
		/// </summary>
		internal static Point2d SectionBasedViewerCanvasSpaceToModelSpace(double horizScale, double scaleExaggeration,
			int X, int Y,
			double elevationDatum,
			int[] pSpaceOrigin)
		{
			//change x & y coordinates from parameter input space to model space.
			double horizScaleH = horizScale;
			double horizScaleV = horizScale * scaleExaggeration;

			double offsetDistance = (X - pSpaceOrigin[0]) / horizScaleH;
			double elevationPt = elevationDatum - (Y - pSpaceOrigin[1]) / horizScaleV;

			return new Point2d(offsetDistance, elevationPt);
		}

		#endregion CvxViewer and ProductionCvxViewer Click to Station and Elevation Methods
		//******************************************************************
		#region CvxViewer and ProductionCvxViewer Misc Methods

		internal static void InsertSlopedTextBetweenPoints(Graphics g,
					string strText,
					double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin,
					double psScaleFactorH, double psScaleFactorV,
					SolidBrush drawBrush, StringFormat myStringFormatH,
					List<PointF> myPsPoints,
					Font profileFont,
					int vertOffsetPixels)
		{
			//Both setting up the front-facing orientation of the string AND
			//calculating a cap center line pixel station and elevation
			if (myPsPoints.Count < 2)
				return;

			// Only the first two points set the label's position and slope.
			var point1 = myPsPoints[0];
			var point2 = myPsPoints[1];

			var psCapStationMidPixels = (int)(point1.X + ((point2.X - point1.X) / 2));
			var psCapElevationMidPixels = vertOffsetPixels + (int)(point1.Y + ((point2.Y - point1.Y) / 2));

			var deltaX = (double)point2.X - point1.X;

			// Screen Y grows downward, so the angle follows the drawn line. For example, points
			// (0,0) and (100,100) give 45 degrees.
			var angleRotate = (float)(Math.Atan2((double)(point2.Y - point1.Y), deltaX) * 180 / Math.PI);

			// Translate and rotate the coordinate system about the mid point between the points
			g.TranslateTransform(psCapStationMidPixels, psCapElevationMidPixels);
			// Translating, rotating, then translating back makes the rotation pivot on the
			// midpoint rather than on the canvas corner.
			g.RotateTransform(angleRotate);
			g.TranslateTransform(-psCapStationMidPixels, -psCapElevationMidPixels);

			//use the point given as the center position of the string layout for the label
			var stringSize = g.MeasureString(strText, profileFont);
			g.DrawString(strText, profileFont, drawBrush,
					psCapStationMidPixels - stringSize.Width / 2,
					psCapElevationMidPixels - stringSize.Height / 2,
					myStringFormatH);

			//clear the transforms for later free drawing
			g.ResetTransform();
		}

		internal static void CheckViewerMinMaxElevation(ref double minElevation, ref double maxElevation)
		{
			//fix resulting in infinite scale loop for arbitaryScale* values and zero denominator
			if (minElevation == maxElevation)
			{
				// Example: both 100 become 99.9 and 100.1, which keeps the (max - min) divisors in
				// the zoom methods nonzero.
				maxElevation = maxElevation + 0.1;
				minElevation = minElevation - 0.1;
			}
		}
		
		internal static void CheckAndEqualizeSectionBasedViewerMinMaxOffset(ref double minOffset, ref double maxOffset)
		{
			//equalize the numbers to make enough space behind the break line taps
			var maxValue =  new[] { Math.Abs(minOffset), Math.Abs(maxOffset) }.Max();

			// Example: -5 and 12 become -12 and 12. Both zero become -1 and 1, avoiding a zero
			// content width.
			if (maxValue == 0)
				maxValue = maxValue + 1;

			minOffset = - maxValue;
			maxOffset = maxValue;
		}

		internal static void InitializeViewerCanvas(PictureBox pBox,
			out Graphics g, out Bitmap gBitmap,
			Color backgroundColor, bool isToClipboard, SmoothingMode smoothingMode)
		{
			gBitmap = null;

			// The bitmap copy is sized to the PictureBox and filled pixel by pixel with the
			// background colour. The on-screen branch draws straight onto the control and leaves
			// gBitmap null.
			if (isToClipboard)
			{
				gBitmap = new Bitmap(pBox.Width, pBox.Height);

				for (int x = 0; x < gBitmap.Width; x++)
					for (int y = 0; y < gBitmap.Height; y++)
						gBitmap.SetPixel(x, y, backgroundColor);

				g = Graphics.FromImage(gBitmap);
			}
			else
			{
				// The caller must dispose g, and gBitmap when set, after drawing.
				g = pBox.CreateGraphics();
			}

			g.SmoothingMode = smoothingMode;
		}

		#endregion CvxViewer and ProductionCvxViewer Misc Methods
	}
}
