/*
 * Builds an earthwork construction plan from the existing and finished surfaces picked in the two
 * combo boxes. Entities from an earlier run for the same surface pair are deleted first, the grid
 * settings are written to file, and then the plan is drawn over the whole surface or only inside
 * the contour polyline m_PlContour, with both progress bars passed along. For a rotated grid, the
 * surfaces are turned by the negative angle about the base point, drawn, and turned back, so
 * drawing always works on an axis-aligned grid. FindBasePoint lays helper polylines over a surface
 * at the grid angle.
 */
using System;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

namespace AeccEarthWorkPlan;

public partial class EarthWorkConstructionPlanUI : Form
{
	private void CreateButton_Click(object sender, EventArgs e)
	{
		CreatingPlanGroupBox.Visible = true;
		CreatingPlanProgressBar.Visible = true;
		CurrentPlanProgressBar.Visible = true;
		CreatingPlanProgressBar.Minimum = 0;
		CreatingPlanProgressBar.Value = 0;
		bool bCreateEarThworkPlan;
		string SurfaceValueStr = ExistingSurfaceComboBox.Text;
		string SurfaceDesignStr = FinishedSurfaceComboBox.Text;
		// The tag joins both surface names, e.g. "EG" and "FG" give "EG@FG", so only entities of
		// this exact surface pair are removed.
		string sNameTag = SurfaceValueStr + "@" + SurfaceDesignStr;
		DeleteThisEarthWorkEntities(ref Utilities.EarthWorkSetting, sNameTag);
		Utilities.EarthWorkSetting.XSpace = Convert.ToDouble(horizontal_interval.TrimEnd('\''));
		Utilities.EarthWorkSetting.YSpace = Convert.ToDouble(vertical_interval.TrimEnd('\''));
		Utilities.EarthWorkSetting.DrawHorVerStatTable = statistical_table;
		Utilities.EarthWorkSetting.DrawStatGridSpace = distance_lable;
		if (method == Properties.Resources.NameAccuracyMethod)
		{
			Utilities.EarthWorkSetting.AccurateCalculate = true;
		}
		else
		{
			Utilities.EarthWorkSetting.AccurateCalculate = false;
		}
		// Settings are saved before drawing, so they persist even when drawing fails.
		Utilities.EarthWorkSetting.WriteToFile();
		ProgressBar oProgressBar = CurrentPlanProgressBar;
		StepProgressBar oStepProgressBar = CreatingPlanProgressBar;
		// Only a grid with perpendicular lines (π/2) is drawn; any other angle skips drawing and
		// reports failure.
		if (rotation_angle_value == 0.0 && angle_between_grid_lines_value == 1.570796326794895)
		{
			// With no contour polyline the whole surface is drawn; otherwise only the area bounded
			// by m_PlContour.
			if (m_PlContour == null)
			{
				for (int i = 0; i < SurfaceArray.Count; i++)
				{
					AeccSurface oAeccSurface = (AeccSurface)SurfaceArray[i];
				}
				AeccSurfaces surfaces = g_oAllSurfs;
				foreach (AeccSurface surface in surfaces)
				{
				}
				bCreateEarThworkPlan = DrawEarthWorkSurf(SurfaceValueStr, SurfaceDesignStr, ref Utilities.EarthWorkSetting, m_nGridOriX, m_nGridOriY, ref oProgressBar, ref oStepProgressBar);
			}
			else
			{
				bCreateEarThworkPlan = DrawEarthWorkPline(SurfaceValueStr, SurfaceDesignStr, m_PlContour, ref Utilities.EarthWorkSetting, m_nGridOriX, m_nGridOriY, ref oProgressBar, ref oStepProgressBar);
			}
		}
		else if (angle_between_grid_lines_value == 1.570796326794895)
		{
			// The pivot for the rotation comes from the grid point text boxes, with Z set to zero.
			Utilities.BasePoint[0] = Convert.ToDouble(GridPointXTextBox.Text.TrimEnd('\''));
			Utilities.BasePoint[1] = Convert.ToDouble(GridPointYTextBox.Text.TrimEnd('\''));
			Utilities.BasePoint[2] = 0.0;
			((IAeccSurface)g_oAllSurfs[SurfaceDesignStr]).Rotate(Utilities.BasePoint, 0.0 - rotation_angle_value);
			((IAeccSurface)g_oAllSurfs[SurfaceValueStr]).Rotate(Utilities.BasePoint, 0.0 - rotation_angle_value);
			// The contour is rotated into the same frame only for the drawing call and rotated
			// back right after it; the surfaces are restored after either branch.
			if (m_PlContour == null)
			{
				bCreateEarThworkPlan = DrawEarthWorkSurf(SurfaceValueStr, SurfaceDesignStr, ref Utilities.EarthWorkSetting, m_nGridOriX, m_nGridOriY, ref oProgressBar, ref oStepProgressBar);
			}
			else
			{
				((IAcadLWPolyline)m_PlContour).Rotate(Utilities.BasePoint, 0.0 - rotation_angle_value);
				bCreateEarThworkPlan = DrawEarthWorkPline(SurfaceValueStr, SurfaceDesignStr, m_PlContour, ref Utilities.EarthWorkSetting, m_nGridOriX, m_nGridOriY, ref oProgressBar, ref oStepProgressBar);
				((IAcadLWPolyline)m_PlContour).Rotate(Utilities.BasePoint, rotation_angle_value);
			}
			((IAeccSurface)g_oAllSurfs[SurfaceDesignStr]).Rotate(Utilities.BasePoint, rotation_angle_value);
			((IAeccSurface)g_oAllSurfs[SurfaceValueStr]).Rotate(Utilities.BasePoint, rotation_angle_value);
		}
		else
		{
			bCreateEarThworkPlan = false;
		}
		// The button state is reset whatever the outcome.
		m_buttonclick = ButtonStatus.Others;
		if (bCreateEarThworkPlan)
		{
			EWPApplication.MessageBox(Properties.Resources.PromptCreateEarthWorkConstructionPlanSucceed);
			// The form closes only on success, so after a failure the user can change the settings
			// and try again.
			Close();
		}
		else
		{
			EWPApplication.MessageBox(Properties.Resources.PromptCreateEarthWorkConstructionPlanFailed);
		}
	}

