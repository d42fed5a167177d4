/*
 * Annotates an earthwork grid in the active AutoCAD model space with statistics: aligned
 * dimensions along the top and right edges of the grid bounds, and tables of per-column and
 * per-row fill and cut volumes. LabelStat checks the array shapes, then runs the dimension routine
 * and then the table routine. Both read the form's rotation_angle_value and visibility flags, tag
 * every entity they create with XData under the given name, and advance the current progress bar
 * plus one step of the total progress bar for each batch. The delete routines later find those
 * entities again through their layer and XData tag. The form's load and close handlers switch undo
 * recording off and restore it, and there are helpers for cubic-yard conversion and grid-line
 * colour.
 */
using System;
using System.Windows.Forms;
using PlanResources = AeccEarthWorkPlan.Properties.Resources;
using AutoCS = Autodesk.AutoCAD.Interop.Common;
using outdbcol = Autodesk.AutoCAD.Interop.Common.AcadAcCmColor;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Microsoft.VisualBasic;
using Autodesk.AECC.Interop.Land;
namespace AeccEarthWorkPlan
{
	public partial class EarthWorkConstructionPlanUI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Computes where a volume label goes relative to point (nX, nY). Fill labels go up and
		/// right by 0.8 in X and by text height plus 2.0 in Y. Cut labels go down and left by the
		/// same amounts. The text height comes from the first of the ground, design and net point
		/// labels whose location index is 1 or 3 for fill, or 0 or 2 for cut, and is 0 if none
		/// match. Example: fill at (10, 20), ground index 1, ground height 0.5 gives (10.8, 22.5).
		/// </summary>
		public void GetVolumeLocation(bool bIsFill, double nX, double nY, ref double nLocX, ref double nLocY,
		ref EO_Setting oSetting)
		{
			double nDis, nMaxDepth;
			int nPointGrdLocIndex, nPointDgnLocIndex, nPointNetLocIndex;
			double nTemp = 0.0;
			
			nDis = 0.8;
			nMaxDepth = 2.0;
			nPointGrdLocIndex = oSetting.PointGrdLocIndex;
			nPointDgnLocIndex = oSetting.PointDgnLocIndex;
			nPointNetLocIndex = oSetting.PointNetLocIndex;
			// The indices are int copies, so CheckLocIndex can adjust them here without changing
			// the values stored in oSetting.
			CheckLocIndex(ref nPointGrdLocIndex, ref nPointDgnLocIndex, ref nPointNetLocIndex);
			if(bIsFill)
			{
				if(nPointGrdLocIndex == 1 | nPointGrdLocIndex == 3)
				{
					nTemp = oSetting.PointGrdTxtHeight;
				}
				else if(nPointDgnLocIndex == 1 | nPointDgnLocIndex == 3)
				{
					nTemp = oSetting.PointDgnTxtHeight;
				}
				else if(nPointNetLocIndex == 1 | nPointNetLocIndex == 3)
				{
					nTemp = oSetting.PointNetTxtHeight;
				}

				nLocX = nX + nDis;
				nLocY = nY + nTemp + nMaxDepth;
			}
			else
			{
				if(nPointGrdLocIndex == 0 | nPointGrdLocIndex == 2)
				{
					nTemp = oSetting.PointGrdTxtHeight;
				}
				else if(nPointDgnLocIndex == 0 | nPointDgnLocIndex == 2)
				{
					nTemp = oSetting.PointDgnTxtHeight;
				}
				else if(nPointNetLocIndex == 0 | nPointNetLocIndex == 2)
				{
					nTemp = oSetting.PointNetTxtHeight;
				}
				nLocX = nX - nDis;
				nLocY = nY - nTemp - nMaxDepth;
			}
		}
		/// <summary>
		/// Draws a closed rectangle around the text's extents, padded by 0.2 on every side, on the
		/// text's layer and tagged with sXDataName so the delete routines can find it.
		/// </summary>
		public void DrawTextFrameRect(ref AutoCS.AcadText oText, string sXDataName)
		{
			object objBouding = null, objCorner = null;
			double[] arBasePoint;
			double[] arBouding;
			double[] arCorner;
			
			oText.GetBoundingBox(ref objBouding, ref objCorner);
			arBasePoint = (double[])objBouding;
			// A rotated text's bounding box is axis-aligned and too loose. The text is turned back
			// to zero angle about the box's lower-left corner, measured, and turned forward again,
			// so the frame fits the glyphs.
			if(rotation_angle_value != 0.0)
			{
				oText.Rotate(arBasePoint, -rotation_angle_value);
				oText.GetBoundingBox(ref objBouding, ref objCorner);
				oText.Rotate(arBasePoint, rotation_angle_value);
			}
			arBouding = (double[])objBouding;
			arCorner = (double[])objCorner;
			// Both corners must be 3D points, with upper bound 2; otherwise no frame is drawn.
			if(Information.UBound(arBouding) == 2 & Information.UBound(arCorner) == 2)
			{
				// Eight values hold four 2D vertices in the order lower-left, lower-right,
				// upper-right, upper-left. Example: box (1,1)–(5,3) gives (0.8,0.8), (5.2,0.8),
				// (5.2,3.2), (0.8,3.2).
				double[] arLLRU = new double[7+1];
				double nXOffset;
				double nYOffset;
				nXOffset = 0.2;
				nYOffset = 0.2;
				arLLRU[0] = arBouding[0] - nXOffset;
				arLLRU[1] = arBouding[1] - nYOffset;

				arLLRU[2] = arCorner[0] + nXOffset;
				arLLRU[3] = arBouding[1] - nYOffset;

				arLLRU[4] = arCorner[0] + nXOffset;
				arLLRU[5] = arCorner[1] + nYOffset;

				arLLRU[6] = arBouding[0] - nXOffset;
				arLLRU[7] = arCorner[1] + nYOffset;


				AcadLWPolyline oRect = EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddLightWeightPolyline((arLLRU));
				oRect.Layer = oText.Layer;
				oRect.Closed = true;

				// SetXData takes an AcadEntity by reference, hence the cast there and back.
				AcadEntity xoRect = (AcadEntity)oRect;
				EO_General.SetXData(ref xoRect, sXDataName);
				oRect = (AcadLWPolyline)xoRect;
				// The frame was built unrotated, so it is turned about the same base point the
				// text used, which puts it back over the text.
				if(rotation_angle_value != 0.0)
				{
					oRect.Rotate(arBasePoint, rotation_angle_value);
				}
			}
		}
		/// <summary>
		/// arBounding must hold exactly four values (minX, minY, maxX, maxY), and each volume array
		/// must have exactly two columns, index 0 for fill and 1 for cut; otherwise nothing is
		/// drawn. The counts passed on are upper bounds, so an array of 5 rows gives a count of 4.
		/// </summary>
		public void LabelStat(double[] arBounding, double[,] arVerVolume, double[,] arHorVolume, ref EO_Setting oSetting, string sXDataName, ref ProgressBar CurProgressBar, ref EarthWorkConstructionPlanUI.StepProgressBar TotalProgressBar)
		{
			if(Information.UBound(arBounding) != 3)
			{
				return;
			}

			int nXCount, nYCount;
			nXCount = Information.UBound(arVerVolume);
			nYCount = Information.UBound(arHorVolume);
			if(Information.UBound(arVerVolume, 2) != 1 | Information.UBound(arHorVolume, 2) != 1)
			{
				return;
			}

			LabelStatGridSpaceDim(arBounding, nXCount, nYCount, ref oSetting, sXDataName, ref CurProgressBar, ref TotalProgressBar);
			LabelStatTable(arBounding, arVerVolume, arHorVolume, ref oSetting, sXDataName, ref CurProgressBar, ref TotalProgressBar);
		}
		/// <summary>
		/// When DrawStatGridSpace is set, places one aligned dimension per grid column on a line
		/// StatAxisSpace above nMaxY, and one per grid row on a line the same distance right of
		/// nMaxX. The dimension text is pushed StatAxisLength further out. Example: nMinX 0, XSpace
		/// 10, nMaxY 50, space 5, length 3, column 1 gives start (10,55), end (20,55), text at
		/// (15,58).
		/// </summary>
		public void LabelStatGridSpaceDim(double[] arBounding, int nXCount, int nYCount, ref EO_Setting oSetting, string sXDataName, ref ProgressBar CurProgressBar, ref EarthWorkConstructionPlanUI.StepProgressBar TotalProgressBar)
		{
			short nIndex;
			double nGridSpaceX, nGridSpaceY, nSpace1, nSpace2, nLength1, nLength2, nTextHeight;
			string sLayerName;
			double nMinX, nMinY, nMaxX, nMaxY;
			double[] pntStart = new double[2 + 1];
			double[] pntEnd = new double[2 + 1];
			double[] pntLoc = new double[2 + 1];
			string sTextStyle;
			double[] arLoc = new double[2 + 1];
			
			
			outdbcol oDBColor = new outdbcol();
			outdbcol oDBColor_User = new outdbcol();
			int nTextStyle_R = 0;
			int nTextStyle_G = 0;
			int nTextStyle_B = 0;
			
			// The user RGB is prepared up front. It is used only when StatAxisTxtColor is not -1;
			// otherwise colour index 256 (ByLayer) applies.
			Utilities.EarthWorkSetting.GetRGBValue(Utilities.EarthWorkSetting.StatAxisTxtColor, ref nTextStyle_R, ref nTextStyle_G, ref nTextStyle_B);
			oDBColor_User.SetRGB(nTextStyle_R, nTextStyle_G, nTextStyle_B);

			if(oSetting.DrawStatGridSpace)
			{
				oDBColor.ColorIndex = (Autodesk.AutoCAD.Interop.Common.AcColor)256;
				nGridSpaceX = oSetting.XSpace;
				nGridSpaceY = oSetting.YSpace;
				sLayerName = oSetting.StatAxisLayerName;
				nTextHeight = oSetting.StatAxisTxtHeight;
				sTextStyle = oSetting.TextStyleName;
				nMinX = arBounding[1 - 1];
				nMinY = arBounding[2 - 1];
				nMaxX = arBounding[3 - 1];
				nMaxY = arBounding[4 - 1];
				nSpace1 = oSetting.StatAxisSpace;
				nSpace2 = nSpace1;
				nLength1 = oSetting.StatAxisLength;
				nLength2 = nLength1;
				// Every dimension lies at Z = 0; only the X and Y coordinates change per
				// iteration.
				pntStart[2] = 0.0;
				pntEnd[2] = 0.0;
				CurProgressBar.Maximum = (nXCount + nYCount + 4);
				CurProgressBar.Value = 0;

                TotalProgressBar.IncStep();

                // Loops from 0 to nXCount inclusive, so it creates nXCount + 1 dimensions, one per
                // column of volumes.
                for(nIndex = 0; nIndex <= nXCount; nIndex++)
				{
					pntStart[0] = nMinX + (nIndex * nGridSpaceX);
					pntStart[1] = nMaxY + nSpace1;
					pntEnd[0] = pntStart[0] + nGridSpaceX;
					pntEnd[1] = pntStart[1];
					pntLoc[0] = pntStart[0] + (nGridSpaceX / 2.0);
					pntLoc[1] = pntStart[1] + nLength1;
					pntLoc[2] = 0.0;
					AcadDimAligned oDim = (AcadDimAligned)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddDimAligned((pntStart), (pntEnd), (pntLoc));
                    AcadEntity xoDim = (AcadEntity)oDim;
					EO_General.SetXData(ref xoDim, sXDataName);
                    oDim = (AcadDimAligned)xoDim;
					oDim.Arrowhead1Type = AcDimArrowheadType.acArrowOblique;
					oDim.Arrowhead2Type = AcDimArrowheadType.acArrowOblique;
					
					oDim.TextStyle = oSetting.TextStyleName;
					oDim.TextHeight = nTextHeight;
					oDim.Layer = sLayerName;
					
					if(Utilities.EarthWorkSetting.StatAxisTxtColor != -1)
					{
						oDim.TrueColor = oDBColor_User;
					}
					else
					{
						oDim.TrueColor = oDBColor;
					}
					

					// Dimensions turn about Utilities.BasePoint, the shared plan base point, so
					// the whole annotation rotates as one piece with the grid.
					if(rotation_angle_value != 0.0)
					{
						oDim.Rotate(Utilities.BasePoint, rotation_angle_value);
					}
					// When distance labels are switched off, the dimensions are still created and
					// tagged, only hidden, so later deletion still finds them.
					if(!distance_lable)
					{
						oDim.Visible = false;
					}
					CurProgressBar.Value = (CurProgressBar.Value + 1);
				}
				// Same construction as the column loop, turned vertical: the dimensions run up the
				// right edge from nMinY in steps of YSpace.
				for(nIndex = 0; nIndex <= nYCount; nIndex++)
				{
					pntStart[0] = nMaxX + nSpace2;
					pntStart[1] = nMinY + (nIndex * nGridSpaceY);
					pntEnd[0] = pntStart[0];
					pntEnd[1] = pntStart[1] + nGridSpaceY;
					pntLoc[0] = pntStart[0] + nLength2;
					pntLoc[1] = pntStart[1] + (nGridSpaceY / 2.0);
					pntLoc[2] = 0.0;
					AcadDimAligned oDim = (AcadDimAligned)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddDimAligned((pntStart), (pntEnd), (pntLoc));

                    AcadEntity xoDim = (AcadEntity)oDim;
					EO_General.SetXData(ref xoDim, sXDataName);
                    oDim = (AcadDimAligned)xoDim;
					oDim.Arrowhead1Type = AcDimArrowheadType.acArrowOblique;
					oDim.Arrowhead2Type = AcDimArrowheadType.acArrowOblique;
					

					oDim.TextStyle = oSetting.TextStyleName;
					oDim.TextHeight = nTextHeight;
					oDim.Layer = sLayerName;
					if(Utilities.EarthWorkSetting.StatAxisTxtColor != -1)
					{
						oDim.TrueColor = oDBColor_User;
					}
					else
					{
						oDim.TrueColor = oDBColor;
					}
					
					if(rotation_angle_value != 0.0)
					{
						oDim.Rotate(Utilities.BasePoint, rotation_angle_value);
					}
					if(!distance_lable)
					{
						oDim.Visible = false;
					}
					CurProgressBar.Value = (CurProgressBar.Value + 1);
				}

				oDBColor = null;
			}
		}
		/// <summary>
		/// When DrawHorVerStatTable is set, builds two tables. The first sits below the grid with
		/// one column per grid column. The second sits to the left with one row per grid row. Each
		/// gives fill and cut volumes to one decimal place, with totals and labels.
		/// </summary>
		public void LabelStatTable(double[] arBounding, double[,] arVerVolume, double[,] arHorVolume, ref EO_Setting oSetting, string sXDataName, ref ProgressBar CurProgressBar, ref EarthWorkConstructionPlanUI.StepProgressBar TotalProgressBar)
		{
			int nVCount, nHCount;
			double nGridSpaceX, nGridSpaceY, nSpace;
			string sLayerName, sStyleName;
			double nTextHeight;
			string sTextStyle;
			double nTextCellHei, nTextCellW1, nTextCellW2;
			double nSumWidth = 0;
			double nSumHeight = 0;
			double[] pntP1 = new double[2 + 1];
			double[] pntP2 = new double[2 + 1];
			double nMinX, nMinY, nMaxX, nMaxY;
			int nIndex;
			outdbcol oDBColor = new outdbcol();
			outdbcol oDBColor_User = new outdbcol();
			int nR = 0, nG = 0, nB = 0;
			// Cell text uses the user colour, or ByLayer (256) when StatTableTxtColor is -1. The
			// table objects themselves are always ByLayer.
			if(Utilities.EarthWorkSetting.StatTableTxtColor != -1)
			{
				Utilities.EarthWorkSetting.GetRGBValue(oSetting.StatTableTxtColor, ref nR, ref nG, ref nB);
				oDBColor_User.SetRGB(nR, nG, nB);
			}
			else
			{
				oDBColor_User.ColorIndex = (Autodesk.AutoCAD.Interop.Common.AcColor)256;
			}
			
			
			
			if(oSetting.DrawHorVerStatTable)
			{
				nVCount = Information.UBound(arVerVolume);
				nHCount = Information.UBound(arHorVolume);
				nGridSpaceX = oSetting.XSpace;
				nGridSpaceY = oSetting.YSpace;
				sLayerName = oSetting.StatTableLayerName;
				sStyleName = oSetting.StatTableStyleName;
				nTextHeight = oSetting.StatTableTxtHeight;
				sTextStyle = oSetting.TextStyleName;
				nTextCellHei = 2.0;
				nTextCellW1 = 9.0;
				nTextCellW2 = 9.0;
				nSpace = oSetting.StatTableSpace;
				oDBColor.ColorIndex = (Autodesk.AutoCAD.Interop.Common.AcColor)256;
				pntP1[2] = 0.0;
				pntP2[2] = 0.0;
				nMinX = arBounding[1 - 1];
				nMinY = arBounding[2 - 1];
				nMaxX = arBounding[3 - 1];
				nMaxY = arBounding[4 - 1];
				// Cell sizes scale with text height. Example: height 0.5 gives rows 1.0 high and
				// label columns 4.5 wide.
				nTextCellHei = nTextCellHei * nTextHeight;
				nTextCellW1 = nTextCellW1 * nTextHeight;
				double xxxxx;
				xxxxx = nTextCellW2 * nTextHeight;
				AcadModelSpace oModelSpace = EWPApplication.AeccXApplication.ActiveDocument.ModelSpace;
				// The table starts one label-column width left of nMinX. With column 0 widened to
				// that width at SetColumnWidth, data column 1 begins at nMinX and each later
				// column lines up under a grid column.
				pntP2[0] = nMinX - xxxxx;
				pntP2[1] = nMinY - nSpace;
                

				// 4 rows by nVCount + 2 columns: column 0 holds the totals and the others one
				// volume column each. Rows 0–1 of each data column are merged for fill and rows
				// 2–3 for cut.
				AcadTable oVerTable = oModelSpace.AddTable((pntP2), 4, (nVCount + 2), nTextCellHei, nGridSpaceX);
				oVerTable.TitleSuppressed = true;
				oVerTable.HeaderSuppressed = true;
				oVerTable.UnmergeCells(0, 0, 0, nVCount + 1);
				AcadEntity xoVerTable = (AcadEntity)oVerTable;
				EO_General.SetXData(ref xoVerTable, sXDataName);
				oVerTable = (AcadTable)xoVerTable;

				oVerTable.SetColumnWidth(0, nTextCellW1);
				oVerTable.Layer = sLayerName;
				oVerTable.StyleName = sStyleName;
				oVerTable.TrueColor = oDBColor;
				if(rotation_angle_value != 0.0)
				{
					oVerTable.Rotate(Utilities.BasePoint, rotation_angle_value);
				}
				if(!statistical_table)
				{
					oVerTable.Visible = false;
				}

				
				CurProgressBar.Maximum = nVCount + 2;
				CurProgressBar.Value = 0;

                TotalProgressBar.IncStep();

                // Regeneration is suppressed while the cells are filled and switched back on
                // afterwards, so the table redraws once and not after every cell edit.
                oVerTable.RegenerateTableSuppressed = true;
				for(nIndex = 0; nIndex <= nVCount + 1; nIndex++)
				{
					// The running totals take every row of arVerVolume. The extra last pass adds
					// nothing; it writes the final data column and the totals.
					if(nIndex <= nVCount)
					{
						nSumWidth = nSumWidth + arVerVolume[nIndex, 0];
						nSumHeight = nSumHeight + arVerVolume[nIndex, 1];
					}

					if(nIndex > 0)
					{
						oVerTable.MergeCells(0, 1, nIndex, nIndex);
						oVerTable.MergeCells(2, 3, nIndex, nIndex);

						// Table column nIndex shows array row nIndex - 1, because column 0 is
						// reserved for the totals.
						oVerTable.SetText(0, nIndex, EO_General.FormatDouble(arVerVolume[nIndex - 1, 0], 1));
						oVerTable.SetCellContentColor(0, nIndex, oDBColor_User);

						oVerTable.SetText(2, nIndex, EO_General.FormatDouble(arVerVolume[nIndex - 1, 1], 1));
						oVerTable.SetCellContentColor(2, nIndex, oDBColor_User);
						// The totals are written only on the last pass, when both sums are
						// complete: fill total above the Fill label, cut total above the Cut
						// label.
						if(nIndex == nVCount + 1)
						{
							oVerTable.SetText(0, 0, EO_General.FormatDouble(nSumWidth, 1));
							oVerTable.SetCellContentColor(0, 0, oDBColor_User);
							oVerTable.SetText(1, 0, PlanResources.str_EarthWorkConstructionPlanUI_Fill);
							oVerTable.SetCellContentColor(1, 0, oDBColor_User);
							oVerTable.SetText(2, 0, EO_General.FormatDouble(nSumHeight, 1));
							oVerTable.SetCellContentColor(2, 0, oDBColor_User);
							oVerTable.SetText(3, 0, PlanResources.str_EarthWorkConstructionPlanUI_Cut);
							oVerTable.SetCellContentColor(3, 0, oDBColor_User);
						}
					}
					CurProgressBar.Value = (CurProgressBar.Value + 1);
				}
				oVerTable.RegenerateTableSuppressed = false;

				
				// Two columns of 9×text height end exactly where the lower table begins, nMinX -
				// 9×text height, so the two tables meet at a corner.
				pntP2[0] = nMinX - nTextCellW1 * 2 - xxxxx;
				pntP2[1] = nMaxY;
				
				// One row per grid row at YSpace height, plus a final label row shrunk to twice
				// the text height.
				AcadTable oHorTable = oModelSpace.AddTable(pntP2, nHCount + 2, 2, nGridSpaceY, nTextCellW2 * nTextHeight);
				oHorTable.TitleSuppressed = true;
				oHorTable.HeaderSuppressed = true;
				oHorTable.UnmergeCells(0, 0, 0, 1);
				oHorTable.SetRowHeight(nHCount + 1, nTextHeight * 2);
				oHorTable.Layer = sLayerName;
				oHorTable.StyleName = sStyleName;
				oHorTable.TrueColor = oDBColor;
				if(rotation_angle_value != 0.0)
				{
					oHorTable.Rotate(Utilities.BasePoint, rotation_angle_value);
				}
				
				if(!statistical_table)
				{
					oHorTable.Visible = false;
				}
				CurProgressBar.Maximum = nHCount + 2;
				CurProgressBar.Value = 0;

                TotalProgressBar.IncStep();

                oHorTable.RegenerateTableSuppressed = true;
				for(nIndex = 0; nIndex <= nHCount + 1; nIndex++)
				{
					if(nIndex < nHCount + 1)
					{
						// Rows are read in reverse: table row 0 sits at nMaxY and the table grows
						// downward, so the last array entry, the topmost grid row, goes first and
						// each row lines up beside its grid row.
						oHorTable.SetText(nIndex, 0, EO_General.FormatDouble(arHorVolume[(nHCount - nIndex), 0], 1));
						oHorTable.SetCellContentColor(nIndex, 0, oDBColor_User);
						oHorTable.SetText(nIndex, 1, EO_General.FormatDouble(arHorVolume[(nHCount - nIndex), 1], 1));
						oHorTable.SetCellContentColor(nIndex, 1, oDBColor_User);
					}
					else
					{
						oHorTable.SetText(nIndex, 0, PlanResources.str_EarthWorkConstructionPlanUI_Fill);
						oHorTable.SetCellContentColor(nIndex, 0, oDBColor_User);
						oHorTable.SetText(nIndex, 1, PlanResources.str_EarthWorkConstructionPlanUI_Cut);
						oHorTable.SetCellContentColor(nIndex, 1, oDBColor_User);
					}
					CurProgressBar.Value = (CurProgressBar.Value + 1);
				}
				oHorTable.RegenerateTableSuppressed = false;

				oDBColor = null;
			}
		}

