/*
 * Interactive editor prompts that turn picks in the drawing into traverse values: a distance, an
 * angle with a distance, or a single point with the name of a COGO point found at it. Each of the
 * three pick methods first checks that the editor is quiescent and returns false if it is not.
 * Each GetPoint call sits between setting the static IsQuiescent flag to true and setting it back
 * to false. The distance and angle prompts start from an occupied point, and the other-point
 * keyword lets the user measure between two freshly chosen points instead. Text typed at the
 * follow-up prompts is resolved to a COGO point through Utilities.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Civil.ApplicationServices;
using AeccDb = Autodesk.Civil.DatabaseServices;

namespace AeccTraverseEditor
{
	//
	// Selection of two points from editor
	//
	public class EditorPick
	{
		/// <summary>
		/// Set to true just before each GetPoint call in this class and back to false right after
		/// it returns, so it reads true while a point prompt is open.
		/// </summary>
		internal static bool IsQuiescent = false;

        /// <summary>
        /// Labels the occupied point for the prompt text. It uses the COGO point number when
        /// Utilities finds one at ptBase; otherwise it uses the coordinates with the parentheses
        /// removed, e.g. a ToString of (10,20,0) becomes 10,20,0.
        /// </summary>
        static String GetOccupiedPointString(Point3d ptBase)
        {
            AeccDb.CogoPointCollection points = CivilApplication.ActiveDocument.CogoPoints;
			string str = null;
            uint ptNumber = 0;
			if (Utilities.GetPointNumber(points, ptBase, ref ptNumber))
            {
                str = ptNumber.ToString();
            }
            else
            {
				str = ptBase.ToString();
				str = str.Replace("(", "");
				str = str.Replace(")", "");
			}
            return str;
        }
        /// <summary>
        /// Returns the result through the ref parameter. On a cancel or on text that matches no
        /// COGO point it returns false and leaves distance unchanged. A direct pick measures from
        /// ptBase; the keyword path replaces both ends with two newly chosen points.
        /// </summary>
        public static bool GetDistance(Point3d ptBase, ref double distance)
        {
            Document dwg = Application.DocumentManager.MdiActiveDocument;
            Database db = dwg.Database;
            Editor ed = dwg.Editor;

            // If the editor is busy, the method returns false before any prompt is shown.
            if (!ed.IsQuiescent)
                return false;

            Point3d pt1 = ptBase;
            Point3d pt2 = Point3d.Origin;
			string strPointName = GetOccupiedPointString(ptBase);
			PromptPointOptions ppo1 = new PromptPointOptions("\n"
				+ String.Format(Properties.Resources.AECCGP_STR_DISTANCE_FROM_OCCUPIED_POINT, strPointName));
			// Choosing this keyword switches from measuring off the occupied point to measuring
			// between two other points.
			ppo1.Keywords.Add(
                "other Point",
				Properties.Resources.AECCGP_STR_KEYWORD_OTHER_POINT,
				Properties.Resources.AECCGP_STR_KEYWORD_DISPLAY_OTHER_POINT
				);
			// Arbitrary input is off here, so the keyword surfaces as PromptStatus.Keyword rather
			// than as typed text.
			ppo1.AllowNone = false;
            ppo1.AllowArbitraryInput = false;
            // The base point makes the prompt draw a rubber band from the occupied point while the
            // user picks.
            ppo1.UseBasePoint = true;
            ppo1.BasePoint = ptBase;

            IsQuiescent = true;
            PromptPointResult ppr1 = ed.GetPoint(ppo1);
            IsQuiescent = false;

            // A direct pick keeps pt1 as ptBase, so the result is the distance from the occupied
            // point to the picked point.
            if (ppr1.Status == PromptStatus.OK)
            {
                ed.WriteMessage("\n");
                pt2 = ppr1.Value;
            }
            else if (ppr1.Status == PromptStatus.Keyword)
            {
				// The keyword was chosen, so ask for a new start point. Arbitrary input lets the
				// user type a point name or number, which comes back with a Keyword status and the
				// typed text in StringResult.
				PromptPointOptions ppo = new PromptPointOptions("\n" + Properties.Resources.AECCCGP_STR_SELECT_POINT);
				ppo.AllowArbitraryInput = true;

                IsQuiescent = true;
                PromptPointResult ppr = ed.GetPoint(ppo);
                IsQuiescent = false;

                if (ppr.Status == PromptStatus.OK)
                {
                    ed.WriteMessage("\n");
                    pt1 = ppr.Value;
                }
                else if (ppr.Status == PromptStatus.Keyword)
                {
                    // The typed text is looked up as a COGO point. If no point matches, the whole
                    // pick ends with false.
                    ed.WriteMessage("\n");
                    string str1 = ppr.StringResult;
                    Point3d pt1Cgp = Point3d.Origin;
                    ObjectId ptId = ObjectId.Null;

                    if (Utilities.GetCogoPointFromString(str1, ref pt1Cgp, ref ptId, false) == true)
                    {
                        pt1 = pt1Cgp;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

				// The second pick is measured and rubber-banded from the new start point pt1, not
				// from the occupied point.
				PromptPointOptions ppo2 = new PromptPointOptions("\n" + Properties.Resources.AECCGP_STR_DISTANCE_FROM_POINT);
                ppo2.AllowArbitraryInput = true;
                ppo2.UseBasePoint = true;
                ppo2.BasePoint = pt1;

                IsQuiescent = true;
                PromptPointResult ppr2 = ed.GetPoint(ppo2);
                IsQuiescent = false;

                // This accepts either a picked location or typed text that resolves to a COGO
                // point, in the same way as the start point.
                if (ppr2.Status == PromptStatus.OK)
                {
                    ed.WriteMessage("\n");
                    pt2 = ppr2.Value;
                }
                else if (ppr2.Status == PromptStatus.Keyword)
                {
                    ed.WriteMessage("\n");
                    string str = ppr2.StringResult;
                    Point3d pt1Cgp = Point3d.Origin;
                    ObjectId ptId = ObjectId.Null;

                    if (Utilities.GetCogoPointFromString(str, ref pt1Cgp, ref ptId, false) == true)
                    {
                        pt2 = pt1Cgp;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Full 3D length between the two points; e.g. (0,0,0) to (3,4,0) gives 5.
            distance = pt1.GetVectorTo(pt2).Length;

            return true;
        }

        /// <summary>
        /// Runs the same prompt sequence as GetDistance with angle wording. It returns both the
        /// direction and the projected length of the vector from the start point to the end point;
        /// on false, both ref values are left unchanged.
        /// </summary>
        public static bool GetAngleDistance(
			Point3d ptBase, ref double angle, ref double distance)
        {
            Document dwg = Application.DocumentManager.MdiActiveDocument;
            Database db = dwg.Database;
            Editor ed = dwg.Editor;

            if (!ed.IsQuiescent)
                return false;

            Point3d pt1 = ptBase;
            Point3d pt2 = Point3d.Origin;
			string strPointName = GetOccupiedPointString(ptBase);

			PromptPointOptions ppo1 = new PromptPointOptions("\n"
				+ String.Format(Properties.Resources.AECCGP_STR_ANGLE_FROM_OCCUPIED_POINT, strPointName));
			ppo1.Keywords.Add(
                "other Point",
				Properties.Resources.AECCGP_STR_KEYWORD_OTHER_POINT,
				Properties.Resources.AECCGP_STR_KEYWORD_DISPLAY_OTHER_POINT
				);
			ppo1.AllowNone = false;
            ppo1.AllowArbitraryInput = false;
            ppo1.UseBasePoint = true;
            ppo1.BasePoint = ptBase;

            IsQuiescent = true;
            PromptPointResult ppr1 = ed.GetPoint(ppo1);
            IsQuiescent = false;

            // As in GetDistance, a direct pick measures from the occupied point ptBase.
            if (ppr1.Status == PromptStatus.OK)
            {
                ed.WriteMessage("\n");
                pt2 = ppr1.Value;
            }
            else if (ppr1.Status == PromptStatus.Keyword)
            {
				PromptPointOptions ppo = new PromptPointOptions("\n" + Properties.Resources.AECCCGP_STR_SELECT_POINT);
				ppo.AllowArbitraryInput = true;

                IsQuiescent = true;
                PromptPointResult ppr = ed.GetPoint(ppo);
                IsQuiescent = false;

                if (ppr.Status == PromptStatus.OK)
                {
                    ed.WriteMessage("\n");
                    pt1 = ppr.Value;
                }
                else if (ppr.Status == PromptStatus.Keyword)
                {
                    ed.WriteMessage("\n");
                    string str1 = ppr.StringResult;
                    Point3d pt1Cgp = Point3d.Origin;
                    ObjectId ptId = ObjectId.Null;

                    if (Utilities.GetCogoPointFromString(str1, ref pt1Cgp, ref ptId, false) == true)
                    {
                        pt1 = pt1Cgp;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

				// The end point is rubber-banded from the newly chosen start point pt1.
				PromptPointOptions ppo2 = new PromptPointOptions("\n" + Properties.Resources.AECCGP_STR_ANGLE_FROM_POINT);
                ppo2.AllowArbitraryInput = true;
                ppo2.UseBasePoint = true;
                ppo2.BasePoint = pt1;

                IsQuiescent = true;
                PromptPointResult ppr2 = ed.GetPoint(ppo2);
                IsQuiescent = false;

                if (ppr2.Status == PromptStatus.OK)
                {
                    ed.WriteMessage("\n");
                    pt2 = ppr2.Value;
                }
                else if (ppr2.Status == PromptStatus.Keyword)
                {
                    ed.WriteMessage("\n");
                    string str = ppr2.StringResult;
                    Point3d pt1Cgp = Point3d.Origin;
                    ObjectId ptId = ObjectId.Null;

                    if (Utilities.GetCogoPointFromString(str, ref pt1Cgp, ref ptId, false) == true)
                    {
                        pt2 = pt1Cgp;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Convert2d projects the vector into the 2D coordinates of the plane Utilities.xyz, so
            // distance is the projected length and can differ from the 3D length that GetDistance
            // reports. Vector2d.Angle is in radians, counterclockwise from that plane's X axis, in
            // [0, 2π); e.g. a projected vector (0,5) gives angle π/2 and distance 5.
            Vector2d vec = pt1.GetVectorTo(pt2).Convert2d(Utilities.xyz);
            angle = vec.Angle;
            distance = vec.Length;
            return true;
        }

        /// <summary>
        /// Prompts for one point and returns it together with the name or number of a COGO point
        /// located exactly there. cgPtName is an empty string when no such point exists.
        /// </summary>
        public static bool GetPoint(Point3d basept, out Point3d pt, out String cgPtName)
        {
			cgPtName = String.Empty;
            bool stat = false;
            pt = new Point3d();
            AeccDb.CogoPoint cgPt = null;

            Document dwg = Application.DocumentManager.MdiActiveDocument;
            CivilDocument civ = CivilApplication.ActiveDocument;
            Editor ed = dwg.Editor;

            if (!ed.IsQuiescent)
                return false;

            PromptPointOptions ppo = new PromptPointOptions(Properties.Resources.AECCCGP_STR_SELECT_POINT);
            // An X value of exactly -99999999 turns off the base point, so the prompt shows no
            // rubber band.
            if (basept.X != -99999999)
            {
                ppo.UseBasePoint = true;
                ppo.BasePoint = basept;
            }
            ppo.AllowArbitraryInput = true;

            IsQuiescent = true;
            PromptPointResult ppr = ed.GetPoint(ppo);
            IsQuiescent = false;

            // Other is accepted alongside OK and its Value is used as the point. Any other status
            // returns false with pt at the origin and an empty name.
            if (ppr.Status == PromptStatus.OK || ppr.Status == PromptStatus.Other)
            {
                pt = ppr.Value;
                // The CogoPoint object found here is discarded; only its name string is passed
                // out.
                cgPtName =  GetCogoPoint(pt, out cgPt);
                ed.WriteMessage("\n");
                return true;
            }
            return stat;
        }

    	/// <summary>
    	/// Finds a COGO point at pt by selecting COGO point entities with a crossing window 0.02
    	/// units wide around it. It returns the first selected point whose Location equals pt: its
    	/// PointName if that is not empty, otherwise its PointNumber as text. It returns an empty
    	/// string when nothing matches or an error occurs.
    	/// </summary>
    	public static String GetCogoPoint(Point3d pt, out AeccDb.CogoPoint cgPt)
		{
            CivilDocument civ = CivilApplication.ActiveDocument;
            Document dwg = Application.DocumentManager.MdiActiveDocument;
            Editor ed = dwg.Editor;
            Database db = dwg.Database;

            cgPt = null;

            // The window corners are pt ± 0.01 in X and Y with Z forced to 0; e.g. pt (100,200,5)
            // gives corners (99.99,199.99,0) and (100.01,200.01,0).
            Point3d ptA = new Point3d(pt.X - 0.01, pt.Y - 0.01, 0);
            Point3d ptB = new Point3d(pt.X + 0.01, pt.Y + 0.01, 0);

			TypedValue[] acTypValAr = new TypedValue[1];
			// DxfCode.Start filters by entity type name, so only AECC_COGO_POINT entities enter
			// the selection.
			acTypValAr.SetValue(new TypedValue((int)DxfCode.Start, "AECC_COGO_POINT"), 0);

            SelectionFilter filter = new SelectionFilter(acTypValAr);
            PromptSelectionResult psr = ed.SelectCrossingWindow(ptA, ptB, filter);
			// Value is null when the selection found nothing, and the method then goes straight to
			// the empty-string result.
			SelectionSet selSet = psr.Value;

			if (selSet != null)
            {
                Autodesk.AutoCAD.DatabaseServices.TransactionManager txMgr = db.TransactionManager;
                // The open-close transaction is only read from and is disposed without a Commit.
                using (Transaction tx = txMgr.StartOpenCloseTransaction())
                {
                    try
                    {
						int nCnt = selSet.Count;
                        for (int n = 0; n < nCnt; ++n )
                        {
                            cgPt = tx.GetObject(selSet[n].ObjectId, OpenMode.ForRead) as AeccDb.CogoPoint;
							// The window only narrows the candidates; a point is returned only if
							// its Location equals pt, Z included.
							if (cgPt.Location == pt)
                            {
                                if (cgPt.PointName != "")
                                    return cgPt.PointName;
                                return cgPt.PointNumber.ToString();
							}
						}
                    }
                    catch (Exception ex)
                    {
						// Errors while opening the selected objects are logged, and the method
						// falls through to the empty string.
						Utils.WriteDebugLog(ex);
					}
				}
            }
			return "";
		}
	}
}
