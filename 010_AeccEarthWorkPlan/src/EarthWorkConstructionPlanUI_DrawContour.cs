using System;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.Interop.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AeccEarthWorkPlan;

public partial class EarthWorkConstructionPlanUI : Form
{
    /// <summary>
    /// Returns false without drawing anything when the inputs are rejected, the temporary volume
    /// surface cannot be built, the boundary has no bounding box, or the grid has no cell in one
    /// direction. It also returns false when the grid-line collections end up with the wrong number
    /// of entries. Otherwise it runs every stage and returns true. nOriX and nOriY give a point the
    /// grid lines must pass through, and oSetting supplies spacing, layer, label and calculation
    /// choices.
    /// </summary>
    public bool DrawEarthWorkPline(
        string sBaseSurfName,
        string sCompareSurfName,
        AcadLWPolyline oContourPl,
        ref EO_Setting oSetting,
        double nOriX,
        double nOriY,
        ref ProgressBar CurProgressBar,
        ref StepProgressBar TotalProgressBar)
    {
        int i;
        string strLayerName;
        bool bSuccess;
        int nRow;
        int nCol;
        double nPtX;
        double nPtY;
        AcadAcCmColor oGridLineColor;
        double nLeft;
        double nBottom;
        double nRight;
        double nTop;
        double nXSpace;
        double nYSpace;
        int nArithmeticFlag;
        int nLabelPointFlag;
        int nLabelVolumeFlag;
        int nLabelSymbolFlag;
        // Scratch buffer holding x1, y1, x2, y2 of the grid line or line piece about to be drawn;
        // it is overwritten for every line.
        double[] IntersectionPtArr = new double[4];
        double[] KeyPtArr;
        // One entry per vertical grid line, left to right: the sorted y values where that line
        // crosses the boundary, or DBNull when it does not cross. Being a VB Collection, it is
        // read with 1-based indexes, so grid line i is ColVert[i + 1].
        Collection ColVert = new Collection();
        // Same layout as ColVert for horizontal grid lines, bottom to top, holding the x values of
        // the crossings.
        Collection ColHoriz = new Collection();
        // Boundary segments as EO_Line objects, one per polyline segment with its bulge. They are
        // built after the sampling passes and tested against every cell that is only partly
        // inside.
        Collection OutlineLineCol = new Collection();
        AeccTinVolumeSurface pTinVolSurf;
        string sPrimarySurfName;
        string sTempSurfName;
        int nVertice;
        int nKeyPtUBound;
        object oMinPt = null;
        object oMaxPt = null;

        // The non-short-circuit | evaluates every test; none of them dereferences the polyline, so
        // a null oContourPl is still rejected here.
        if (sBaseSurfName == "" | sCompareSurfName == "" | sBaseSurfName == sCompareSurfName | oContourPl == null)
        {
            return false;
        }

        // Combined name passed to every drawing and labelling call, so all entities made by this
        // run carry the base and compare surface names joined by @.
        sPrimarySurfName = sBaseSurfName + "@" + sCompareSurfName;

        sTempSurfName = "DynCreate_2007%0301";
        // The volume surface built here under a fixed temporary name serves the first grid column
        // of the cell loop; later columns rebuild it after it is deleted.
        pTinVolSurf = CreateTinVolumeSurface(sBaseSurfName, sCompareSurfName, sTempSurfName);
        if (pTinVolSurf == null)
        {
            return false;
        }

        nXSpace = oSetting.XSpace;
        nYSpace = oSetting.YSpace;

        try
        {
            // GetBoundingBox fills two variant points; any exception from the polyline leaves the
            // method with false before anything is drawn.
            oContourPl.GetBoundingBox(ref oMinPt, ref oMaxPt);
        }
        catch
        {
            return false;
        }

        double[] pMin = (double[])oMinPt;
        double[] pMax = (double[])oMaxPt;
        nLeft = pMin[0];
        nBottom = pMin[1];
        nRight = pMax[0];
        nTop = pMax[1];

        // Conversion.Int rounds down, so nRow counts whole spacings from the box's left edge to
        // the origin, and nCol does the same vertically. Both variables are reused below for a
        // different count.
        nRow = (int)Conversion.Int((nOriX - nLeft) / nXSpace);
        nCol = (int)Conversion.Int((nOriY - nBottom) / nYSpace);
        // When the origin is not a whole number of spacings from the edge, one more spacing is
        // added so the snapped edge lands at or beyond the box. Example: nOriX 100, nLeft 37,
        // nXSpace 20 gives Int(3.15) = 3; 37 + 60 = 97 differs from 100, so nRow becomes 4 and
        // nLeft becomes 100 − 80 = 20.
        if (!EO_General.IsEqual(nOriX, nLeft + nRow * nXSpace)) nRow += 1;
        if (!EO_General.IsEqual(nOriY, nBottom + nCol * nYSpace)) nCol += 1;
        // The left and bottom edges now sit on the origin's grid and no further in than the
        // polyline's box. This also holds when the origin lies left of or below the box, where
        // nRow or nCol go negative.
        nLeft = nOriX - nRow * nXSpace;
        nBottom = nOriY - nCol * nYSpace;

        // nRow and nCol are recounted as the number of cells across and up, rounding up so the
        // right and top edges cover the box. Example: nLeft 20, nRight 95, spacing 20 gives
        // Int(3.75) = 3; 80 differs from 95, so nRow is 4 and nRight becomes 100.
        nRow = (int)Conversion.Int((nRight - nLeft) / nXSpace);
        nCol = (int)Conversion.Int((nTop - nBottom) / nYSpace);
        if (!EO_General.IsEqual(nRight, nLeft + nRow * nXSpace)) nRow += 1;
        if (!EO_General.IsEqual(nTop, nBottom + nCol * nYSpace)) nCol += 1;
        nRight = nLeft + nRow * nXSpace;
        nTop = nBottom + nCol * nYSpace;

        // A box with zero width or height yields no cell, and nothing has been drawn yet.
        if (nRow < 1 | nCol < 1)
        {
            return false;
        }

        oGridLineColor = GetGridLineColor();
        strLayerName = oSetting.GridLineLayerName;
        // nLabelPointFlag 0, 1 and 2 choose how sampled points are labelled, as traced in the
        // sampling passes below.
        nArithmeticFlag = oSetting.NearArithmeticFlag;
        nLabelPointFlag = oSetting.LabelPointFlag;
        nLabelVolumeFlag = oSetting.LabelVolumeFlag;
        nLabelSymbolFlag = oSetting.LabelSymbolFlag;

        // For a lightweight polyline, Coordinates is a flat x, y list, so nVertice is 2 × vertex
        // count − 1. The loops below step by 2 from 0, reading x at an even index and y at the
        // next.
        nVertice = Information.UBound((double[])oContourPl.Coordinates, 1);

        // One tick per grid line: nRow + 1 vertical and nCol + 1 horizontal. The sampling stage
        // below reuses the same maximum.
        CurProgressBar.Maximum = nRow + nCol + 2;
        TotalProgressBar.Maximum = 4;
        // Either statistics option adds 2 stages for the two summing passes near the end; the
        // grid-space option and the table option then add 1 and 2 more. The last line of the
        // method fills the bar whatever the count of IncStep calls.
        if (oSetting.DrawHorVerStatTable | oSetting.DrawStatGridSpace)
        {
            TotalProgressBar.Maximum += 2;
            if (oSetting.DrawStatGridSpace) TotalProgressBar.Maximum += 1;
            if (oSetting.DrawHorVerStatTable) TotalProgressBar.Maximum += 2;
        }
        CurProgressBar.Value = 0;
        TotalProgressBar.IncStep();

        // Crossing y values of the current vertical line, counted by ptNum.
        double[] IntersectionPtYArr = null;

        // Vertical Grid Line
        for (i = 0; i <= nRow; i++)
        {
            // Each vertical grid line is first drawn over the full grid height so it can be
            // intersected with the boundary, then replaced by the pieces between its crossings.
            IntersectionPtArr[0] = nLeft + i * nXSpace;
            IntersectionPtArr[1] = nBottom;
            IntersectionPtArr[2] = nLeft + i * nXSpace;
            IntersectionPtArr[3] = nTop;
            AcadLWPolyline GridLine = EO_General.AddGridLine(IntersectionPtArr, oContourPl.Elevation, strLayerName, sPrimarySurfName);
            GridLine.TrueColor = oGridLineColor;
            // grid_line is a form field; when it is false, the lines still exist for intersection
            // and clipping but are hidden.
            if (!grid_line) GridLine.Visible = false;
            // IntersectWith returns a flat array of x, y, z triples, one for each point where the
            // boundary meets this line, with neither entity extended. An upper bound of 0 or less
            // is treated as no crossing.
            KeyPtArr = (double[])oContourPl.IntersectWith(GridLine, AcExtendOption.acExtendNone);
            nKeyPtUBound = Information.UBound(KeyPtArr, 1);
            if (nKeyPtUBound > 0)
            {
                int ptNum = 0;
                // Each triple contributes only its y value, since x is the same along a vertical
                // line.
                for (int j = 0; j <= nKeyPtUBound - 2; j += 3)
                {
                    EO_General.AddDouble(ref IntersectionPtYArr, ref ptNum, KeyPtArr[j + 1]);
                }
                // After sorting, the first and last entries are taken as the lowest and highest
                // crossings, and consecutive entries bound the candidate pieces.
                EO_General.QuickSort(ref IntersectionPtYArr, -2, -2);
                if (ptNum > 0)
                {
                    // A boundary vertex lying exactly on this grid line, away from the outermost
                    // crossings, is a point where the boundary reaches the line and can turn. Its
                    // crossing is duplicated in place, so it can close one piece and open the
                    // next, keeping the pairing below in step.
                    for (int j = 0; j <= nVertice - 1; j += 2)
                    {
                        if (EO_General.IsEqual(((double[])oContourPl.Coordinates)[j], nLeft + i * nXSpace) &&
                            EO_General.IsNotEqual(((double[])oContourPl.Coordinates)[j + 1], IntersectionPtYArr[0]) &&
                            EO_General.IsNotEqual(((double[])oContourPl.Coordinates)[j + 1], IntersectionPtYArr[ptNum - 1]))
                        {
                            int foundIdx = -1;
                            for (int k = 0; k <= ptNum - 1; k++)
                            {
                                if (EO_General.IsEqual(((double[])oContourPl.Coordinates)[j + 1], IntersectionPtYArr[k]))
                                {
                                    foundIdx = k;
                                    break;
                                }
                            }
                            if (foundIdx >= 0)
                            {
                                // Grows the array by one slot, keeping existing values, then
                                // shifts the entries above foundIdx up by one. Example: [10, 25,
                                // 40] with foundIdx 1 becomes [10, 25, 25, 40], and ptNum goes
                                // from 3 to 4.
                                IntersectionPtYArr = (double[])Utils.CopyArray(IntersectionPtYArr, new double[ptNum + 1]);
                                for (int k = ptNum; k >= foundIdx + 1; k--)
                                {
                                    IntersectionPtYArr[k] = IntersectionPtYArr[k - 1];
                                }
                                ptNum += 1;
                            }
                        }
                    }

                    // The full-height line was only needed for IntersectWith; the visible result
                    // is the set of pieces drawn next.
                    GridLine.Delete();
                    // With an even number of crossings, pairs 0-1, 2-3 and so on are the stretches
                    // inside the boundary, so the gaps between pairs are skipped. With an odd
                    // number, every consecutive pair is drawn.
                    int step = ptNum % 2 == 0 ? 2 : 1;
                    for (int k = 0; k <= ptNum - 2; k += step)
                    {
                        IntersectionPtArr[1] = IntersectionPtYArr[k];
                        IntersectionPtArr[3] = IntersectionPtYArr[k + 1];
                        GridLine = EO_General.AddGridLine(IntersectionPtArr, oContourPl.Elevation, strLayerName, sPrimarySurfName);
                        GridLine.TrueColor = oGridLineColor;
                        if (!grid_line) GridLine.Visible = false;
                        // Only the clipped pieces are rotated, about Utilities.BasePoint by the
                        // form's rotation_angle_value. The crossing arrays keep unrotated
                        // coordinates, which the rest of the method uses.
                        if (rotation_angle_value != 0)
                        {
                            GridLine.Rotate(Utilities.BasePoint, rotation_angle_value);
                        }
                    }
                    // Stored once per line whose crossings were collected. When IntersectWith
                    // reported points but ptNum stayed 0, nothing is added, and the count check
                    // after both loops returns false.
                    ColVert.Add(IntersectionPtYArr);
                }
            }
            else
            {
                GridLine.Delete();
                // DBNull keeps the collection aligned with grid-line indexes when a line misses
                // the boundary; later reads turn it into a null array and skip the line.
                ColVert.Add(System.DBNull.Value);
            }
            CurProgressBar.Value++;
        }

        // Horizontal Grid Line
        double[] IntersectionPtXArr = null;
        // Same clipping as the vertical pass, running along each horizontal grid line from bottom
        // to top and collecting the x values of the crossings.
        for (int j = 0; j <= nCol; j++)
        {
            IntersectionPtArr[0] = nLeft;
            IntersectionPtArr[1] = nBottom + j * nYSpace;
            IntersectionPtArr[2] = nRight;
            IntersectionPtArr[3] = nBottom + j * nYSpace;
            AcadLWPolyline GridLine = EO_General.AddGridLine(IntersectionPtArr, oContourPl.Elevation, strLayerName, sPrimarySurfName);
            GridLine.TrueColor = oGridLineColor;
            if (!grid_line) GridLine.Visible = false;
            KeyPtArr = (double[])oContourPl.IntersectWith(GridLine, AcExtendOption.acExtendNone);
            nKeyPtUBound = Information.UBound(KeyPtArr, 1);
            if (nKeyPtUBound > 0)
            {
                int ptNum = 0;
                for (int k = 0; k <= nKeyPtUBound - 2; k += 3)
                {
                    // Only the x of each triple is kept, since y is constant along a horizontal
                    // line.
                    EO_General.AddDouble(ref IntersectionPtXArr, ref ptNum, KeyPtArr[k]);
                }
                EO_General.QuickSort(ref IntersectionPtXArr, -2, -2);
                if (ptNum > 0)
                {
                    for (int k = 0; k <= nVertice - 1; k += 2)
                    {
                        // A boundary vertex on this horizontal line, away from the outermost
                        // crossings, gets its x duplicated for the same reason as in the vertical
                        // pass.
                        if (EO_General.IsEqual(((double[])oContourPl.Coordinates)[k + 1], nBottom + j * nYSpace) &&
                            EO_General.IsNotEqual(((double[])oContourPl.Coordinates)[k], IntersectionPtXArr[0]) &&
                            EO_General.IsNotEqual(((double[])oContourPl.Coordinates)[k], IntersectionPtXArr[ptNum - 1]))
                        {
                            int foundIdx = -1;
                            for (int l = 0; l <= ptNum - 1; l++)
                            {
                                if (EO_General.IsEqual(((double[])oContourPl.Coordinates)[k], IntersectionPtXArr[l]))
                                {
                                    foundIdx = l;
                                    break;
                                }
                            }
                            if (foundIdx >= 0)
                            {
                                IntersectionPtXArr = (double[])Utils.CopyArray(IntersectionPtXArr, new double[ptNum + 1]);
                                for (int l = ptNum; l >= foundIdx + 1; l--)
                                {
                                    IntersectionPtXArr[l] = IntersectionPtXArr[l - 1];
                                }
                                ptNum += 1;
                            }
                        }
                    }

                    GridLine.Delete();
                    int step = ptNum % 2 == 0 ? 2 : 1;
                    for (int k = 0; k <= ptNum - 2; k += step)
                    {
                        IntersectionPtArr[0] = IntersectionPtXArr[k];
                        IntersectionPtArr[2] = IntersectionPtXArr[k + 1];
                        GridLine = EO_General.AddGridLine(IntersectionPtArr, oContourPl.Elevation, strLayerName, sPrimarySurfName);
                        GridLine.TrueColor = oGridLineColor;
                        if (!grid_line) GridLine.Visible = false;
                        if (rotation_angle_value != 0)
                        {
                            GridLine.Rotate(Utilities.BasePoint, rotation_angle_value);
                        }
                    }
                    ColHoriz.Add(IntersectionPtXArr);
                }
            }
            else
            {
                GridLine.Delete();
                ColHoriz.Add(System.DBNull.Value);
            }
            CurProgressBar.Value++;
        }

        // Each collection must hold exactly one entry per grid line, because every later stage
        // indexes them by line number.
        if (ColVert.Count != nRow + 1 | ColHoriz.Count != nCol + 1)
        {
            return false;
        }

        // Prism Arrays Initialization
        double[,,] PrismDepth = new double[nRow + 1, nCol + 1, 4];
        // PrismDepth above holds one record per grid node, indexed [vertical line, horizontal
        // line]. Slot 0 marks that a value was stored, slots 1 and 2 hold nMeasH and nPlanH from
        // GetElevationAtXY, and slot 3 records whether the sampled point lay exactly on the node.
        // ArrayAreaCut and ArrayAreaFill hold one total per cell.
        double[,] ArrayAreaCut = new double[nRow, nCol];
        double[,] ArrayAreaFill = new double[nRow, nCol];

        // Both surfaces are looked up by name in EWPApplication.AeccXDocument once, then passed by
        // ref into every elevation query below.
        AeccSurface baseSurface = EWPApplication.AeccXDocument.Surfaces[sBaseSurfName];
        AeccSurface compareSurface = EWPApplication.AeccXDocument.Surfaces[sCompareSurfName];

        double nMeasH;
        double nPlanH;
        string strLabelText;
        bool isEdgePoint;
        int nLabelSymNo;
        string[] clsLabelPlantTable = new string[3];
        Collection ColLabelPlantTable = new Collection();

        nMeasH = 0;
        nPlanH = 0;
        nLabelSymNo = 1;
        // Distance by which a failed elevation query is retried, moved along the grid line toward
        // the inside of the current piece.
        double EDGE_PT_ADVANCE = 0.08;

        // Second stage: one tick per grid line again, vertical lines first, then horizontal ones.
        CurProgressBar.Maximum = nRow + nCol + 2;
        CurProgressBar.Value = 0;
        TotalProgressBar.IncStep();

        // Samples along each vertical line at the two crossings of every piece and at every grid
        // node strictly between them. The values go into PrismDepth and onto the drawing as
        // labels.
        for (int rowIdx = 0; rowIdx <= nRow; rowIdx++)
        {
            int nColNum = 0;
            // With nLabelSymbolFlag 1, the symbol counter restarts for each grid line.
            if (nLabelSymbolFlag == 1) nLabelSymNo = 1;
            nPtX = nLeft + rowIdx * nXSpace;
            // DBNull entries fail the double[] test, leaving nColNum at 0 so the inner loop does
            // not run.
            object PtYArrObj = ColVert[rowIdx + 1];
            double[] PtYArr = null;
            if (PtYArrObj is double[]) PtYArr = (double[])PtYArrObj;
            if (PtYArr != null) nColNum = Information.UBound(PtYArr, 1);
            // Same pairing as when the lines were drawn, but tested on the upper bound: an odd
            // upper bound, meaning an even count when the array holds just the crossings, selects
            // disjoint pairs.
            int step = nColNum % 2 == 1 ? 2 : 1;
            for (int vertIdx = 0; vertIdx <= nColNum - 1; vertIdx += step)
            {
                double PtYSt = PtYArr[vertIdx];
                double PtYEd = PtYArr[vertIdx + 1];
                // First grid y strictly above the piece's start, and last grid y strictly below
                // its end. Example: nBottom 0, nTop 100, spacing 10 and a piece from 23 to 77 give
                // Int(3.3) × 10 = 30 and 100 − Int(3.3) × 10 = 70. A start of exactly 20 gives 30,
                // since the node at 20 is the crossing itself.
                double PtYStAt = nBottom + Conversion.Int((PtYSt - nBottom) / nYSpace + 1) * nYSpace;
                double PtYEdAt = nTop - Conversion.Int((nTop - PtYEd) / nYSpace + 1) * nYSpace;
                // Number of grid nodes from PtYStAt to PtYEdAt inclusive: (70 − 30) / 10 + 1 = 5
                // in the example above.
                int nColGridSpaceCount = (int)Conversion.Int((PtYEdAt - PtYStAt) / nYSpace) + 1;
                // Index −1 is the piece's lower crossing, 0 its upper crossing, and 1 onward the
                // interior nodes, so index 1 maps to PtYStAt.
                for (int gridPtIdx = -1; gridPtIdx <= nColGridSpaceCount; gridPtIdx++)
                {
                    if (gridPtIdx == -1) nPtY = PtYArr[vertIdx];
                    else if (gridPtIdx == 0) nPtY = PtYArr[vertIdx + 1];
                    else nPtY = PtYStAt + (gridPtIdx - 1) * nYSpace;
                    // With disjoint pairs, every point is sampled. With overlapping pairs, the
                    // start of each pair after the first was already sampled as the previous
                    // pair's end, so index −1 is skipped there.
                    if (step == 2 | (step == 1 && (vertIdx == 0 | (vertIdx > 0 && gridPtIdx >= 0))))
                    {
                        bSuccess = GetElevationAtXY(ref baseSurface, ref compareSurface, nPtX, nPtY, ref nMeasH, ref nPlanH);
                        if (!bSuccess)
                        {
                            // The retry moves into the piece: the lower crossing moves up and
                            // every other point moves down by EDGE_PT_ADVANCE.
                            bSuccess = GetElevationAtXY(ref baseSurface, ref compareSurface, nPtX,
                                nPtY + (gridPtIdx == -1 ? EDGE_PT_ADVANCE : -EDGE_PT_ADVANCE), ref nMeasH, ref nPlanH);
                        }
                        if (bSuccess)
                        {
                            // The point is filed under the node at or below it, and slot 3 is set
                            // to 1 only when it sits exactly on that node. Example: with bottom 0
                            // and spacing 10, y 47 files under row 4 with slot 3 = 0, while y 40
                            // files under row 4 with slot 3 = 1.
                            int nRowNo = (int)Conversion.Int((nPtY - nBottom) / nYSpace);
                            isEdgePoint = EO_General.IsEqual(nPtY, nBottom + nYSpace * nRowNo);
                            PrismDepth[rowIdx, nRowNo, 0] = 1;
                            PrismDepth[rowIdx, nRowNo, 1] = nMeasH;
                            PrismDepth[rowIdx, nRowNo, 2] = nPlanH;
                            PrismDepth[rowIdx, nRowNo, 3] = isEdgePoint ? 1 : 0;

                            // Flag 0 labels every sampled point with its heights, and flags 1 and
                            // 2 do so for points on grid nodes. Under flag 1, other points get a
                            // numbered symbol and a table row instead; under flag 2 they get no
                            // label.
                            if ((nLabelPointFlag == 0) | ((nLabelPointFlag == 1 | nLabelPointFlag == 2) && isEdgePoint))
                            {
                                LabelPoint(nPtX, nPtY, nMeasH, nPlanH, ref oSetting, sPrimarySurfName);
                            }
                            else if ((nLabelPointFlag == 1) && !isEdgePoint)
                            {
                                strLabelText = GetSymbolNumber(rowIdx, nLabelSymNo, nLabelSymbolFlag, true, false);
                                clsLabelPlantTable = new string[3];
                                clsLabelPlantTable[0] = strLabelText;
                                clsLabelPlantTable[1] = nMeasH.ToString();
                                clsLabelPlantTable[2] = nPlanH.ToString();
                                // Each row holds the symbol text, nMeasH and nPlanH as text, and
                                // is later drawn as a table beside the grid.
                                ColLabelPlantTable.Add(clsLabelPlantTable);
                                nLabelSymNo++;
                                LabelPtSymbol(nPtX, nPtY, strLabelText, ref oSetting, sPrimarySurfName);
                            }
                        }
                    }
                }
            }
            CurProgressBar.Value++;
        }

        nPtX = 0;
        // Samples along each horizontal line, but only at the crossings of each piece; grid nodes
        // between them were already sampled by the vertical pass.
        for (int j = 0; j <= nCol; j++)
        {
            int nRowNum = 0;
            if (nLabelSymbolFlag == 1) nLabelSymNo = 1;
            nPtY = nBottom + j * nYSpace;
            object PtXArrObj = ColHoriz[j + 1];
            double[] PtXArr = null;
            if (PtXArrObj is double[]) PtXArr = (double[])PtXArrObj;
            if (PtXArr != null) nRowNum = Information.UBound(PtXArr, 1);
            int step = nRowNum % 2 == 1 ? 2 : 1;
            for (int k = 0; k <= nRowNum - 1; k += step)
            {
                double PtXSt = PtXArr[k];
                double PtXEd = PtXArr[k + 1];
                // Pass 1 takes the piece's left crossing, pass 2 its right crossing.
                for (int nFirstVertForR = 1; nFirstVertForR <= 2; nFirstVertForR++)
                {
                    if (nFirstVertForR == 1) nPtX = PtXSt;
                    else if (nFirstVertForR == 2) nPtX = PtXEd;
                    // nColNo is the vertical grid line at or left of the point; isEdgePoint tells
                    // whether the point sits on it exactly.
                    int nColNo = (int)Conversion.Int((nPtX - nLeft) / nXSpace);
                    isEdgePoint = EO_General.IsEqual(nPtX, nLeft + nXSpace * nColNo);
                    // A point is skipped when it lies exactly on a node that already holds a node
                    // sample; a crossing between nodes is stored even over an earlier value. The
                    // second clause repeats the overlap rule of the vertical pass, skipping the
                    // left crossing of every pair after the first.
                    if ((EO_General.IsNotEqual(PrismDepth[nColNo, j, 3], 1) |
                         (EO_General.IsEqual(PrismDepth[nColNo, j, 3], 1) && !isEdgePoint)) &&
                        (step == 2 | (step == 1 && (k == 0 | (k > 0 && nFirstVertForR > 1)))))
                    {
                        bSuccess = GetElevationAtXY(ref baseSurface, ref compareSurface, nPtX, nPtY, ref nMeasH, ref nPlanH);
                        if (!bSuccess)
                        {
                            // The retry moves the left crossing right and the right crossing left
                            // by EDGE_PT_ADVANCE.
                            bSuccess = GetElevationAtXY(ref baseSurface, ref compareSurface,
                                nPtX + (nFirstVertForR == 1 ? EDGE_PT_ADVANCE : -EDGE_PT_ADVANCE), nPtY, ref nMeasH, ref nPlanH);
                        }
                        if (bSuccess)
                        {
                            PrismDepth[nColNo, j, 0] = 1;
                            PrismDepth[nColNo, j, 1] = nMeasH;
                            PrismDepth[nColNo, j, 2] = nPlanH;
                            PrismDepth[nColNo, j, 3] = isEdgePoint ? 1 : 0;

                            if ((nLabelPointFlag == 0) | ((nLabelPointFlag == 1 | nLabelPointFlag == 2) && isEdgePoint))
                            {
                                LabelPoint(nPtX, nPtY, nMeasH, nPlanH, ref oSetting, sPrimarySurfName);
                            }
                            else if ((nLabelPointFlag == 1) && !isEdgePoint)
                            {
                                strLabelText = GetSymbolNumber(j, nLabelSymNo, nLabelSymbolFlag, false, false);
                                clsLabelPlantTable = new string[3];
                                clsLabelPlantTable[0] = strLabelText;
                                clsLabelPlantTable[1] = nMeasH.ToString();
                                clsLabelPlantTable[2] = nPlanH.ToString();
                                ColLabelPlantTable.Add(clsLabelPlantTable);
                                nLabelSymNo++;
                                LabelPtSymbol(nPtX, nPtY, strLabelText, ref oSetting, sPrimarySurfName);
                            }
                        }
                    }
                }
            }
            CurProgressBar.Value++;
        }

        // Boundary vertices are numbered in their own sequence, starting again at 1.
        nLabelSymNo = 1;
        // Labels boundary vertices that lie on no grid line, since vertices on a grid line were
        // reached as crossings. These heights are labelled but not stored in PrismDepth, and a
        // failed query is not retried.
        for (int vIdx = 0; vIdx <= nVertice - 1; vIdx += 2)
        {
            nPtX = ((double[])oContourPl.Coordinates)[vIdx];
            nPtY = ((double[])oContourPl.Coordinates)[vIdx + 1];
            int nColNo = (int)Conversion.Int((nPtX - nLeft) / nXSpace);
            int nRowNo = (int)Conversion.Int((nPtY - nBottom) / nYSpace);
            if (EO_General.IsNotEqual(nPtX, nLeft + nColNo * nXSpace) &&
                EO_General.IsNotEqual(nPtY, nBottom + nRowNo * nYSpace))
            {
                bSuccess = GetElevationAtXY(ref baseSurface, ref compareSurface, nPtX, nPtY, ref nMeasH, ref nPlanH);
                if (bSuccess)
                {
                    // Same label choice as the grid passes, without the grid-node case: flag 0
                    // labels heights, flag 1 adds a symbol and a table row, and flag 2 draws
                    // nothing.
                    if (nLabelPointFlag == 0)
                    {
                        LabelPoint(nPtX, nPtY, nMeasH, nPlanH, ref oSetting, sPrimarySurfName);
                    }
                    else if ((nLabelPointFlag == 1))
                    {
                        strLabelText = GetSymbolNumber(vIdx, nLabelSymNo, nLabelSymbolFlag, false, true);
                        clsLabelPlantTable = new string[3];
                        clsLabelPlantTable[0] = strLabelText;
                        clsLabelPlantTable[1] = nMeasH.ToString();
                        clsLabelPlantTable[2] = nPlanH.ToString();
                        ColLabelPlantTable.Add(clsLabelPlantTable);
                        nLabelSymNo++;
                        LabelPtSymbol(nPtX, nPtY, strLabelText, ref oSetting, sPrimarySurfName);
                    }
                }
            }
        }

        // For Outline Line Array
        Collection ColDeletedOutlinePl = new Collection();

        // Builds one EO_Line per polyline segment, carrying the bulge of its start vertex; vertex
        // i / 2 starts the segment whose coordinates begin at index i. Example: 4 vertices give
        // nVertice 7 and segments from i = 0, 2 and 4.
        for (i = 0; i <= nVertice - 3; i += 2)
        {
            EO_Line SubOutline = new EO_Line();
            SubOutline.SetValue(
                ((double[])oContourPl.Coordinates)[i],
                ((double[])oContourPl.Coordinates)[i + 1],
                ((double[])oContourPl.Coordinates)[i + 2],
                ((double[])oContourPl.Coordinates)[i + 3]);
            SubOutline.Bulge = oContourPl.GetBulge(i / 2);
            OutlineLineCol.Add(SubOutline);
        }

        // A closed polyline has one more segment, from the last vertex back to the first, with the
        // bulge stored on the last vertex: index (7 − 1) / 2 = 3 for 4 vertices.
        if (oContourPl.Closed)
        {
            EO_Line SubOutline = new EO_Line();
            SubOutline.SetValue(
                ((double[])oContourPl.Coordinates)[nVertice - 1],
                ((double[])oContourPl.Coordinates)[nVertice],
                ((double[])oContourPl.Coordinates)[0],
                ((double[])oContourPl.Coordinates)[1]);
            SubOutline.Bulge = oContourPl.GetBulge((nVertice - 1) / 2);
            OutlineLineCol.Add(SubOutline);
        }

        // Third stage: one tick per cell.
        CurProgressBar.Maximum = nRow * nCol;
        CurProgressBar.Value = 0;
        TotalProgressBar.IncStep();

        EO_Arc subArc = null;
        double[] TempCoordsArr = null;
        double nTotalCut = 0;
        double nTotalFill = 0;
        double[] nBound = new double[4];
        AcadLWPolyline DeletedOutlinePl = null;
        double[] nDepthArr = new double[5];
        // Visits every cell column by column. Cell (i, j) spans x from nLeft + i × nXSpace to one
        // spacing more, and y from nBottom + j × nYSpace to one spacing more.
        for (i = 0; i <= nRow - 1; i++)
        {
            // The volume surface is deleted at the end of every column, so each column after the
            // first builds a fresh one here.
            if (pTinVolSurf == null)
            {
                pTinVolSurf = CreateTinVolumeSurface(sBaseSurfName, sCompareSurfName, sTempSurfName);
            }
            int nColNum_i = 0;
            int nColNum_i1 = 0;
            nPtX = nLeft + i * nXSpace;
            double nCellRight = nPtX + nXSpace;
            // The cell's left and right sides lie on vertical lines i and i + 1, read at 1-based
            // positions i + 1 and i + 2; the as cast turns DBNull into null.
            double[] PtYArr_i = ColVert[i + 1] as double[];
            double[] PtYArr_i1 = ColVert[i + 2] as double[];
            if (PtYArr_i != null) nColNum_i = Information.UBound(PtYArr_i, 1);
            if (PtYArr_i1 != null) nColNum_i1 = Information.UBound(PtYArr_i1, 1);
            for (int j = 0; j <= nCol - 1; j++)
            {
                Collection ColQuadSides = new Collection();
                int nRowNum_j1 = 0;
                int nRowNum_j = 0;
                // Side states: −1 means no part of the side lies between crossings, 1 means one
                // piece covers the whole side, and 0 means only part of it does, with each covered
                // part stored as a line. Sides are stored counterclockwise: left downward, bottom
                // rightward, right upward, top leftward.
                short nLeftSide = -1;
                short nRightSide = -1;
                short nTopSide = -1;
                short nBottomSide = -1;
                bool bHasArc = false;

                nPtY = nBottom + j * nYSpace;
                double nCellTop = nPtY + nYSpace;
                // The top and bottom sides lie on horizontal lines j + 1 and j.
                double[] PtXArr_j1 = ColHoriz[j + 2] as double[];
                double[] PtXArr_j = ColHoriz[j + 1] as double[];
                if (PtXArr_j1 != null) nRowNum_j1 = Information.UBound(PtXArr_j1, 1);
                if (PtXArr_j != null) nRowNum_j = Information.UBound(PtXArr_j, 1);

                // Left side of the cell
                if (nColNum_i > 0)
                {
                    // Each piece of the left grid line is compared with the side. A piece covering
                    // both ends makes the whole side inside and stops the scan. A piece covering
                    // the bottom end adds the stretch from the bottom to the piece's end, and one
                    // covering the top end adds the stretch from the piece's start to the top. A
                    // piece lying within the side, or touching one of its ends, is taken whole.
                    int step = nColNum_i % 2 == 1 ? 2 : 1;
                    for (int k = 0; k <= nColNum_i - 1; k += step)
                    {
                        EO_Line sideLine = new EO_Line();
                        double nSegSt = PtYArr_i[k];
                        double nSegEd = PtYArr_i[k + 1];
                        bool bLowOnSeg = EO_General.IsBetween(nPtY, nSegSt, nSegEd);
                        bool bHighOnSeg = EO_General.IsBetween(nCellTop, nSegSt, nSegEd);
                        if (bLowOnSeg & bHighOnSeg)
                        {
                            nLeftSide = 1;
                            sideLine.SetValue(nPtX, nCellTop, nPtX, nPtY);
                            ColQuadSides.Add(sideLine);
                            break;
                        }
                        if (bLowOnSeg)
                        {
                            nLeftSide = 0;
                            sideLine.SetValue(nPtX, nSegEd, nPtX, nPtY);
                            ColQuadSides.Add(sideLine);
                        }
                        else if (bHighOnSeg)
                        {
                            nLeftSide = 0;
                            sideLine.SetValue(nPtX, nCellTop, nPtX, nSegSt);
                            ColQuadSides.Add(sideLine);
                        }
                        else
                        {
                            bool bStOnSide = EO_General.IsBetween(nSegSt, nPtY, nCellTop);
                            bool bEdOnSide = EO_General.IsBetween(nSegEd, nPtY, nCellTop);
                            if (bStOnSide & bEdOnSide | bStOnSide & EO_General.IsEqual(nSegEd, nCellTop) | bEdOnSide & EO_General.IsEqual(nSegSt, nPtY))
                            {
                                nLeftSide = 0;
                                sideLine.SetValue(nPtX, nSegEd, nPtX, nSegSt);
                                ColQuadSides.Add(sideLine);
                            }
                        }
                    }
                }

                // Right side of the cell
                if (nColNum_i1 > 0)
                {
                    // Same tests for the right side on grid line i + 1, with pieces stored upward.
                    int step = nColNum_i1 % 2 == 1 ? 2 : 1;
                    for (int k = 0; k <= nColNum_i1 - 1; k += step)
                    {
                        EO_Line sideLine = new EO_Line();
                        double nSegSt = PtYArr_i1[k];
                        double nSegEd = PtYArr_i1[k + 1];
                        bool bLowOnSeg = EO_General.IsBetween(nPtY, nSegSt, nSegEd);
                        bool bHighOnSeg = EO_General.IsBetween(nCellTop, nSegSt, nSegEd);
                        if (bLowOnSeg & bHighOnSeg)
                        {
                            nRightSide = 1;
                            sideLine.SetValue(nCellRight, nPtY, nCellRight, nCellTop);
                            ColQuadSides.Add(sideLine);
                            break;
                        }
                        if (bLowOnSeg)
                        {
                            nRightSide = 0;
                            sideLine.SetValue(nCellRight, nPtY, nCellRight, nSegEd);
                            ColQuadSides.Add(sideLine);
                        }
                        else if (bHighOnSeg)
                        {
                            nRightSide = 0;
                            sideLine.SetValue(nCellRight, nSegSt, nCellRight, nCellTop);
                            ColQuadSides.Add(sideLine);
                        }
                        else
                        {
                            bool bStOnSide = EO_General.IsBetween(nSegSt, nPtY, nCellTop);
                            bool bEdOnSide = EO_General.IsBetween(nSegEd, nPtY, nCellTop);
                            if (bStOnSide & bEdOnSide | bStOnSide & EO_General.IsEqual(nSegEd, nCellTop) | bEdOnSide & EO_General.IsEqual(nSegSt, nPtY))
                            {
                                nRightSide = 0;
                                sideLine.SetValue(nCellRight, nSegSt, nCellRight, nSegEd);
                                ColQuadSides.Add(sideLine);
                            }
                        }
                    }
                }

                // Top side of the cell
                if (nRowNum_j1 > 0)
                {
                    // Same tests along the top side, using the x crossings of line j + 1, with
                    // pieces stored right to left.
                    int step = nRowNum_j1 % 2 == 1 ? 2 : 1;
                    for (int k = 0; k <= nRowNum_j1 - 1; k += step)
                    {
                        EO_Line sideLine = new EO_Line();
                        double nSegSt = PtXArr_j1[k];
                        double nSegEd = PtXArr_j1[k + 1];
                        bool bLowOnSeg = EO_General.IsBetween(nPtX, nSegSt, nSegEd);
                        bool bHighOnSeg = EO_General.IsBetween(nCellRight, nSegSt, nSegEd);
                        if (bLowOnSeg & bHighOnSeg)
                        {
                            nTopSide = 1;
                            sideLine.SetValue(nCellRight, nCellTop, nPtX, nCellTop);
                            ColQuadSides.Add(sideLine);
                            break;
                        }
                        if (bLowOnSeg)
                        {
                            nTopSide = 0;
                            sideLine.SetValue(nSegEd, nCellTop, nPtX, nCellTop);
                            ColQuadSides.Add(sideLine);
                        }
                        else if (bHighOnSeg)
                        {
                            nTopSide = 0;
                            sideLine.SetValue(nCellRight, nCellTop, nSegSt, nCellTop);
                            ColQuadSides.Add(sideLine);
                        }
                        else
                        {
                            bool bStOnSide = EO_General.IsBetween(nSegSt, nPtX, nCellRight);
                            bool bEdOnSide = EO_General.IsBetween(nSegEd, nPtX, nCellRight);
                            if (bStOnSide & bEdOnSide | bStOnSide & EO_General.IsEqual(nSegEd, nCellRight) | bEdOnSide & EO_General.IsEqual(nSegSt, nPtX))
                            {
                                nTopSide = 0;
                                sideLine.SetValue(nSegEd, nCellTop, nSegSt, nCellTop);
                                ColQuadSides.Add(sideLine);
                            }
                        }
                    }
                }

                // Bottom side of the cell
                if (nRowNum_j > 0)
                {
                    // Same tests along the bottom side, using the x crossings of line j, with
                    // pieces stored left to right.
                    int step = nRowNum_j % 2 == 1 ? 2 : 1;
                    for (int k = 0; k <= nRowNum_j - 1; k += step)
                    {
                        EO_Line sideLine = new EO_Line();
                        double nSegSt = PtXArr_j[k];
                        double nSegEd = PtXArr_j[k + 1];
                        bool bLowOnSeg = EO_General.IsBetween(nPtX, nSegSt, nSegEd);
                        bool bHighOnSeg = EO_General.IsBetween(nCellRight, nSegSt, nSegEd);
                        if (bLowOnSeg & bHighOnSeg)
                        {
                            nBottomSide = 1;
                            sideLine.SetValue(nPtX, nPtY, nCellRight, nPtY);
                            ColQuadSides.Add(sideLine);
                            break;
                        }
                        if (bLowOnSeg)
                        {
                            nBottomSide = 0;
                            sideLine.SetValue(nPtX, nPtY, nSegEd, nPtY);
                            ColQuadSides.Add(sideLine);
                        }
                        else if (bHighOnSeg)
                        {
                            nBottomSide = 0;
                            sideLine.SetValue(nSegSt, nPtY, nCellRight, nPtY);
                            ColQuadSides.Add(sideLine);
                        }
                        else
                        {
                            bool bStOnSide = EO_General.IsBetween(nSegSt, nPtX, nCellRight);
                            bool bEdOnSide = EO_General.IsBetween(nSegEd, nPtX, nCellRight);
                            if (bStOnSide & bEdOnSide | bStOnSide & EO_General.IsEqual(nSegEd, nCellRight) | bEdOnSide & EO_General.IsEqual(nSegSt, nPtX))
                            {
                                nBottomSide = 0;
                                sideLine.SetValue(nSegSt, nPtY, nSegEd, nPtY);
                                ColQuadSides.Add(sideLine);
                            }
                        }
                    }
                }

                // Process Line Pair
                if (nLeftSide == 0 | nRightSide == 0 | nTopSide == 0 | nBottomSide == 0)
                {
                    // Only cells with a partly covered side need boundary pieces. ptLine and
                    // offsetLine are scratch lines reused for every test.
                    EO_Line ptLine = new EO_Line();
                    EO_Line offsetLine = new EO_Line();
                    int lineCount = OutlineLineCol.Count;
                    for (int lineIdx = 1; lineIdx <= lineCount; lineIdx++)
                    {
                        Collection ColCrossPts = new Collection();
                        EO_Line outlineLine = new EO_Line();
                        EO_Line subOutline = (EO_Line)OutlineLineCol[lineIdx];
                        // A bulged segment is turned into an arc for the intersection tests. Arcs
                        // are never clipped into pieces; they only set bHasArc.
                        bool bHasBulge = EO_General.IsNotEqual(subOutline.Bulge, 0);
                        if (bHasBulge)
                        {
                            subArc = new EO_Arc();
                            subArc.FromLWPolyline(subOutline.StartPt.x, subOutline.StartPt.y, subOutline.EndPt.x, subOutline.EndPt.y, subOutline.Bulge);
                        }
                        // Both endpoints are tested against the cell rectangle, with the false
                        // argument passed to IsPointInRegion as is.
                        bool bStartInside = EO_Geometry.IsPointInRegion(
                            nPtX, nPtY, nCellRight, nCellTop, subOutline.StartPt.x, subOutline.StartPt.y, false);
                        bool bEndInside = EO_Geometry.IsPointInRegion(
                            nPtX, nPtY, nCellRight, nCellTop, subOutline.EndPt.x, subOutline.EndPt.y, false);
                        // A straight segment with both ends in the cell is taken whole, while an
                        // arc inside the cell marks the cell for whole-rectangle treatment.
                        if (bStartInside && bEndInside)
                        {
                            if (bHasBulge) bHasArc = true;
                            else
                            {
                                outlineLine.SetValue(subOutline.StartPt.x, subOutline.StartPt.y, subOutline.EndPt.x, subOutline.EndPt.y);
                                ColQuadSides.Add(outlineLine);
                            }
                            continue;
                        }
                        ptLine.SetValue(subOutline.StartPt.x, subOutline.StartPt.y, subOutline.EndPt.x, subOutline.EndPt.y);
                        // Tests the segment against each partly covered side in the order left,
                        // bottom, right, top, using the side's full length rather than its pieces.
                        for (int k = 0; k <= 3; k++)
                        {
                            bool bHasIntersection = false;
                            if (k == 0 && nLeftSide == 0)
                            {
                                bHasIntersection = true;
                                offsetLine.SetValue(nPtX, nCellTop, nPtX, nPtY);
                            }
                            else if (k == 1 && nBottomSide == 0)
                            {
                                bHasIntersection = true;
                                offsetLine.SetValue(nPtX, nPtY, nCellRight, nPtY);
                            }
                            else if (k == 2 && nRightSide == 0)
                            {
                                bHasIntersection = true;
                                offsetLine.SetValue(nCellRight, nPtY, nCellRight, nCellTop);
                            }
                            else if (k == 3 && nTopSide == 0)
                            {
                                bHasIntersection = true;
                                offsetLine.SetValue(nCellRight, nCellTop, nPtX, nCellTop);
                            }
                            if (bHasIntersection)
                            {
                                if (!bHasBulge)
                                {
                                    EO_Point crossPt = new EO_Point();
                                    if (ptLine.IntersetWithLine(offsetLine, 0, ref crossPt))
                                    {
                                        ColCrossPts.Add(crossPt);
                                    }
                                }
                                else
                                {
                                    EO_Point tempPt1 = new EO_Point();
                                    EO_Point tempPt2 = new EO_Point();
                                    // An arc that meets any partly covered side marks the cell;
                                    // its crossing points are not used.
                                    if (offsetLine.IntersetWithArc(subArc, 0, ref tempPt1, ref tempPt2) > 0)
                                    {
                                        bHasArc = true;
                                    }
                                }
                            }
                            // A straight segment can cross the rectangle at most twice, so the
                            // scan stops once two points are found.
                            if (ColCrossPts.Count == 2 && !bHasBulge)
                            {
                                break;
                            }
                        }

                        int nCount = ColCrossPts.Count;
                        if (nCount > 0)
                        {
                            // One crossing means one end is inside, so the piece runs from the
                            // crossing to that end. If neither end tested inside, nothing is
                            // added.
                            if (nCount == 1)
                            {
                                EO_Point pt = (EO_Point)ColCrossPts[1];
                                if (bStartInside)
                                {
                                    outlineLine.SetValue(pt.x, pt.y, subOutline.StartPt.x, subOutline.StartPt.y);
                                    ColQuadSides.Add(outlineLine);
                                }
                                else if (bEndInside)
                                {
                                    outlineLine.SetValue(pt.x, pt.y, subOutline.EndPt.x, subOutline.EndPt.y);
                                    ColQuadSides.Add(outlineLine);
                                }
                            }
                            else if (nCount == 2)
                            {
                                // Two crossings mean the segment passes through the cell, so only
                                // the stretch between them is kept.
                                EO_Point pt = (EO_Point)ColCrossPts[1];
                                EO_Point pt2 = (EO_Point)ColCrossPts[2];
                                outlineLine.StartPt = pt;
                                outlineLine.EndPt = pt2;
                                ColQuadSides.Add(outlineLine);
                            }
                        }
                    }
                }

                // Remove Duplicate Lines
                int nOutlineCount = ColQuadSides.Count;
                // Removes every later line that IsEqualLine matches to an earlier one. After a
                // removal, n steps back so the line that moved into slot n is compared too; C#
                // re-reads nOutlineMaxNum on every loop test, so the updated count bounds both
                // loops.
                int nOutlineMaxNum;
                if (nOutlineCount > 0)
                {
                    nOutlineMaxNum = nOutlineCount;
                    for (int m = 1; m <= nOutlineMaxNum; m++)
                    {
                        if (m <= nOutlineCount)
                        {
                            EO_Line ptLine = (EO_Line)ColQuadSides[m];
                            nOutlineMaxNum = nOutlineCount;
                            for (int n = m + 1; n <= nOutlineMaxNum; n++)
                            {
                                if (n <= nOutlineCount)
                                {
                                    EO_Line nextLine = (EO_Line)ColQuadSides[n];
                                    if (ptLine.IsEqualLine(nextLine))
                                    {
                                        ColQuadSides.Remove(n);
                                        nOutlineCount -= 1;
                                        n -= 1;
                                    }
                                }
                            }
                        }
                    }
                }

                // Sort Sequential
                if (nOutlineCount > 0)
                {
                    int nPtNum = 0;
                    Collection TempOutlineCol = new Collection();
                    // A cell whose four sides are fully covered, or that touches a bulged boundary
                    // segment, is measured as its whole rectangle, corners listed counterclockwise
                    // from the lower left.
                    if (nLeftSide == 1 & nRightSide == 1 & nTopSide == 1 & nBottomSide == 1 | bHasArc)
                    {
                        EO_General.AddPoint(ref TempCoordsArr, ref nPtNum, nPtX, nPtY);
                        EO_General.AddPoint(ref TempCoordsArr, ref nPtNum, nCellRight, nPtY);
                        EO_General.AddPoint(ref TempCoordsArr, ref nPtNum, nCellRight, nCellTop);
                        EO_General.AddPoint(ref TempCoordsArr, ref nPtNum, nPtX, nCellTop);
                        TempOutlineCol.Add(TempCoordsArr);
                    }
                    else
                    {
                        // Chains the collected lines into point lists. It takes the first
                        // remaining line, records its start, then searches the rest for a
                        // neighbour of the current line. A neighbour is reversed when
                        // NeighbourRelation returns 1, and its start is appended. Lines left over
                        // begin a further polygon.
                        short nRelation = 0;
                        nOutlineMaxNum = nOutlineCount;
                        for (int m = 1; m <= nOutlineMaxNum; m++)
                        {
                            nPtNum = 0;
                            EO_Line ptLine = (EO_Line)ColQuadSides[1];
                            ColQuadSides.Remove(1);
                            EO_General.AddPoint(ref TempCoordsArr, ref nPtNum, ptLine.StartPt.x, ptLine.StartPt.y);
                            nOutlineCount -= 1;
                            nOutlineMaxNum = nOutlineCount;
                            for (int n = 1; n <= nOutlineMaxNum; n++)
                            {
                                EO_Line nextLine = (EO_Line)ColQuadSides[n];
                                nRelation = ptLine.NeighbourRelation(nextLine);
                                if (nRelation >= 0)
                                {
                                    if (nRelation == 1) nextLine.Reverse();
                                    ColQuadSides.Remove(n);
                                    EO_General.AddPoint(ref TempCoordsArr, ref nPtNum, nextLine.StartPt.x, nextLine.StartPt.y);
                                    nOutlineCount -= 1;
                                    ptLine = nextLine;
                                    // Setting n to 0 restarts the search at the first remaining
                                    // line after the loop increment, since the removal shifted the
                                    // collection.
                                    n = 0;
                                }
                                // Stops when no lines remain or when a full scan found no
                                // neighbour.
                                if (nOutlineCount == 0 | n == nOutlineCount) break;
                            }
                            // An upper bound of 5 means six slots, three x, y pairs; shorter
                            // chains enclose no area and are dropped.
                            if (Information.UBound(TempCoordsArr, 1) >= 5) TempOutlineCol.Add(TempCoordsArr);
                            if (nOutlineCount == 0) break;
                        }
                    }

                    // The volumes of all polygons in the cell add up into the cell's totals.
                    int nPolyLineCount = TempOutlineCol.Count;
                    double nCutTotalVol = 0;
                    double nFillTotalVol = 0;
                    for (int m = 1; m <= nPolyLineCount; m++)
                    {
                        bool bCheckNearArithmetic = false;
                        double[] EachPtArr = (double[])TempOutlineCol[m];
                        // The prism formulas need all four cell corners sampled exactly on grid
                        // nodes. With AccurateCalculate set, every polygon goes to the
                        // surface-based calculation.
                        if (!oSetting.AccurateCalculate)
                        {
                            bCheckNearArithmetic = (PrismDepth[i, j, 3] == 1) & (PrismDepth[i, j + 1, 3] == 1) &
                                (PrismDepth[i + 1, j + 1, 3] == 1) & (PrismDepth[i + 1, j, 3] == 1);
                        }
                        if (bCheckNearArithmetic)
                        {
                            // Depth at each corner is nPlanH − nMeasH, counterclockwise from the
                            // lower left: slot 1 at (i, j), 2 at (i + 1, j), 3 at (i + 1, j + 1)
                            // and 4 at (i, j + 1). Slot 0 is not set.
                            nDepthArr[1] = PrismDepth[i, j, 2] - PrismDepth[i, j, 1];
                            nDepthArr[2] = PrismDepth[i + 1, j, 2] - PrismDepth[i + 1, j, 1];
                            nDepthArr[3] = PrismDepth[i + 1, j + 1, 2] - PrismDepth[i + 1, j + 1, 1];
                            nDepthArr[4] = PrismDepth[i, j + 1, 2] - PrismDepth[i, j + 1, 1];
                            // The three-prism method takes a single spacing and is used for square
                            // cells with a flag from 1 to 3. Flag 0, and every non-square cell,
                            // use the four-prism method.
                            if (EO_General.IsEqual(nXSpace, nYSpace))
                            {
                                if (nArithmeticFlag >= 1 & nArithmeticFlag <= 3)
                                {
                                    EO_Arithmetic.ThreePrismNearArithmetic(nXSpace, nDepthArr, nArithmeticFlag, ref nTotalCut, ref nTotalFill);
                                }
                                else if (nArithmeticFlag == 0)
                                {
                                    EO_Arithmetic.FourPrismNearArithmetic(nXSpace, nYSpace, nDepthArr, ref nTotalCut, ref nTotalFill);
                                }
                            }
                            else
                            {
                                EO_Arithmetic.FourPrismNearArithmetic(nXSpace, nYSpace, nDepthArr, ref nTotalCut, ref nTotalFill);
                            }
                            // nBound is laid out as left, right, bottom, top, unlike
                            // DrawBoundaryArr below.
                            nBound[0] = nPtX;
                            nBound[1] = nCellRight;
                            nBound[2] = nPtY;
                            nBound[3] = nCellTop;
                            // In this method, only the prism branch passes its results through
                            // ConvertImperialVolumeToCubicYard before labelling and summing.
                            nTotalCut = ConvertImperialVolumeToCubicYard(nTotalCut);
                            nTotalFill = ConvertImperialVolumeToCubicYard(nTotalFill);
                            LabelVolume(nBound, nTotalCut, nTotalFill, ref oSetting, sPrimarySurfName);
                            nCutTotalVol += nTotalCut;
                            nFillTotalVol += nTotalFill;
                        }
                        else
                        {
                            // Otherwise the polygon's volume comes from GetVolumeEWPline2006 with
                            // the column's volume surface, and DeletedOutlinePl receives a
                            // polyline to remove after all cells are done.
                            if (GetVolumeEWPline2006(
                                ref pTinVolSurf, ref EachPtArr, i, j,
                                ref oSetting, sPrimarySurfName, ref DeletedOutlinePl, ref nTotalCut, ref nTotalFill))
                            {
                                // With flag 0, or with flag 1 and more than one polygon in the
                                // cell, the label is placed by the polygon's own box. Flag 1 with
                                // a single polygon uses the whole cell.
                                if (nLabelVolumeFlag == 0 | (nLabelVolumeFlag == 1 && nPolyLineCount > 1))
                                {
                                    EO_Geometry.GetBoundingBox(EachPtArr, ref nBound);
                                }
                                else if (nLabelVolumeFlag == 1)
                                {
                                    nBound[0] = nPtX;
                                    nBound[1] = nCellRight;
                                    nBound[2] = nPtY;
                                    nBound[3] = nCellTop;
                                }
                                LabelVolume(nBound, nTotalCut, nTotalFill, ref oSetting, sPrimarySurfName);
                                nCutTotalVol += nTotalCut;
                                nFillTotalVol += nTotalFill;
                            }
                            // Deletion is deferred until the cell loop ends.
                            if (DeletedOutlinePl != null)
                            {
                                ColDeletedOutlinePl.Add(DeletedOutlinePl);
                            }
                        }
                    }
                    // Cell totals feed the row and column statistics below; cells with no
                    // collected lines count as zero.
                    ArrayAreaCut[i, j] = nCutTotalVol;
                    ArrayAreaFill[i, j] = nFillTotalVol;
                }
                else
                {
                    ArrayAreaCut[i, j] = 0;
                    ArrayAreaFill[i, j] = 0;
                }
                CurProgressBar.Value++;
            }
            // Each column's volume surface is removed here, and the variable is set to null so the
            // next column rebuilds it.
            DeleteTinSurface(pTinVolSurf);
            pTinVolSurf = null;
        }

        // Removes the polylines returned by GetVolumeEWPline2006, skipping null entries.
        int nDelCount = ColDeletedOutlinePl.Count;
        for (i = 1; i <= nDelCount; i++)
        {
            AcadEntity DeletedEntity = (AcadEntity)ColDeletedOutlinePl[i];
            if (DeletedEntity != null)
            {
                DeletedEntity.Delete();
            }
        }

        // Laid out as left, bottom, right, top for LabelStat.
        double[] DrawBoundaryArr = new double[4];

        if (oSetting.DrawHorVerStatTable | oSetting.DrawStatGridSpace)
        {
            // ArrayVertiSum holds one sum per column of cells and ArrayHorizSum one per row of
            // cells; index 0 is cut and 1 is fill. Each summing pass is a stage with one tick per
            // cell.
            double[,] ArrayVertiSum = new double[nRow, 2];
            double[,] ArrayHorizSum = new double[nCol, 2];
            CurProgressBar.Maximum = nRow * nCol;
            CurProgressBar.Value = 0;
            TotalProgressBar.IncStep();
            for (i = 0; i <= nRow - 1; i++)
            {
                double nTempSumCut = 0;
                double nTempSumFill = 0;
                for (int j = 0; j <= nCol - 1; j++)
                {
                    nTempSumCut += ArrayAreaCut[i, j];
                    nTempSumFill += ArrayAreaFill[i, j];
                    CurProgressBar.Value++;
                }
                ArrayVertiSum[i, 0] = nTempSumCut;
                ArrayVertiSum[i, 1] = nTempSumFill;
            }

            CurProgressBar.Maximum = nRow * nCol;
            CurProgressBar.Value = 0;
            TotalProgressBar.IncStep();
            // The second pass sums each row of cells across all columns.
            for (int j = 0; j <= nCol - 1; j++)
            {
                double nTempSumCut = 0;
                double nTempSumFill = 0;
                for (i = 0; i <= nRow - 1; i++)
                {
                    nTempSumCut += ArrayAreaCut[i, j];
                    nTempSumFill += ArrayAreaFill[i, j];
                    CurProgressBar.Value++;
                }
                try
                {
                    ArrayHorizSum[j, 0] = nTempSumCut;
                    ArrayHorizSum[j, 1] = nTempSumFill;
                }
                catch (SystemException) { }
            }
            DrawBoundaryArr[0] = nLeft;
            DrawBoundaryArr[1] = nBottom;
            DrawBoundaryArr[2] = nRight;
            DrawBoundaryArr[3] = nTop;
            // The grid extents and both sum tables go to LabelStat, which also receives the
            // progress bars.
            LabelStat(DrawBoundaryArr, ArrayVertiSum, ArrayHorizSum, ref oSetting, sPrimarySurfName, ref CurProgressBar, ref TotalProgressBar);
        }

        // The symbol table is drawn only under label flag 1 and when at least one symbol row was
        // collected, anchored at the grid's top-right corner.
        if (nLabelPointFlag == 1)
        {
            nLabelSymNo = ColLabelPlantTable.Count;
            if (nLabelSymNo > 0)
            {
                LabelPtSymbolTable(nRight, nTop, ref ColLabelPlantTable, ref oSetting, sPrimarySurfName, ref CurProgressBar, ref TotalProgressBar);
            }
        }

        // Fills the overall bar however many steps were counted.
        TotalProgressBar.Value = TotalProgressBar.Maximum;

        return true;
    }
}