		public void DeleteThisEarthWorkEntities(ref EO_Setting oSetting, string sXDataName)
		{
			DeleteEarthWorkEntities(ref oSetting, sXDataName, false);
		}
		public void DeleteAllEarthWorkEntities(ref EO_Setting oSetting)
		{
			// An empty name with bDelAll true asks for every matching earthwork entity, whatever
			// its tag.
			DeleteEarthWorkEntities(ref oSetting, "", true);
		}
		/// <summary>
		/// Collects first and deletes afterwards, so removing entities does not shift the
		/// model-space indices still being scanned. Only entities on one of the nine configured
		/// earthwork layers are considered. EO_General.IsThisEntity decides the match, from
		/// sXDataName or from bDelAll.
		/// </summary>
		public void DeleteEarthWorkEntities(ref EO_Setting oSetting, string sXDataName, bool bDelAll)
		{
			int nCount, nIndex;
			AcadObject oXObj;
			Microsoft.VisualBasic.Collection oEntList = new Microsoft.VisualBasic.Collection();
			AcadEntity oEnt = null;
			nCount = EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.Count;
			
			for(nIndex = 0; nIndex <= nCount - 1; nIndex++)
			{
				try
				{
					oXObj =  (AcadObject)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.Item( nIndex);
					oEnt = (AcadEntity)oXObj;
					
					if(oEnt != null)
					{
						string tempLoc_Layer2 = oEnt.Layer;
						if(tempLoc_Layer2 == oSetting.GridLineLayerName || tempLoc_Layer2 == oSetting.PointGrdLayerName || tempLoc_Layer2 == oSetting.PointDgnLayerName || tempLoc_Layer2 == oSetting.PointNetLayerName || tempLoc_Layer2 == oSetting.PtSymbolLayerName || tempLoc_Layer2 == oSetting.StatAxisLayerName || tempLoc_Layer2 == oSetting.StatTableLayerName || tempLoc_Layer2 == oSetting.VolumeCutLayerName || tempLoc_Layer2 == oSetting.VolumeFillLayerName)
						{
							// Entities on the statistics layers are hidden even when they are not
							// deleted.
							if(tempLoc_Layer2 == oSetting.StatAxisLayerName || tempLoc_Layer2 == oSetting.StatTableLayerName)
							{
								oEnt.Visible = false;
							}
							
							if(EO_General.IsThisEntity(ref oEnt, sXDataName, bDelAll))
							{
								oEntList.Add(oEnt);
							}
						}
					}
				}
				catch(Autodesk.AutoCAD.Runtime.Exception)
				{
					continue;
				}
			}
			nCount = oEntList.Count;
			// The VisualBasic Collection is 1-based, so indexing runs from 1 to Count.
			for(nIndex = 1; nIndex <= nCount; nIndex++)
			{
				try
				{
					oEnt = (AcadEntity)oEntList[nIndex];
					if(oEnt != null)
					{
						oEnt.Delete();
					}
				}
				catch(Autodesk.AutoCAD.Runtime.Exception)
				{
					continue;
				}
			}
		}
		