	/// <summary>
	/// Starts from the pair of values at the middle of the surface's Points array, e.g. indexes 4
	/// and 5 for nine values.
	/// </summary>
	public double[] FindBasePoint(string sDgnSurfName)
	{
		AeccSurface iAeccSurface = g_oAllSurfs[sDgnSurfName];
		double[] arrCoord = (double[])(object)iAeccSurface.Points;
		int arrCoordLeng = arrCoord.Length;
		double[] arrCoordLine = new double[4];
		arrCoordLine[0] = arrCoord[arrCoordLeng / 2];
		arrCoordLine[1] = arrCoord[arrCoordLeng / 2 + 1];
		// The line runs 100 units along X from that point before it is rotated to the grid angle.
		arrCoordLine[2] = arrCoordLine[0] + 100.0;
		arrCoordLine[3] = arrCoordLine[1];
		AcadLWPolyline LwPolyline = ((IAcadModelSpace)((IAcadDocument)EWPApplication.AeccXApplication.ActiveDocument).ModelSpace).AddLightWeightPolyline(arrCoordLine);
		double[] arrInsertCoord = new double[3]
		{
			arrCoordLine[0],
			arrCoordLine[1],
			0.0
		};
		((IAcadLWPolyline)LwPolyline).Rotate(arrInsertCoord, rotation_angle_value);
		// The second line has the same start point but is turned a further π/2, so it is
		// perpendicular to the first.
		AcadLWPolyline LwPolyline2 = ((IAcadModelSpace)((IAcadDocument)EWPApplication.AeccXApplication.ActiveDocument).ModelSpace).AddLightWeightPolyline(arrCoordLine);
		((IAcadLWPolyline)LwPolyline2).Rotate(arrInsertCoord, rotation_angle_value + 1.570796326794895);
		double fOffset = 0.1;
		// Each pass intersects the current line with the surface, then replaces it with a line
		// moved sideways by fOffset along (sin θ, −cos θ), which is perpendicular to the rotated
		// line.
		while (true)
		{
			object arrIntersectLine = iAeccSurface.IntersectWith(LwPolyline, AcExtendOption.acExtendBoth);
			arrCoordLine[0] = ((double[])(object)((IAcadLWPolyline)LwPolyline).Coordinates)[0] + fOffset * Math.Sin(rotation_angle_value);
			arrCoordLine[1] = ((double[])(object)((IAcadLWPolyline)LwPolyline).Coordinates)[1] - fOffset * Math.Cos(rotation_angle_value);
			arrCoordLine[2] = arrCoordLine[0] + 100.0;
			arrCoordLine[3] = arrCoordLine[1];
			((IAcadLWPolyline)LwPolyline).Delete();
			arrInsertCoord[0] = arrCoordLine[0];
			arrInsertCoord[1] = arrCoordLine[1];
			arrInsertCoord[2] = 0.0;
			LwPolyline = ((IAcadModelSpace)((IAcadDocument)EWPApplication.AeccXApplication.ActiveDocument).ModelSpace).AddLightWeightPolyline(arrCoordLine);
			((IAcadLWPolyline)LwPolyline).Rotate(arrInsertCoord, rotation_angle_value);
			// The step grows each pass, so the line moves 0.1, 0.2, 0.3 from its previous place, a
			// total of 0.1, 0.3, 0.6.
			fOffset += 0.1;
		}
	}
}
