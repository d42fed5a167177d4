/*
 * Turns a polyline picked in the drawing into traverse grid rows, each a 13-slot string array
 * indexed by DataGridPage.DataGridColumnIndex. The first row records the start point. Each segment
 * after it adds either a line row with bearing and distance, or an arc row with radial bearing,
 * radius, delta angle and arc length. Lightweight and 2D polylines are both accepted, and a 2D
 * polyline is first converted to a temporary lightweight polyline. The method returns null when
 * the pick is cancelled, and returns the rows gathered so far if reading fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.Internal;
using AeccDb = Autodesk.Civil.DatabaseServices;

namespace AeccTraverseEditor
{
	public class ImportGraphics
	{
		internal static List<string[]> ImportPolylineData()
		{
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();

			PromptEntityOptions peo = new PromptEntityOptions("\n" + Properties.Resources.AECCCGP_STR_SELECT_A_POLYLINE);
			peo.SetRejectMessage("\n" + Properties.Resources.AECCCGP_STR_PLEASE_SELECT_A_POLYLINE);
            // exactMatch is false, so classes derived from these two also pass the filter.
            peo.AddAllowedClass(typeof(Polyline), false);
            peo.AddAllowedClass(typeof(Polyline2d), false);

			Document dwg = AcadApp.DocumentManager.MdiActiveDocument;
			Editor ed = dwg.Editor;
			PromptEntityResult per = ed.GetEntity(peo);

			if (per.Status != PromptStatus.OK)
				return null;

			List<string[]> polylineDatas = new List<string[]>();

            Autodesk.AutoCAD.DatabaseServices.TransactionManager txMgr = dwg.Database.TransactionManager;
            using (Transaction tx = txMgr.StartOpenCloseTransaction())
            {
                try
                {
					Entity ent = tx.GetObject(per.ObjectId, OpenMode.ForRead) as Entity;
					Polyline poly = ent as Polyline;

                    if (poly == null)
                    {
                        // A Polyline2d is copied into an in-memory lightweight Polyline, so the
                        // same vertex and segment calls work for both kinds; the copy is never
                        // added to the database.
                        poly = new Polyline();
                        poly.ConvertFrom(ent, false);
                    }

                    // The start row fills only Side and Location, with the location written as "X
                    // , Y", e.g. "10 , 20"; the other slots stay null.
                    string[] inforAtPoint = new string[13];
					inforAtPoint[(int)DataGridPage.DataGridColumnIndex.eColSide] = ExtensionClass.ToLocalSide("Point");
					inforAtPoint[(int)DataGridPage.DataGridColumnIndex.eColLocation] = String.Format("{0} , {1}", poly.StartPoint.X , poly.StartPoint.Y);
					polylineDatas.Add(inforAtPoint);

                    // An open polyline with n vertices has n-1 segments, and a closed one adds the
                    // segment back to the first vertex; e.g. 4 vertices give 3 segment rows when
                    // open and 4 when closed.
                    int nStop = (poly.Closed == true) ? poly.NumberOfVertices : poly.NumberOfVertices - 1;
                    for (int i = 0; i < nStop; ++i )
                    {
                        string[] inforAtSegment = new string[13];
                        // A bulge of 0 marks a straight segment; any other bulge marks an arc.
                        if (poly.GetBulgeAt(i) == 0)
                        {
                            LineSegment2d line = poly.GetLineSegment2dAt(i);
                            // Zero-length segments, such as those between duplicate vertices, are
                            // skipped and add no row.
                            if (line.Length == 0)
                                continue;
                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColSide] = Properties.Resources.AECCCGP_STR_SIDE_LINE;
                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColAngle] = Utilities.AngleToString(line.Direction.Angle, AngleType.eBearing, true, true);
                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColDistance] = Utilities.DistanceToString(line.Length);
                        }
                        else
                        {
                            CircularArc2d arc = poly.GetArcSegment2dAt(i);
                            if (arc.GetLength(0, 1) == 0)
                                continue;
                            double radius = arc.Radius;
                            // Delta is the arc's sweep in radians; e.g. StartAngle 0 and EndAngle
                            // π/2 give π/2. The arc length below is radius times delta, so radius
                            // 10 gives about 15.708.
                            double delta = arc.EndAngle - arc.StartAngle;
                            String delta_str = Utilities.AngleToString(delta, AngleType.eUnknown, false, true);
                            LineSegment2d line = null;
                            LineSegment2d radial = null ;
                            Point2d pt1 = arc.StartPoint;
                            Point2d pt2 = arc.EndPoint;
                            Point2d center = arc.Center;

                            // Counterclockwise arcs get a leading minus on the delta text only;
                            // the numeric delta used for the arc length is not changed.
                            if (arc.IsClockWise == false)
                            {
                                delta_str = "-" + delta_str;
                            }
                            line = new LineSegment2d(pt1, pt2);
                            // The radial runs from the arc's start point to its centre, so its
                            // bearing points from the curve toward the centre.
                            radial = new LineSegment2d(pt1, center);

                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColSide] = Properties.Resources.AECCCGP_STR_SIDE_RADIAL_ARC;
                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColRadialAngle] = Utilities.AngleToString(radial.Direction.Angle, AngleType.eBearing, true, true);

                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColRadius] = Utilities.DistanceToString(radius);
                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColDeltaAngle] = delta_str;
                            inforAtSegment[(int)DataGridPage.DataGridColumnIndex.eColArcLength] = Utilities.DistanceToString(radius * delta);
						}
						polylineDatas.Add(inforAtSegment);
					}
					// Commit only ends the transaction; nothing in the database was changed.
					tx.Commit();
                }
                catch (System.Exception ex)
                {
					Utils.WriteDebugLog(ex);
				}
			}
			return polylineDatas;
		}
	}
}