		/// <summary>
		/// Undo recording is turned off for the lifetime of the form; FormClosed restores it via
		/// RecoverUndoRecording.
		/// </summary>
		private void EarthWorkConstructionPlanUI_Load(object sender, System.EventArgs e)
		{
			AcadApp = (AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			m_buttonclick = EarthWorkConstructionPlanUI.ButtonStatus.None;
			
			EnableUndoRecoding(false);
		}
		
		private void Help_Button_Click(object sender, System.EventArgs e)
		{
			Utilities.OpenHelp(HelpId);
		}
		
		private void EarthWorkConstructionPlanUI_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Any close not triggered by the Clicked path is recorded as Others, which lets
			// callers tell a confirmed run from a cancel.
			if(m_buttonclick != EarthWorkConstructionPlanUI.ButtonStatus.Clicked)
			{
				m_buttonclick = EarthWorkConstructionPlanUI.ButtonStatus.Others;
			}
		}
		
		private void EarthWorkConstructionPlanUI_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			RecoverUndoRecording();
		}

		/// <summary>
		/// Converts an imperial drawing volume to cubic yards: divides by 27 for feet (3³) or 46656
		/// for inches (36³). Example: 54 cubic feet gives 2. Any other unit returns the value
		/// unchanged.
		/// </summary>
		private double ConvertImperialVolumeToCubicYard(double volume)
		{
			switch (EWPApplication.AeccXDocument.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits)
			{
			    case AeccDrawingUnitType.aeccDrawingUnitFoot:
				    // cubic foot
                    volume /= 27;
				    break;
			    case AeccDrawingUnitType.aeccDrawingUnitInch:
				    // cubic inch
                    volume /= 46656;
				    break;
			    default:
				    // cubic yard
                    break;
            }

            return volume;
		}

        /// <summary>
        /// Returns a new colour each call: the configured grid-line RGB, or ByLayer (index 256)
        /// when the setting is -1.
        /// </summary>
        private  AcadAcCmColor GetGridLineColor()
		{
			AcadAcCmColor oDBColor = new AcadAcCmColor();
			int R = 0, G = 0, B = 0;
			if(Utilities.EarthWorkSetting.GridLineColor != -1)
			{
				Utilities.EarthWorkSetting.GetRGBValue(Utilities.EarthWorkSetting.GridLineColor, ref R, ref G, ref B);
				oDBColor.SetRGB(R, G, B);
			}
			else
			{
				oDBColor.ColorIndex = (Autodesk.AutoCAD.Interop.Common.AcColor)256;
			}
			return oDBColor;
		}
		/// <summary>
		/// Designer components are released only on explicit disposal, not during finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

}
