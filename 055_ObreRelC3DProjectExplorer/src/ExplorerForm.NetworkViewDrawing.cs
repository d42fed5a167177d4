/*
 * Draws a pipe-network profile onto pBoxNetworkView and handles the viewer's mouse, keyboard and
 * toolbar input. updateNetworkViewGeometryCache fills the networkView_ fields with model-space
 * outlines, centerlines, surfaces and extents. Each Draw method then maps those points to pixels
 * through CvxViewerTools.PlotStationOrOffsetOnViewer (station to X) and PlotElevationOnViewer
 * (elevation to Y), using the midpoints, pixel origins and scale factors passed in. The draw
 * methods read the cached collections directly, so the cache has to be refreshed before a redraw
 * can show new geometry. Input handlers change preferencesStyle, the scales or the pan origin held
 * in networkView_DragCoords, then call redrawNetworkView.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm : Form
	{
		/// <summary>
		/// Does nothing unless the centerlines preference is on. Structures are drawn as solid
		/// vertical lines spanning the full picture-box height, and pipes as dash-dot polylines
		/// following their profile.
		/// </summary>
		private void DrawNetworkViewPartCenterlines(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
		{
			if (!preferencesStyle.NetworkViewShowCenterlines)
			{
				return;
			}
				using Pen pen = new Pen(preferencesStyle.NetworkViewCentrelinesColor.Color, 1f);
				foreach (KeyValuePair<ObjectId, List<Point2d>> networkView_StructureCenterline in networkView_StructureCenterlines)
			{
				// Only the station (X) of the first stored point is used, because a structure
				// centerline is drawn as a full-height vertical line and its elevation does not
				// matter.
				Point2d centerlinePoint = networkView_StructureCenterline.Value[0];
				float psStationX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, centerlinePoint.X, msStationMid, psScaleFactorH);
				PointF[] points = new PointF[2]
				{
					new PointF(psStationX, (float)pBoxNetworkView.Height),
					new PointF(psStationX, 0f)
				};
				// Both points share one X, from the bottom edge (Height) to the top edge (0), so
				// the line crosses the whole canvas whatever the zoom.
				g.DrawLines(pen, points);
			}
				using Pen pen2 = new Pen(preferencesStyle.NetworkViewCentrelinesColor.Color, 1f);
				// Dash pattern is 7 on, 3 off, 2 on, 3 off in pen-width units, giving a dash-dot
				// line that tells pipe centerlines apart from the solid structure lines.
				pen2.DashPattern = new float[4]
			{
				7f,
				3f,
				2f,
				3f
			};
			foreach (KeyValuePair<ObjectId, Point2d[]> networkView_PipeCenterline in networkView_PipeCenterlines)
			{
				List<PointF> list = new List<PointF>();
				foreach (Point2d pipePoint in networkView_PipeCenterline.Value)
				{
					PointF item = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pipePoint.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pipePoint.Y, msElevationMid, psScaleFactorV));
					list.Add(item);
				}
				// DrawLines needs at least two points, so a pipe with one or no points is skipped.
				if (list.Count > 1)
				{
					g.DrawLines(pen2, list.ToArray());
				}
			}
			}

		/// <summary>
		/// Draws the reference surface as one dashed polyline (5 on, 3 off). It returns early when
		/// there are no surface points, and draws nothing when only one point is present.
		/// </summary>
		private void DrawNetworkViewReferenceSurface(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
		{
			if (networkView_ReferenceSurfacePoints.Count == 0)
			{
				return;
			}
				using Pen pen = new Pen(preferencesStyle.NetworkViewReferenceSurfaceColor.Color, 1f);
				pen.DashPattern = new float[4]
			{
				5f,
				3f,
				5f,
				3f
			};
			List<PointF> list = new List<PointF>();
			foreach (Point2d networkView_ReferenceSurfacePoint in networkView_ReferenceSurfacePoints)
			{
				PointF item = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, networkView_ReferenceSurfacePoint.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, networkView_ReferenceSurfacePoint.Y, msElevationMid, psScaleFactorV));
				list.Add(item);
			}
			if (list.Count > 1)
			{
				g.DrawLines(pen, list.ToArray());
			}
			}

		/// <summary>
		/// Fills each cover-rule range as a translucent polygon when the cover-zone preference is
		/// on. Each range is a closed point list in station/elevation space, and ranges are drawn
		/// independently in list order.
		/// </summary>
		private void DrawNetworkViewCoverZone(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
		{
			if (!preferencesStyle.NetworkViewShowPipeCoverZone)
			{
				return;
			}
			foreach (List<Point2d> coverRange in networkView_PipeCoverRuleRange)
			{
				List<PointF> list = new List<PointF>();
				foreach (Point2d rangePoint in coverRange)
				{
					PointF item = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, rangePoint.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, rangePoint.Y, msElevationMid, psScaleFactorV));
					list.Add(item);
				}
				// A fill needs an area, so ranges that give two points or fewer are skipped; a
				// single point or a segment would fill nothing.
				if (list.Count <= 2)
				{
					continue;
				}
					using SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(50, preferencesStyle.NetworkViewCoverZoneColor.Color));
					g.FillPolygon(brush, list.ToArray());
				}
			}

		/// <summary>
		/// Draws pipe and structure outlines, using the primary colour for selected parts and the
		/// secondary colour for the rest. Selection comes from whichever list view last had focus.
		/// When none has, the list stays empty and every part is drawn in the secondary colour.
		/// </summary>
		private void DrawNetworkViewNetworkParts(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
		{
			List<ObjectId> list = new List<ObjectId>();
			if (networkView_FocussedListView != null)
			{
				// Starts from the ids stored on the selected items. The branches below then add
				// ids by looking up the selected indices in the backing list for that view. An id
				// can appear twice, which is harmless because the list is only used with Contains.
				list = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(networkView_FocussedListView);
				if (networkView_FocussedListView == lvStructures)
				{
					foreach (int selectedIndex in lvStructures.SelectedIndices)
					{
						list.Add(structures_forMainUI[selectedIndex].ObjectId);
					}
				}
				if (networkView_FocussedListView == lvPipes)
				{
					foreach (int selectedIndex2 in lvPipes.SelectedIndices)
					{
						list.Add(pipes_forMainUI[selectedIndex2].ObjectId);
					}
				}
				if (networkView_FocussedListView == lvNetworkPipeRun)
				{
					foreach (int selectedIndex3 in lvNetworkPipeRun.SelectedIndices)
					{
						list.Add(pipeRunSamples_forMainUI[selectedIndex3].ObjectId);
					}
				}
			}
			System.Drawing.Color color = preferencesStyle.NetworkViewPrimaryPartColor.Color;
			System.Drawing.Color color2 = preferencesStyle.NetworkViewSecondaryPartColor.Color;
			foreach (KeyValuePair<ObjectId, List<Point2d[]>> networkView_PipeOutline in networkView_PipeOutlines)
			{
				using Pen pen = new Pen(list.Contains(networkView_PipeOutline.Key) ? color : color2, 1f);
				foreach (Point2d[] outline in networkView_PipeOutline.Value)
				{
					List<PointF> list2 = new List<PointF>();
					// A part can have several outlines, and each is drawn as its own open
					// polyline; outlines with fewer than two points are skipped.
					foreach (Point2d point2d in outline)
					{
						PointF item = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, point2d.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, point2d.Y, msElevationMid, psScaleFactorV));
						list2.Add(item);
					}
					if (list2.Count > 1)
					{
						g.DrawLines(pen, list2.ToArray());
					}
				}
			}
			foreach (KeyValuePair<ObjectId, List<Point2d[]>> networkView_StructureOutline in networkView_StructureOutlines)
			{
				bool isSelected = list.Contains(networkView_StructureOutline.Key);
				using Pen pen2 = new Pen(isSelected ? color : color2, 1f);
				foreach (Point2d[] outline in networkView_StructureOutline.Value)
				{
					List<PointF> list3 = new List<PointF>();
					foreach (Point2d point2d2 in outline)
					{
						PointF item2 = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, point2d2.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, point2d2.Y, msElevationMid, psScaleFactorV));
						list3.Add(item2);
					}
					if (list3.Count > 1)
					{
						g.DrawLines(pen2, list3.ToArray());
					}
				}
				// A selected structure that has no outline would otherwise not be seen at all.
				// When it has a centerline, a full-height vertical line is drawn at its station in
				// the primary colour.
				if (!(isSelected && networkView_StructureOutline.Value.Count == 0 && networkView_StructureCenterlines.ContainsKey(networkView_StructureOutline.Key)))
				{
					continue;
				}
					Point2d point2d3 = networkView_StructureCenterlines[networkView_StructureOutline.Key][0];
					float num = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, point2d3.X, msStationMid, psScaleFactorH);
					PointF[] points = new PointF[2]
					{
						new PointF(num, (float)pBoxNetworkView.Height),
						new PointF(num, 0f)
					};
					g.DrawLines(pen2, points);
				}
			}

		/// <summary>
		/// Draws the compared object's profile as a dashed polyline (5 on, 3 off). It returns early
		/// when there are no points and draws nothing when only one point is present.
		/// </summary>
		private void DrawNetworkViewComparedObject(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
		{
			if (networkView_ComparedPoints.Count == 0)
			{
				return;
			}
			List<PointF> list = new List<PointF>();
			foreach (Point2d networkView_ComparedPoint in networkView_ComparedPoints)
			{
				PointF item = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, networkView_ComparedPoint.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, networkView_ComparedPoint.Y, msElevationMid, psScaleFactorV));
				list.Add(item);
			}
				using Pen pen = new Pen(preferencesStyle.NetworkViewComparedSurfaceColor.Color, 1f);
				if (list.Count > 1)
				{
					pen.DashPattern = new float[4]
					{
						5f,
						3f,
						5f,
						3f
					};
					g.DrawLines(pen, list.ToArray());
				}
			}

		/// <summary>
		/// Draws highlight lines only while the pipe-run tab is showing. Each selected pipe-run
		/// sample gets a full-height vertical line at its station.
		/// </summary>
		private void DrawNetworkViewSymbols(Graphics g, double msStationMid, int psCenterStationOrigin, double psScaleFactorH)
		{
			if (tCtrlPipeNetworks.SelectedTab != tPagePipeRun)
			{
				return;
			}
				using Pen pen = new Pen(preferencesStyle.NetworkViewHighlightColor.Color, 1f);
				foreach (int selectedIndex in lvNetworkPipeRun.SelectedIndices)
				{
					// The selected index is used directly on pipeRunSamples_forMainUI, so the list
					// view rows and that list must stay in the same order.
					int num = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pipeRunSamples_forMainUI[selectedIndex].Station, msStationMid, psScaleFactorH);
					g.DrawLine(pen, num, 0, num, pBoxNetworkView.Height);
				}
			}

		/// <summary>
		/// Draws grid lines at multiples of the grid spacing when the grid preference is on. The
		/// canvas corners are converted back to model space to find the visible range, so lines are
		/// only generated where they can be seen.
		/// </summary>
		private void DrawNetworkViewGrid(int[] pSpaceOrigin, Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
		{
			if (!preferencesStyle.NetworkViewShowGrid)
			{
				return;
			}
				using Pen pen = new Pen(preferencesStyle.NetworkViewGridLinesColor.Color, 1f);
				// Canvas (0,0) is the top-left corner and (Width, Height) the bottom-right. So
				// msViewExtentMin holds the smallest visible station but the highest elevation,
				// and msViewExtentMax the largest station and the lowest elevation.
				Point2d msViewExtentMin = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(networkView_HorizontalScale, preferencesStyle.NetworkViewScaleExaggeration, 0, 0, msElevationMid, pSpaceOrigin, networkView_Length, 100, msStationMid, pBoxNetworkView.Width);
				Point2d msViewExtentMax = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(networkView_HorizontalScale, preferencesStyle.NetworkViewScaleExaggeration, pBoxNetworkView.Width, pBoxNetworkView.Height, msElevationMid, pSpaceOrigin, networkView_Length, 100, msStationMid, pBoxNetworkView.Width);
				// The range is snapped to grid multiples and widened by one spacing on each side,
				// so lines at the edges are not lost. Example: spacing 10, visible 123 to 187
				// gives a start of 120 - 10 = 110 and an end of 190 + 10 = 200, so lines are drawn
				// at 110, 120, …, 200.
				double msStationViewStart = Math.Floor(msViewExtentMin.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
				double msStationViewEnd = Math.Ceiling(msViewExtentMax.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;
				for (double msSLn = msStationViewStart; msSLn <= msStationViewEnd; msSLn += msGridSpacingH)
				{
					int psSLnX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, msSLn, msStationMid, psScaleFactorH);
					g.DrawLine(pen, psSLnX, 0, psSLnX, pBoxNetworkView.Height);
				}
				// The vertical range is taken from msViewExtentMax.Y (the bottom) up to msViewExtentMin.Y (the
				// top), for the reason given above.
				double msElevationViewStart = Math.Floor(msViewExtentMax.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
				double msElevationViewEnd = Math.Ceiling(msViewExtentMin.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;
				for (double msElev = msElevationViewStart; msElev <= msElevationViewEnd; msElev += msGridSpacingV)
				{
					int psElevY = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, msElev, msElevationMid, psScaleFactorV);
					g.DrawLine(pen, 0, psElevY, pBoxNetworkView.Width, psElevY);
				}
			}

		/// <summary>
		/// Draws station labels along the top edge, elevation labels on the left and a slope label
		/// on each pipe, when the text preference is on. Label spacing is doubled until labels are
		/// at least one font ascent apart on screen, so the text does not overlap at small scales.
		/// </summary>
		private void DrawNetworkViewText(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
		{
			if (!preferencesStyle.NetworkViewShowText)
			{
				return;
			}
				double num = msGridSpacingH;
				// Example: grid spacing 5 and 2 px per unit give 10 px, which is less than a 14 px
				// ascent, so the spacing doubles to 10 (20 px) and stops there. Grid lines stay
				// every 5 but labels appear every 10.
				while (views_FontAscentPx > num * psScaleFactorH)
				{
					num *= 2.0;
				}
				double num2 = msGridSpacingV;
				// Same doubling for elevation labels, using the vertical scale; the loop body is
				// empty because the step sits in the for header.
				for (; views_FontAscentPx > num2 * psScaleFactorV; num2 *= 2.0)
				{
				}
			using SolidBrush brush = new SolidBrush(preferencesStyle.NetworkViewTextColor.Color);
				string format = "F1";
				// DirectionVertical turns station labels sideways so that long numbers fit between
				// narrow grid columns.
				using (StringFormat format2 = new StringFormat(StringFormatFlags.DirectionVertical))
				{
					int x = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, networkView_StartStation, msStationMid, psScaleFactorH);
					int num3 = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, networkView_EndStation, msStationMid, psScaleFactorH);
					// The start and end stations use the world display format from the layout
					// style, while the grid labels use a fixed single decimal ("F1").
					string s = networkView_StartStation.ToString(layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
					string s2 = networkView_EndStation.ToString(layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
					g.DrawString(s, fontProfileViews, brush, x + 1, 1f, format2);
					g.DrawString(s2, fontProfileViews, brush, num3 + 1, 1f, format2);
					// The first label goes at the first grid multiple at or after the start
					// station. Labels then advance by the thinned step and stop before the end
					// station, which already has its own label.
					double num4 = Math.Ceiling(networkView_StartStation / msGridSpacingH) * msGridSpacingH;
					while (num4 < networkView_EndStation)
					{
						int num5 = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, num4, msStationMid, psScaleFactorH);
						string s3 = num4.ToString(format, CultureInfo.InvariantCulture);
						g.DrawString(s3, fontProfileViews, brush, num5 + 1, 1f, format2);
						num4 += num;
					}
				}
				using (StringFormat format3 = new StringFormat())
				{
					// Elevation labels run from the grid multiple at or below the minimum
					// elevation up to the one at or above the maximum. They step by the thinned
					// vertical spacing and sit 14 px above their grid line at x = 6.
					double num6 = Math.Floor(networkView_MinElevation / msGridSpacingV) * msGridSpacingV;
					double num7 = Math.Ceiling(networkView_MaxElevation / msGridSpacingV) * msGridSpacingV;
					// num6 is already a grid multiple, so rounding it up again leaves it
					// unchanged; the loop starts at num6.
					double num8 = Math.Ceiling(num6 / msGridSpacingV) * msGridSpacingV;
					while (num8 <= num7)
					{
						int y = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, num8, msElevationMid, psScaleFactorV);
						string s4 = num8.ToString(format, CultureInfo.InvariantCulture);
						g.DrawString(s4, fontProfileViews, brush, 6f, y - 14, format3);
						num8 += num2;
					}
					foreach (KeyValuePair<ObjectId, List<Point2d[]>> networkView_PipeOutline in networkView_PipeOutlines)
					{
						if (networkView_PipeOutline.Value.Count < 1)
						{
							continue;
						}
							// Only the last outline of each pipe is used for the slope label, and
							// only when it has exactly two points, so that it can be read as a
							// single segment.
							Point2d[] array = networkView_PipeOutline.Value[networkView_PipeOutline.Value.Count - 1];
							if (array.Length != 2)
							{
								continue;
							}
								List<PointF> list = new List<PointF>();
								foreach (Point2d point2d in array)
								{
									PointF item = new PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, point2d.X, msStationMid, psScaleFactorH), (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, point2d.Y, msElevationMid, psScaleFactorV));
									list.Add(item);
								}
								// The slope is the negated rise over run. Example: (0, 10) to (50,
								// 9) gives -(-1/50) = 0.02, so a pipe whose elevation falls with
								// station gets a positive value.
								string slopestring = CvxUtilities.ConvertPipeSlopeToFormattedString(0.0 - ((array[1].Y - array[0].Y) / (array[1].X - array[0].X)), layoutStyle_explorerUI);
								CvxViewerTools.InsertSlopedTextBetweenPoints(g, slopestring, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, brush, format3, list, fontProfileViews, 8);
							}
						}
					}

		/// <summary>
		/// A resize changes the canvas size, so the view is redrawn at the current pan origin.
		/// </summary>
		private void pBoxNetworkView_Resize(object sender, EventArgs e)
		{
			redrawNetworkView(networkView_DragCoords);
		}

		/// <summary>
		/// Middle-button panning starts here. The press position is recorded, and MouseMove and
		/// MouseUp measure their offsets from it.
		/// </summary>
		private void pBoxNetworkView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Middle)
			{
				networkView_DragStart[0] = e.X;
				networkView_DragStart[1] = e.Y;
			}
		}

		private void pBoxNetworkView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Middle)
			{
				// The drag offset is added into the stored origin only on release, so a following
				// drag continues from where this one ended.
				networkView_DragCoords[0] += e.X - networkView_DragStart[0];
				networkView_DragCoords[1] += e.Y - networkView_DragStart[1];
			}
		}

		/// <summary>
		/// During a middle-button drag the view is redrawn with a temporary origin (stored origin
		/// plus the current offset), without changing networkView_DragCoords. The coordinate
		/// readout is updated on every move, drag or not.
		/// </summary>
		private void pBoxNetworkView_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Middle)
			{
				int deltaX = e.X - networkView_DragStart[0];
				int deltaY = e.Y - networkView_DragStart[1];
				int[] pSpaceOrigin = new int[2]
				{
					networkView_DragCoords[0] + deltaX,
					networkView_DragCoords[1] + deltaY
				};
				redrawNetworkView(pSpaceOrigin);
			}
			// The station and elevation midpoints are recomputed here from the cached extents,
			// because this handler is not passed them.
			double msStationMid = networkView_StartStation + (networkView_EndStation - networkView_StartStation) / 2.0;
			double msElevationMid = networkView_MinElevation + (networkView_MaxElevation - networkView_MinElevation) / 2.0;
			// The cursor position is converted back to model space using the stored
			// networkView_DragCoords and shown with three decimals.
			Point2d point2d = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(networkView_HorizontalScale, preferencesStyle.NetworkViewScaleExaggeration, e.X, e.Y, msElevationMid, networkView_DragCoords, networkView_Length, 100, msStationMid, pBoxNetworkView.Width);
			lblNetworkCursorCoords.Text = string.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"), point2d.X.ToString("F3", CultureInfo.InvariantCulture), point2d.Y.ToString("F3", CultureInfo.InvariantCulture));
		}

		private void pBoxNetworkView_MouseEnter(object sender, EventArgs e)
		{
			// Taking focus on hover lets the picture box receive the wheel and key events handled
			// below without a click.
			pBoxNetworkView.Focus();
		}

		private void pBoxNetworkView_MouseLeave(object sender, EventArgs e)
		{
			ActiveControl = null;
		}
		/// <summary>
		/// The zoom helper updates the horizontal and/or vertical scale by ref, according to the
		/// zoom-mode flags, and returns the new exaggeration. That value is stored and shown in the
		/// drop-down with two decimals before redrawing.
		/// </summary>
		private void pBoxNetworkView_MouseWheel(object sender, MouseEventArgs e)
		{
			preferencesStyle.NetworkViewScaleExaggeration = CvxViewerTools.SetViewerZoomFactorFromMouseWheel(e.Delta, networkView_ZoomAffectsHorizAxis, networkView_ZoomAffectsVertAxis, preferencesStyle.NetworkViewScaleExaggeration, ref networkView_HorizontalScale, ref networkView_VerticalScale);
			ddNvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.NetworkViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
			redrawNetworkView(networkView_DragCoords);
		}

		/// <summary>
		/// Z and P both zoom the drawing viewport to the network parts, passing 1.0 and 0.0
		/// respectively. Any key press, including these two, highlights the parts until KeyUp
		/// removes the highlight.
		/// </summary>
		private void pBoxNetworkView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Z)
			{
				CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(networkView_PartIds, 1.0);
				e.SuppressKeyPress = true;
			}
			if (e.KeyCode == Keys.P)
			{
				CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(networkView_PartIds, 0.0);
				e.SuppressKeyPress = true;
			}
			CvxListViewTools.HighlightByObjectIdList(networkView_PartIds, highlightStatus: true);
		}

		private void pBoxNetworkView_KeyUp(object sender, KeyEventArgs e)
		{
			CvxListViewTools.HighlightByObjectIdList(networkView_PartIds, highlightStatus: false);
		}

		private void networkViewScaleFactor_Click(object sender, EventArgs e)
		{
			// Each scale menu item stores its integer exaggeration in Tag. The vertical scale is
			// rebuilt as horizontal times exaggeration, so the horizontal scale is kept.
			preferencesStyle.NetworkViewScaleExaggeration = (int)((ToolStripMenuItem)sender).Tag;
			networkView_VerticalScale = networkView_HorizontalScale * preferencesStyle.NetworkViewScaleExaggeration;
			ddNvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.NetworkViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
			redrawNetworkView(networkView_DragCoords);
		}

		private void btnNvGrid_CheckedChanged(object sender, EventArgs e)
		{
			preferencesStyle.NetworkViewShowGrid = btnNvShowGrid.Checked;
			redrawNetworkView(networkView_DragCoords);
		}

		private void btnNvAxis_CheckedChanged(object sender, EventArgs e)
		{
			preferencesStyle.NetworkViewShowAxis = btnNvShowAxis.Checked;
			redrawNetworkView(networkView_DragCoords);
		}

		private void btnNvText_CheckedChanged(object sender, EventArgs e)
		{
			preferencesStyle.NetworkViewShowText = btnNvShowText.Checked;
			redrawNetworkView(networkView_DragCoords);
		}

		private void btnNvOrds_CheckedChanged(object sender, EventArgs e)
		{
			preferencesStyle.NetworkViewShowPipeCoverZone = btnNvShowCoverZone.Checked;
			redrawNetworkView(networkView_DragCoords);
		}

		private void btnNvTicks_CheckedChanged(object sender, EventArgs e)
		{
			preferencesStyle.NetworkViewShowCenterlines = btnNvShowCLs.Checked;
			redrawNetworkView(networkView_DragCoords);
		}

		private void ddNvScaleFactor_DropDownOpened(object sender, EventArgs e)
		{
			// Ticks only the item whose Tag equals the current exaggeration, so the menu shows the
			// active factor each time it opens.
			foreach (ToolStripMenuItem dropDownItem in ddNvScaleFactor.DropDownItems)
			{
				dropDownItem.Checked = (int)dropDownItem.Tag == preferencesStyle.NetworkViewScaleExaggeration;
			}
		}

		/// <summary>
		/// The three zoom-mode items set which axes the mouse wheel scales and copy their icon and
		/// text onto the drop-down button.
		/// </summary>
		private void ddItmNvZoomModeAll_Click(object sender, EventArgs e)
		{
			ddbtnNvZoomMode.Image = ddItmNvZoomModeAll.Image;
			ddbtnNvZoomMode.ToolTipText = ddItmNvZoomModeAll.Text;
			networkView_ZoomAffectsHorizAxis = true;
			networkView_ZoomAffectsVertAxis = true;
		}

		private void ddItmNvZoomModeStationOnly_Click(object sender, EventArgs e)
		{
			ddbtnNvZoomMode.Image = ddItmNvZoomModeStationOnly.Image;
			ddbtnNvZoomMode.ToolTipText = ddItmNvZoomModeStationOnly.Text;
			networkView_ZoomAffectsHorizAxis = true;
			networkView_ZoomAffectsVertAxis = false;
		}

		private void ddItmNvZoomModeElevOnly_Click(object sender, EventArgs e)
		{
			ddbtnNvZoomMode.Image = ddItmNvZoomModeElevOnly.Image;
			ddbtnNvZoomMode.ToolTipText = ddItmNvZoomModeElevOnly.Text;
			networkView_ZoomAffectsHorizAxis = false;
			networkView_ZoomAffectsVertAxis = true;
		}

		/// <summary>
		/// Stores the chosen start and end structures for the selected network, but only when both
		/// ids are valid. Otherwise any earlier filter for that network is left as it was.
		/// </summary>
		private void UpdatePipeNetwork_PipeRunFilters()
		{
			ObjectId objectIdFromSelectedListViewItem = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks);
			ObjectId structureIdFromDropDown = GetStructureIdFromDropDown(ddStartStructure);
			ObjectId structureIdFromDropDown2 = GetStructureIdFromDropDown(ddEndStructure);
			if (NetApi.IsValidObjectId(structureIdFromDropDown) && NetApi.IsValidObjectId(structureIdFromDropDown2))
			{
				pipeNetwork_PipeRunFilters[objectIdFromSelectedListViewItem] = new KeyValuePair<ObjectId, ObjectId>(structureIdFromDropDown, structureIdFromDropDown2);
			}
		}

		/// <summary>
		/// The compare-to drop-down is set from the clicked item before the cache and pipe-run list
		/// are updated. The names of the selected pipe-run rows are passed to that update.
		/// </summary>
		private void ddNetworkCompareToItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			CvxUtilities.SetDropDownButtonFromSelectedItem(ddNetworkCompareTo, toolStripMenuItem, imageList_16);
			bl_tabPipeRun_NeedsUpdating = true;
			updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
			collectAdpDataFromCompareToFunction((ObjectId)toolStripMenuItem.Tag);
		}

		/// <summary>
		/// Reads the network, structure range and compare-to object from the UI and fills every
		/// networkView_ cache field in one call. It then resets the scales to fit the extents and
		/// re-centres the pan origin, so a rebuilt view always opens zoomed to extents.
		/// </summary>
		private void updateNetworkViewGeometryCache()
		{
			ObjectId objectIdFromSelectedListViewItem = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks);
			ObjectId structureIdFromDropDown = GetStructureIdFromDropDown(ddStartStructure);
			ObjectId structureIdFromDropDown2 = GetStructureIdFromDropDown(ddEndStructure);
			ObjectId objectId = (ObjectId)ddNetworkCompareTo.Tag;
			NetApi.GetPipeNetworkPipeRunProfiles(objectIdFromSelectedListViewItem, structureIdFromDropDown, structureIdFromDropDown2, objectId, preferencesStyle.NetworkViewScaleExaggeration, ref networkView_HorizontalScale, ref networkView_VerticalScale, ref networkView_PipeOutlines, ref networkView_StructureOutlines, ref networkView_StructureCenterlines, ref networkView_PipeCenterlines, ref networkView_ReferenceSurfacePoints, ref networkView_StartStation, ref networkView_EndStation, ref networkView_MinElevation, ref networkView_MaxElevation, ref networkView_Length, ref networkView_PipeCoverRuleRange, ref networkView_ComparedPoints, ref networkView_PartIds);
			setNetworkPathLengthLabelText(networkView_Length);
			// This overwrites the scales just returned by the geometry call with ones that fit the
			// new length and elevation range to the picture box.
			CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxNetworkView, preferencesStyle.NetworkViewScaleExaggeration, networkView_Length, 100, networkView_MinElevation, networkView_MaxElevation, ref networkView_HorizontalScale, ref networkView_VerticalScale);
			networkView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxNetworkView.Width, pBoxNetworkView.Height);
		}

		private void mnNvCopy_Click(object sender, EventArgs e)
		{
			// An export render is made to get an image, which is copied to the clipboard and
			// cleared. The view is then redrawn normally so the on-screen look is restored.
			redrawNetworkView(networkView_DragCoords, forExport: true);
			if (pBoxNetworkView.Image != null)
			{
				Clipboard.SetImage(pBoxNetworkView.Image);
				pBoxNetworkView.Image = null;
			}
			redrawNetworkView(networkView_DragCoords, forExport: false);
		}

		/// <summary>
		/// Resets both scales to fit the cached extents and re-centres the pan origin, then
		/// redraws.
		/// </summary>
		private void mnNvZoomToExtents_Click(object sender, EventArgs e)
		{
			CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxNetworkView, preferencesStyle.NetworkViewScaleExaggeration, networkView_Length, 100, networkView_MinElevation, networkView_MaxElevation, ref networkView_HorizontalScale, ref networkView_VerticalScale);
			networkView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxNetworkView.Width, pBoxNetworkView.Height);
			redrawNetworkView(networkView_DragCoords);
		}
	}
}
