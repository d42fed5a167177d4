/*
 * Builds an earthwork grid plan between two Civil 3D surfaces. DrawEarthWorkSurf aligns a
 * rectangular grid to the given origin and stretches it over the compare surface's bounding box.
 * It samples both surfaces at each grid node and works out fill and cut for each cell, using
 * either a prism formula from EO_Arithmetic or a temporary TIN volume surface clipped to the cell
 * by GetVolumeEWSurf2006. That temporary surface is deleted after each grid column and recreated
 * for the next one. It then draws grid segments around cells with nonzero volume and, when
 * statistics are enabled, passes column and row totals to LabelStat.
 */
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace AeccEarthWorkPlan
{
    public partial class EarthWorkConstructionPlanUI : Form
    {
        /// <summary>
        /// Marker compared in GetElevationAtXY against each FindElevationAtXY result; a match on
        /// either surface marks the node as invalid.
        /// </summary>
        private const double UNDEFINED_ELEVATION = -99999.99;

        /// <summary>
        /// 画取土作业面
        /// </summary>
        /// <param name="sBaseSurfName">基面名称</param>
        /// <param name="sCompareSurfName">要比较的面名</param>
        /// <param name="oSetting">EarthCU设置</param>
        /// <param name="nOriX">横坐标原点(图面位置为准)</param>
        /// <param name="nOriY">纵坐标原点(图面位置为准)</param>
        /// <param name="CurProgressBar">当前进度条</param>
        /// <param name="TotalProgressBar">总进度条</param>
        public bool DrawEarthWorkSurf(string sBaseSurfName, string sCompareSurfName, ref EO_Setting oSetting, double nOriX, double nOriY, ref ProgressBar CurProgressBar, ref StepProgressBar TotalProgressBar)
        {
            // Empty names, or comparing a surface with itself, return false before anything is
            // created or drawn.
            if (sBaseSurfName == "" | sCompareSurfName == "" | sBaseSurfName == sCompareSurfName)
            {
                return false;
            }

            string sXDataName;
            // Fixed name of the temporary TIN volume surface that is created and deleted
            // repeatedly below.
            string sTinSurfName = "DynCreate_2007%0302";
            // Joins both surface names with "@"; this string is passed as XData to every label,
            // polyline and grid line drawn, so all of them carry the same surface pair.
            sXDataName = sBaseSurfName + "@" + sCompareSurfName;

            // The temporary volume surface is created before any grid work, so a failure here
            // exits without drawing anything.
            var oTinVolSurf = CreateTinVolumeSurface(sBaseSurfName, sCompareSurfName, sTinSurfName);
            if (oTinVolSurf == null)
            {
                return false;
            }
            var ac_base_surface = EWPApplication.AeccXDocument.Surfaces[sBaseSurfName];
            var ac_compare_surface = EWPApplication.AeccXDocument.Surfaces[sCompareSurfName];

            double nMinX, nMinY, nMaxX, nMaxY;
            int k, l;
            double nXSpace = oSetting.XSpace;
            double nYSpace = oSetting.YSpace;

            object min_point = null;
            object max_point = null;
            // The grid extent comes only from the compare surface's bounding box, not from the
            // base surface.
            ac_compare_surface.GetBoundingBox(ref min_point, ref max_point);
            double[] min_coords = (double[])min_point;
            double[] max_coords = (double[])max_point;
            nMinX = min_coords[0];
            nMinY = min_coords[1];
            nMaxX = max_coords[0];
            nMaxY = max_coords[1];

            // Conversion.Int floors, so l and k count whole steps from the box's min corner up to
            // the origin, and one step is added when the origin does not fall exactly on a step.
            // Example: nOriX=100, nMinX=37, XSpace=10 gives l=Int(6.3)=6; 37+60≠100, so l=7 and
            // nMinX becomes 100-70=30, a grid line that passes through the origin.
            l = (int)Conversion.Int((nOriX - nMinX) / nXSpace);
            k = (int)Conversion.Int((nOriY - nMinY) / nYSpace);
            if (!EO_General.IsEqual((double)nOriX, nMinX + l * nXSpace))
                l = l + 1;
            if (!EO_General.IsEqual((double)nOriY, nMinY + k * nYSpace))
                k = k + 1;
            nMinX = nOriX - l * nXSpace;
            nMinY = nOriY - k * nYSpace;
            // Same snapping for the max corner, now counting cells from the snapped minimum.
            // Continuing the example: nMaxX=95 gives l=Int(6.5)=6; 30+60≠95, so l=7 and nMaxX=100,
            // so the grid fully covers the box. From here on l and k are the cell counts in X and
            // Y.
            l = (int)Conversion.Int((nMaxX - nMinX) / nXSpace);
            k = (int)Conversion.Int((nMaxY - nMinY) / nYSpace);
            if (!EO_General.IsEqual(nMaxX, nMinX + l * nXSpace))
                l = l + 1;
            if (!EO_General.IsEqual(nMaxY, nMinY + k * nYSpace))
                k = k + 1;
            nMaxX = nMinX + l * nXSpace;
            nMaxY = nMinY + k * nYSpace;
            // Fewer than one cell in either direction means there is no grid to compute.
            if (l < 1 | k < 1)
            {
                return false;
            }

            double[] oCoordinate;
            string sLayerName;
            AcadLWPolyline oPline;
            // One colour object is fetched once and shared by every grid line drawn later.
            AcadAcCmColor oColor = GetGridLineColor();

            sLayerName = oSetting.GridLineLayerName;
            // The first phase visits every node, (l+1)*(k+1) of them.
            CurProgressBar.Maximum = (l + 1) * (k + 1);
            // Four fixed phases, plus one when either statistic is wanted, one more for the
            // grid-space statistic and two more for the table.
            TotalProgressBar.Maximum = 4;
            if (oSetting.DrawHorVerStatTable | oSetting.DrawStatGridSpace)
            {
                TotalProgressBar.Maximum += 1;
                if (oSetting.DrawStatGridSpace)
                {
                    TotalProgressBar.Maximum += 1;
                }
                if (oSetting.DrawHorVerStatTable)
                {
                    TotalProgressBar.Maximum += 2;
                }
            }
            CurProgressBar.Value = 0;
            TotalProgressBar.IncStep();

            //计算各棱柱边界角点的设计高程和地面高程*****************
            int i, j, nFlag;
            bool lFalse;
            double nFillVol = 0.0;
            double nCutVol = 0.0;
            double[,,] oPtPrism;
            bool[,] lUseLine, lUseRow;
            // Per-cell volumes, l by k; cells that are never computed stay 0, and later phases
            // treat 0 as "no earthwork".
            var nFillVolume = new double[l, k];
            var nCutVolume = new double[l, k];

            // lUseLine[i,j] is the vertical segment on X line i spanning cell row j; lUseRow[i,j]
            // is the horizontal segment on Y line i spanning cell column j.
            lUseLine = new bool[l + 1, k];
            lUseRow = new bool[k + 1, l];
            // For each node: [0] is 1.0 when both elevations are valid and 0.0 otherwise, [1] is
            // the base-surface elevation, [2] the compare-surface elevation.
            oPtPrism = new double[l + 1, k + 1, 3];
            nFlag = oSetting.NearArithmeticFlag;
            double nX, nX2, nY, nY2;
            double nGrdElev = 0.0;
            double nDgnElev = 0.0;
            for (i = 0; i <= l; i++)
            {
                nX = nMinX + i * nXSpace;
                nX2 = nX + nXSpace;
                for (j = 0; j <= k; j++)
                {
                    nY = nMinY + j * nYSpace;
                    nY2 = nY + nYSpace;
                    // When the sample fails, the elevations stored next may be stale values from
                    // an earlier node; the 0.0 flag is what marks them as unusable.
                    lFalse = GetElevationAtXY(ref ac_base_surface, ref ac_compare_surface, nX, nY, ref nGrdElev, ref nDgnElev);
                    oPtPrism[i, j, 0] = (!lFalse ? 0.0 : 1.0);
                    oPtPrism[i, j, 1] = nGrdElev;
                    oPtPrism[i, j, 2] = nDgnElev;
                    if (lFalse)
                    {
                        // Only nodes with valid elevations on both surfaces get a point label.
                        LabelPoint(nX, nY, nGrdElev, nDgnElev, ref oSetting, sXDataName);
                    }
                    CurProgressBar.Value = CurProgressBar.Value + 1;
                }
            }

            //计算双格的工程量********************************************
            oCoordinate = new double[8];

            // A VisualBasic Collection, which is 1-based; the deletion loop below indexes from 1
            // to Count for that reason.
            var col_vertex_list = new Collection();

            CurProgressBar.Maximum = l * k;
            CurProgressBar.Value = 0;
            TotalProgressBar.IncStep();

            bool lFalse2;
            var oRange = new double[4];
            var oParam = new double[5];

            for (i = 0; i <= l - 1; i++)
            {
                // The temporary surface is deleted at the end of every column, so it is recreated
                // here for each column after the first; the first column reuses the one from the
                // start of the method.
                if (oTinVolSurf == null)
                {
                    oTinVolSurf = CreateTinVolumeSurface(sBaseSurfName, sCompareSurfName, sTinSurfName);
                }
                nX = nMinX + i * nXSpace;
                nX2 = nX + nXSpace;
                for (j = 0; j <= k - 1; j++)
                {
                    nY = nMinY + j * nYSpace;
                    nY2 = nY + nYSpace;

                    // A cell is processed when at least one of its four corners is valid; cells
                    // with no valid corner keep volume 0.
                    lFalse = oPtPrism[i, j, 0] == 1.0 | oPtPrism[i, j + 1, 0] == 1.0 | oPtPrism[i + 1, j + 1, 0] == 1.0 | oPtPrism[i + 1, j, 0] == 1.0;
                    if (lFalse)
                    {
                        //如果四边形格网的每个点高程都是有效得(地面和开挖面),并且数据精度很高，
                        //则直接求其取土量
                        lFalse2 = false;
                        // With AccurateCalculate on, lFalse2 stays false, so every processed cell
                        // goes through the clipped-surface path.
                        if (!oSetting.AccurateCalculate)
                            lFalse2 = oPtPrism[i, j, 0] == 1.0 & oPtPrism[i, j + 1, 0] == 1.0 & oPtPrism[i + 1, j + 1, 0] == 1.0 & oPtPrism[i + 1, j, 0] == 1.0;
                        if (lFalse2)
                        {
                            // Compare minus base elevation at the corners, counterclockwise from
                            // (i,j): (i,j), (i+1,j), (i+1,j+1), (i,j+1). Index 0 of oParam is not
                            // filled here.
                            oParam[1] = oPtPrism[i, j, 2] - oPtPrism[i, j, 1];
                            oParam[2] = oPtPrism[i + 1, j, 2] - oPtPrism[i + 1, j, 1];
                            oParam[3] = oPtPrism[i + 1, j + 1, 2] - oPtPrism[i + 1, j + 1, 1];
                            oParam[4] = oPtPrism[i, j + 1, 2] - oPtPrism[i, j + 1, 1];
                            // The three-prism formula is only chosen for square cells with
                            // NearArithmeticFlag 1 to 3; rectangular cells always use the
                            // four-prism formula.
                            if (EO_General.IsEqual(nXSpace, nYSpace))
                            {
                                if (nFlag >= 1 & nFlag <= 3)
                                    EO_Arithmetic.ThreePrismNearArithmetic(nXSpace, oParam, nFlag, ref nFillVol, ref nCutVol);
                                else if (nFlag == 0)
                                    EO_Arithmetic.FourPrismNearArithmetic(nXSpace, nYSpace, oParam, ref nFillVol, ref nCutVol);
                            }
                            else
                            {
                                EO_Arithmetic.FourPrismNearArithmetic(nXSpace, nYSpace, oParam, ref nFillVol, ref nCutVol);
                            }
                            // Range order is minX, maxX, minY, maxY, the same order
                            // GetVolumeEWSurf2006 uses for its label.
                            oRange[0] = nX;
                            oRange[1] = nX2;
                            oRange[2] = nY;
                            oRange[3] = nY2;
                            nFillVol = ConvertImperialVolumeToCubicYard(nFillVol);
                            nCutVol = ConvertImperialVolumeToCubicYard(nCutVol);
                            LabelVolume(oRange, nFillVol, nCutVol, ref oSetting, sXDataName);
                            nFillVolume[i, j] = nFillVol;
                            nCutVolume[i, j] = nCutVol;
                        }
                        else
                        {
                            //否则,把格网边界线画出，然后用DGN2000面积计算函数计算方格面积和体积
                            oPline = null;
                            // Clips the temporary surface to this cell, reads its statistics and
                            // labels the cell. The boundary polyline is returned even when the
                            // volume read fails, so it can still be collected for deletion.
                            if (GetVolumeEWSurf2006(ref oTinVolSurf, nX, nY, nX2, nY2, i, j, ref oSetting, sXDataName, ref oPline, ref nFillVol, ref nCutVol))
                            {
                                nFillVolume[i, j] = nFillVol;
                                nCutVolume[i, j] = nCutVol;
                            }
                            // Polylines used as clip boundaries are collected so they can be
                            // erased after all volumes are computed.
                            if (oPline != null)
                            {
                                col_vertex_list.Add(oPline);
                            }
                        }
                    }

                    CurProgressBar.Value = CurProgressBar.Value + 1;
                }

                if (oTinVolSurf != null)
                {
                    // Dropping the surface after each column also drops the clip boundaries that
                    // built up on it during that column.
                    DeleteTinSurface(oTinVolSurf);
                    oTinVolSurf = null;
                }
            }

            //删除中间实际地表线
            var i1 = col_vertex_list.Count;
            // Erases the temporary cell-boundary polylines; volumes and labels already computed
            // from them are kept.
            for (i = 1; i <= i1; i++)
            {
                AcadEntity TempPline = (AcadEntity)col_vertex_list[i];
                if (TempPline != null)
                    TempPline.Delete();
            }
            col_vertex_list = null;

            //计算挖填边界线
            CurProgressBar.Maximum = 2 * l * k;
            CurProgressBar.Value = 0;
            TotalProgressBar.IncStep();
            for (i = 0; i <= l - 1; i++)
            {
                for (j = 0; j <= k - 1; j++)
                {
                    lFalse = oPtPrism[i, j, 0] == 1.0 | oPtPrism[i, j + 1, 0] == 1.0 | oPtPrism[i + 1, j + 1, 0] == 1.0 | oPtPrism[i + 1, j, 0] == 1.0;
                    // Because | binds tighter than &&, this reads lFalse && (fill≠0 | cut≠0). Both
                    // the left and right vertical edges of such a cell are marked.
                    if (lFalse && EO_General.IsNotEqual(nFillVolume[i, j], 0d) | EO_General.IsNotEqual(nCutVolume[i, j], 0d))
                    {
                        lUseLine[i, j] = true;
                        lUseLine[i + 1, j] = true;
                    }
                    CurProgressBar.Value = CurProgressBar.Value + 1;
                }
            }

            // Same test by rows: i walks Y lines and j walks X cells, and both the bottom and top
            // horizontal edges of a qualifying cell are marked.
            for (i = 0; i <= k - 1; i++)
            {
                for (j = 0; j <= l - 1; j++)
                {
                    lFalse = oPtPrism[j, i, 0] == 1.0 | oPtPrism[j, i + 1, 0] == 1.0 | oPtPrism[j + 1, i + 1, 0] == 1.0 | oPtPrism[j + 1, i, 0] == 1.0;
                    if (lFalse && EO_General.IsNotEqual(nFillVolume[j, i], 0d) | EO_General.IsNotEqual(nCutVolume[j, i], 0d))
                    {
                        lUseRow[i, j] = true;
                        lUseRow[i + 1, j] = true;
                    }
                    CurProgressBar.Value = CurProgressBar.Value + 1;
                }
            }

            //计算格网边界线
            oCoordinate = new double[4];
            // First and last X line index and first and last Y line index that carry a drawn
            // segment; -1 means none was found.
            int nLineL1 = -1;
            int nLineL2 = -1;
            int nLineK1 = -1;
            int nLineK2 = -1;
            // Counts every vertical segment ((l+1)*k) and every horizontal segment (l*(k+1)).
            CurProgressBar.Maximum = (l + 1) * k + l * (k + 1);
            CurProgressBar.Value = 0;
            TotalProgressBar.IncStep();
            for (i = 0; i <= l; i++)
            {
                nX = nMinX + i * nXSpace;
                for (j = 0; j <= k - 1; j++)
                {
                    nY = nMinY + j * nYSpace;
                    nY2 = nY + nYSpace;
                    if (lUseLine[i, j])
                    {
                        // The first X line with any marked segment is the left edge of the
                        // statistics region.
                        if (nLineL1 == -1)
                        {
                            nLineL1 = i;
                        }
                        oCoordinate[0] = nX;
                        oCoordinate[1] = nY;
                        oCoordinate[2] = nX;
                        oCoordinate[3] = nY2;
                        var pline = EO_General.AddGridLine(oCoordinate, 0d, sLayerName, sXDataName);
                        pline.Linetype = oSetting.GridLineTypeName;
                        pline.TrueColor = oColor;
                        // Segments are still created when the form's grid_line flag is off, but
                        // they are hidden.
                        if (!grid_line)
                            pline.Visible = false;
                        // Non-zero rotation turns each segment about Utilities.BasePoint by
                        // rotation_angle_value.
                        if (rotation_angle_value != 0.0)
                            pline.Rotate(Utilities.BasePoint, rotation_angle_value);
                    }
                    CurProgressBar.Value = CurProgressBar.Value + 1;
                }
            }
            // Scans X lines from the right. Because of the nLineL2 == -1 guard, nLineL2 ends up as
            // the highest line index with a marked segment, or stays -1.
            for (i = l; i >= 0; i += -1)
            {
                for (j = 0; j <= k - 1; j++)
                {
                    if (lUseLine[i, j] && nLineL2 == -1)
                    {
                        nLineL2 = i;
                        break;
                    }
                }
                if (j < k - 1)
                    break;
            }

            for (i = 0; i <= k; i++)
            {
                nY = nMinY + i * nYSpace;
                for (j = 0; j <= l - 1; j++)
                {
                    nX = nMinX + j * nXSpace;
                    nX2 = nX + nXSpace;
                    if (lUseRow[i, j])
                    {
                        // The lowest Y line with a marked segment is the bottom edge of the
                        // statistics region.
                        if (nLineK1 == -1)
                        {
                            nLineK1 = i;
                        }
                        oCoordinate[0] = nX;
                        oCoordinate[1] = nY;
                        oCoordinate[2] = nX2;
                        oCoordinate[3] = nY;
                        var pline = EO_General.AddGridLine(oCoordinate, 0d, sLayerName, sXDataName);
                        pline.Linetype = oSetting.GridLineTypeName;
                        pline.TrueColor = oColor;
                        if (!grid_line)
                            pline.Visible = false;
                        if (rotation_angle_value != 0.0)
                            pline.Rotate(Utilities.BasePoint, rotation_angle_value);
                    }
                    CurProgressBar.Value = CurProgressBar.Value + 1;
                }
            }
            // Mirror of the X scan: finds the highest Y line index with a marked segment.
            for (i = k; i >= 0; i += -1)
            {
                for (j = 0; j <= l - 1; j++)
                {
                    if (lUseRow[i, j] && nLineK2 == -1)
                    {
                        nLineK2 = i;
                        break;
                    }
                }
                if (j < l - 1)
                    break;
            }

            //统计挖填方量********************************************
            double[,] oStatisVol1, oStatisVol2;
            double nSngXMin = 0.0;
            double nSngYMin = 0.0;
            double nSngXMax = 0.0;
            double nSngYMax = 0.0;
            double[] oStatisRegion = new double[4];
            if (oSetting.DrawHorVerStatTable | oSetting.DrawStatGridSpace)
            {
                // Converts the bounding line indices back to drawing coordinates for LabelStat; a
                // missing bound stays 0.0.
                if (nLineL1 != -1)
                    nSngXMin = nMinX + nLineL1 * nXSpace;
                if (nLineL2 != -1)
                    nSngXMax = nMinX + nLineL2 * nXSpace;
                if (nLineK1 != -1)
                    nSngYMin = nMinY + nLineK1 * nYSpace;
                if (nLineK2 != -1)
                    nSngYMax = nMinY + nLineK2 * nYSpace;

                l = nLineL2 - nLineL1;
                k = nLineK2 - nLineK1;
                if (l < 1 | k < 1)
                {
                    // Returning here leaves the grid lines and labels that were already drawn in
                    // place.
                    return false;
                }
                oStatisVol1 = new double[l, 2];
                oStatisVol2 = new double[k, 2];
                CurProgressBar.Maximum = 2 * l * k;
                CurProgressBar.Value = 0;
                TotalProgressBar.IncStep();
                // oStatisVol1 holds the fill and cut totals of each grid column (summed over Y).
                // The indices are offset by nLineL1 and nLineK1 to map back into the full cell
                // arrays.
                for (i = 0; i <= l - 1; i++)
                {
                    double nSumFill = 0.0;
                    double nSumCut = 0.0;
                    for (j = 0; j <= k - 1; j++)
                    {
                        nSumFill = nSumFill + nFillVolume[i + nLineL1, j + nLineK1];
                        nSumCut = nSumCut + nCutVolume[i + nLineL1, j + nLineK1];
                        CurProgressBar.Value = CurProgressBar.Value + 1;
                    }
                    oStatisVol1[i, 0] = nSumFill;
                    oStatisVol1[i, 1] = nSumCut;
                }
                // oStatisVol2 holds the totals of each grid row (summed over X), over the same
                // region.
                for (i = 0; i <= k - 1; i++)
                {
                    double nSumFill = 0.0;
                    double nSumCut = 0.0;
                    for (j = 0; j <= l - 1; j++)
                    {
                        nSumFill = nSumFill + nFillVolume[j + nLineL1, i + nLineK1];
                        nSumCut = nSumCut + nCutVolume[j + nLineL1, i + nLineK1];
                        CurProgressBar.Value = CurProgressBar.Value + 1;
                    }
                    oStatisVol2[i, 0] = nSumFill;
                    oStatisVol2[i, 1] = nSumCut;
                }
                oStatisRegion[0] = nSngXMin;
                oStatisRegion[1] = nSngYMin;
                oStatisRegion[2] = nSngXMax;
                oStatisRegion[3] = nSngYMax;
                LabelStat(oStatisRegion, oStatisVol1, oStatisVol2, ref oSetting, sXDataName, ref CurProgressBar, ref TotalProgressBar);
            }
            // Forces the overall bar to complete, however many steps were actually taken.
            TotalProgressBar.Value = TotalProgressBar.Maximum;
            return true;
        }

        /// <summary>
        /// Read again on each access, so it always refers to whichever database is current at that
        /// moment.
        /// </summary>
        private Database DB => HostApplicationServices.WorkingDatabase;

        //回收undo*************************************************
        private void EnableUndoRecoding(bool enabled)
        {
            //存储现有的撤消状态
            m_undoEnabled = DB.UndoRecording;
            // Saves the current state in m_undoEnabled first, so RecoverUndoRecording can restore
            // it. It only works if this runs before that method.
            DB.DisableUndoRecording(!enabled);
        }

        private void RecoverUndoRecording()
        {
            // Restores only when the current state differs from the one saved by
            // EnableUndoRecoding.
            if (DB.UndoRecording != m_undoEnabled)
            {
                DB.DisableUndoRecording(!m_undoEnabled);
            }
        }

        #region 辅助功能

        /// <summary>
        /// Returns true only when both lookups succeed and neither equals UNDEFINED_ELEVATION. Any
        /// exception is swallowed and gives false. If the second lookup throws, nGrdElev has
        /// already been overwritten.
        /// </summary>
        public bool GetElevationAtXY(ref AeccSurface oGrdSurf, ref AeccSurface oDgnSurf, double nX, double nY, ref double nGrdElev, ref double nDgnElev)
        {
            bool result = false;
            try
            {
                nGrdElev = oGrdSurf.FindElevationAtXY(nX, nY);
                nDgnElev = oDgnSurf.FindElevationAtXY(nX, nY);
                if (Utilities.IsEqual(nGrdElev, UNDEFINED_ELEVATION) || Utilities.IsEqual(nDgnElev, UNDEFINED_ELEVATION))
                    result = false;
                else
                    result = true;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 删除曲面
        /// </summary>
        /// <param name="oTinVolSurf">要删除的曲面</param>
        private void DeleteTinSurface(AeccTinVolumeSurface oTinVolSurf)
        {

            // A null surface is ignored, so callers can pass a surface that was never created.
            if (oTinVolSurf == null)
            {
                return;
            }

            // The ObjectId is taken first so it can be passed to ReclaimMemoryFromErasedObjects
            // after the surface is removed by name.
            ObjectId TempPlineID;
            TempPlineID = DBObject.FromAcadObject(oTinVolSurf);
            EWPApplication.AeccXDocument.Surfaces.Remove(oTinVolSurf.Name);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.Database.EraseEmptyObjects(1);
            ObjectIdCollection arrDeleteObject = new ObjectIdCollection();
            arrDeleteObject.Add(TempPlineID);
            DB.ReclaimMemoryFromErasedObjects(arrDeleteObject);
            return;
        }

        private void FindLinePosition(AeccSurface surface, double MinY, double MaxY, Direction find_direction)
        {
        }

        //去除曲面边界线
        private void RemoveSurfaceBoundriesAndRebuild(AeccTinVolumeSurface oTinVolSurf)
        {
            // Acts only once more than 200 boundaries have built up. It removes the boundary at
            // index 0 repeatedly, with the loop limit re-read from Count on each pass, and then
            // rebuilds the surface.
            if (oTinVolSurf.Boundaries.Count > 200)
            {
                for (int I = 1; I <= oTinVolSurf.Boundaries.Count - 1; I++)
                {
                    oTinVolSurf.Boundaries.Remove(0);
                }
                oTinVolSurf.Rebuild();
            }
        }

        /// <summary>
        /// Like GetVolumeEWSurf2006, but takes an arbitrary flat x,y vertex array and draws no
        /// label. UBound &gt;= 5 requires at least three vertices. On any failure it returns false,
        /// and oPline may still hold the polyline that was added.
        /// </summary>
        public bool GetVolumeEWPline2006(ref AeccTinVolumeSurface oTinVolSurf, ref double[] oPtObject, int i, int j, ref EO_Setting oSetting, string sXDataName, ref AcadLWPolyline oPline, ref double nFillVolume, ref double nCutVolume)
        {
            bool result = false;
            if (oTinVolSurf != null && Information.UBound(oPtObject, 1) >= 5)
            {
                AeccTinVolumeSurfaceStatistics statistics_m = oTinVolSurf.Statistics;
                if (statistics_m != null)
                {
                    try
                    {
                        RemoveSurfaceBoundriesAndRebuild(oTinVolSurf);
                        oPline = (AcadLWPolyline)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddLightWeightPolyline(oPtObject);
                        oPline.Layer = oSetting.GridLineLayerName;
                        oPline.Closed = true;
                        AcadEntity _oPline = (AcadEntity)oPline;
                        EO_General.SetXData(ref _oPline, sXDataName);
                        oPline = (AcadLWPolyline)_oPline;
                        oPline.TrueColor = GetGridLineColor();
                        string sBName;
                        // Names built as "Boy"+i+j can repeat: i=1, j=12 and i=11, j=2 both give
                        // "Boy112". A failed Add is retried once with the current tick count
                        // appended; a second failure falls through to the outer catch.
                        sBName = "Boy" + i.ToString() + j.ToString();
                        AeccSurfaceBoundary boun;
                        try
                        {
                            boun = oTinVolSurf.Boundaries.Add((AcadEntity)oPline, sBName, AeccBoundaryType.aeccBoundaryDataClip, true, 1.0);
                        }
                        catch (SystemException Dup)
                        {
                            sBName = sBName + Conversions.ToString(DateTime.Now.Ticks);
                            try
                            {
                                boun = oTinVolSurf.Boundaries.Add((AcadEntity)oPline, sBName, AeccBoundaryType.aeccBoundaryDataClip, true, 1.0);
                            }
                            catch (Exception ex)
                            {
                                throw;
                            }
                        }
                        // Statistics are read from the object fetched before the clip boundary was
                        // added.
                        nFillVolume = this.ConvertImperialVolumeToCubicYard(statistics_m.FillVolume);
                        nCutVolume = this.ConvertImperialVolumeToCubicYard(statistics_m.CutVolume);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            return result;
        }

        private void AddHideBoundaries(AeccTinVolumeSurface volumeSurface, int i, int j, double[] gridPoints)
        {
            // The same base name as the clip boundary in GetVolumeEWSurf2006, with "_hideBoundary"
            // appended below.
            string surfaceBoundaryName = "Boy" + i.ToString() + j.ToString();

            // Applied to both the top and bottom surfaces of the volume statistics. A non-empty
            // point array is used together with _pickPoint; an empty one falls back to the
            // _hideBoundaries field.
            Action < AeccSurface > addHideBList = delegate (AeccSurface surface)
            {
                AeccHideBoundaries hideBs = surface.HiddenBoundaries;
                if (gridPoints.Length > 0)
                {
                    AeccHideBoundary hideB = hideBs.Add(gridPoints, _pickPoint);
                    hideB.Name = surfaceBoundaryName + "_hideBoundary";
                }
                else
                {
                    AeccHideBoundary hideB = hideBs.Add(_hideBoundaries);
                    hideB.Name = surfaceBoundaryName + "_hideBoundary";
                }
            };
            addHideBList(volumeSurface.Statistics.TopSurface);
            addHideBList(volumeSurface.Statistics.BottomSurface);
        }

        /// <summary>
        /// Returns true only if the boundary, hide boundaries, volume read and label all succeed;
        /// any exception is swallowed. oPline is set as soon as the polyline is created, which lets
        /// DrawEarthWorkSurf erase it whether or not the call succeeds.
        /// </summary>
        public bool GetVolumeEWSurf2006(ref AeccTinVolumeSurface oTinVolSurf, double nMinX, double nMinY, double nMaxX, double nMaxY, int i, int j, ref EO_Setting oSetting, string sXDataName, ref AcadLWPolyline oPline, ref double nFillVolume, ref double nCutVolume)
        {
            bool result = false;
            double[] coord;
            double[] oRange;
            if (oTinVolSurf != null)
            {
                AeccTinVolumeSurfaceStatistics statistics_m = oTinVolSurf.Statistics;
                if (statistics_m != null)
                {
                    try
                    {
                        RemoveSurfaceBoundriesAndRebuild(oTinVolSurf);
                        // Corners as flat x,y pairs, counterclockwise from (minX,minY), making the
                        // closed square that clips the surface to this cell.
                        coord = new double[8];
                        coord[0] = nMinX;
                        coord[1] = nMinY;
                        coord[2] = nMaxX;
                        coord[3] = nMinY;
                        coord[4] = nMaxX;
                        coord[5] = nMaxY;
                        coord[6] = nMinX;
                        coord[7] = nMaxY;
                        oPline = (AcadLWPolyline)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddLightWeightPolyline(coord);
                        oPline.Layer = oSetting.GridLineLayerName;
                        oPline.Closed = true;
                        oPline.TrueColor = GetGridLineColor();
                        AcadEntity _oPline = (AcadEntity)oPline;
                        EO_General.SetXData(ref _oPline, sXDataName);
                        oPline = (AcadLWPolyline)_oPline;
                        string sBName;
                        sBName = "Boy" + i.ToString() + j.ToString();
                        AeccSurfaceBoundary boun;
                        // Data-clip boundary named "Boy"+i+j. There is no retry here, so a
                        // clashing name ends in the swallowed catch and a false result.
                        boun = oTinVolSurf.Boundaries.Add((AcadEntity)oPline, sBName, AeccBoundaryType.aeccBoundaryDataClip, true, 1.0);
                        AddHideBoundaries(oTinVolSurf, i, j, coord);
                        oRange = new double[4];
                        oRange[0] = nMinX; oRange[1] = nMaxX;
                        oRange[2] = nMinY; oRange[3] = nMaxY;
                        nFillVolume = this.ConvertImperialVolumeToCubicYard(statistics_m.FillVolume);
                        nCutVolume = this.ConvertImperialVolumeToCubicYard(statistics_m.CutVolume);
                        this.LabelVolume(oRange, nFillVolume, nCutVolume, ref oSetting, sXDataName);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Measures volume inside a polygon with BoundedVolumes, without adding boundaries or
        /// labels. It needs at least six values and an even count, so that they form x,y pairs.
        /// </summary>
        public bool GetVolumeEWPline2007(ref AeccTinVolumeSurface oTinVolSurf, ref double[] oPtObject, ref EO_Setting oSetting, string sXDataName, ref double nFillVolume, ref double nCutVolume)
        {
            bool result = false;
            int nUBound, n;
            double nNetVolume = 0.0;
            object[] oPoints;
            double[] oPoint = new double[3];
            if (oTinVolSurf != null)
            {
                nUBound = Information.UBound(oPtObject, 1);
                if (nUBound >= 5)
                {
                    AeccTinVolumeSurfaceStatistics statistics_m = oTinVolSurf.Statistics;
                    if (statistics_m != null && Conversion.Int((nUBound + 1) / 2) * 2 == nUBound + 1)
                    {
                        oPoints = new object[Conversion.Int((nUBound + 1) / 2)];
                        // Each x,y pair becomes a 3D point with z=0. Example: UBound 7 (eight
                        // values) gives n = 0, 2, 4, 6, which is four points.
                        for (n = 0; n <= nUBound - 1; n += 2)
                        {
                            oPoint[0] = oPtObject[n];
                            oPoint[1] = oPtObject[n + 1];
                            oPoint[2] = 0.0;
                            // The point buffer is reused, so each entry gets its own Clone;
                            // without it, every slot would reference the same array.
                            oPoints[Conversion.Int(n / 2)] = (double[])oPoint.Clone();
                        }
                        // BoundedVolumes returns values in the order net, cut, fill. The net
                        // volume is converted but not passed back to the caller.
                        statistics_m.BoundedVolumes(oPoints, ref nNetVolume, ref nCutVolume, ref nFillVolume);
                        nNetVolume = this.ConvertImperialVolumeToCubicYard(nNetVolume);
                        nFillVolume = this.ConvertImperialVolumeToCubicYard(nFillVolume);
                        nCutVolume = this.ConvertImperialVolumeToCubicYard(nCutVolume);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rectangle form of GetVolumeEWPline2007 that also labels the cell. result is set true
        /// before BoundedVolumes runs, and there is no try block, so an exception from that call
        /// propagates to the caller.
        /// </summary>
        public bool GetVolumeEWSurf2007(ref AeccTinVolumeSurface oTinVolSurf, double nMinX, double nMinY, double nMaxX, double nMaxY, ref EO_Setting oSetting, string sXDataName, ref double nFillVolume, ref double nCutVolume)
        {
            bool result = false;
            double[] oRange = new double[4];
            object[] oPoints;
            double nNetVolume = 0.0;
            AeccTinVolumeSurfaceStatistics statistics_m;
            double[] oPoint = new double[3];
            if (oTinVolSurf != null)
            {
                statistics_m = oTinVolSurf.Statistics;
                if (statistics_m != null)
                {
                    // The four corners are set counterclockwise from (minX,minY), each cloned from
                    // the shared buffer.
                    oPoints = new object[4];
                    result = true;
                    oPoint[0] = nMinX;
                    oPoint[1] = nMinY;
                    oPoint[2] = 0.0;
                    oPoints[0] = (double[])oPoint.Clone();
                    oPoint[0] = nMaxX;
                    oPoint[1] = nMinY;
                    oPoint[2] = 0.0;
                    oPoints[1] = (double[])oPoint.Clone();
                    oPoint[0] = nMaxX;
                    oPoint[1] = nMaxY;
                    oPoint[2] = 0.0;
                    oPoints[2] = (double[])oPoint.Clone();
                    oPoint[0] = nMinX;
                    oPoint[1] = nMaxY;
                    oPoint[2] = 0.0;
                    oPoints[3] = (double[])oPoint.Clone();
                    oRange[0] = nMinX;
                    oRange[1] = nMaxX;
                    oRange[2] = nMinY;
                    oRange[3] = nMaxY;
                    statistics_m.BoundedVolumes(oPoints, ref nNetVolume, ref nCutVolume, ref nFillVolume);
                    nNetVolume = this.ConvertImperialVolumeToCubicYard(nNetVolume);
                    nFillVolume = this.ConvertImperialVolumeToCubicYard(nFillVolume);
                    nCutVolume = this.ConvertImperialVolumeToCubicYard(nCutVolume);
                    this.LabelVolume(oRange, nFillVolume, nCutVolume, ref oSetting, sXDataName);
                }
            }
            return result;
        }
        #endregion
    }
}
