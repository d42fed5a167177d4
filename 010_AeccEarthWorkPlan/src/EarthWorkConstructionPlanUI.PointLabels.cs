/*
 * Draws earthwork annotations into the active drawing's model space and rebuilds the TIN volume
 * surface those values come from. The annotations are per-point grade, design and cut/fill labels,
 * grid-point symbols with a symbol table, and fill/cut volume labels. Each label is added as
 * model-space text and tagged with extended data under the caller's name through
 * EO_General.SetXData. It is put on a layer from the EO_Setting passed in, and colored from
 * EarthWorkSetting, or left ByLayer when that setting is -1. The shared fields
 * rotation_angle_value and BasePoint turn each text label about one base point when the angle is
 * nonzero, and trash_data marks an elevation that must not be labeled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using Autodesk.AECC.Interop.UiLand;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static AeccEarthWorkPlan.Utilities;

namespace AeccEarthWorkPlan;

#pragma warning disable CA1416
public partial class EarthWorkConstructionPlanUI : Form
{
	/// <summary>
	/// Looks for an existing TIN volume surface by display name in g_oAllSurfs, removes it from the
	/// document by that name, then builds a new one from the named base and comparison surfaces.
	/// Returns the new surface, or null if either source surface is missing or creation throws
	/// (after a modal error box). The old surface is removed before the source lookups, so a
	/// missing source still leaves the drawing without it.
	/// </summary>
	public AeccTinVolumeSurface CreateTinVolumeSurface(string sBaseSurfName, string sCompareSurfName, string sTinVolSurfName)
	{
		// Overlay a TIN volume surface based on two selected surfaces, then add this surface into Aecc document.
		AeccTinVolumeSurface result = null;
		bool flag = false;
		foreach (AeccSurface aeccSurface in g_oAllSurfs)
		{
			// Per-surface exceptions are swallowed so one surface whose Type or DisplayName cannot
			// be read does not stop the search.
			try
			{
				if (aeccSurface.Type == AeccSurfaceType.aeccTinVolumeSurface && aeccSurface.DisplayName == sTinVolSurfName)
				{
					result = (AeccTinVolumeSurface)aeccSurface;
					flag = true;
					break;
				}
			}
			catch
			{
			}
		}

		if (flag)
		{
			// Delete the old surface.
			flag = false;
			EWPApplication.AeccXDocument.Surfaces.Remove(sTinVolSurfName);
		}

		var oVolData = new AeccTinVolumeCreationDataClass();
		if (!flag)
		{
			string description = "Dynamic Create";
			AeccSurface baseSurface = EWPApplication.AeccXDocument.Surfaces[sBaseSurfName];
			AeccSurface comparisonSurface = EWPApplication.AeccXDocument.Surfaces[sCompareSurfName];
			if (baseSurface == null || comparisonSurface == null)
				return null;
			try
			{
				oVolData.BaseSurface = baseSurface;
				oVolData.ComparisonSurface = comparisonSurface;
				// Layer, base layer and style all come from the comparison surface, so the volume
				// surface is drawn like the surface being compared.
				oVolData.Layer = comparisonSurface.Layer;
				oVolData.Description = description;
				oVolData.Name = sTinVolSurfName;
				oVolData.Style = comparisonSurface.StyleName;
				oVolData.BaseLayer = comparisonSurface.Layer;
				AeccTinVolumeSurface aeccTinVolumeSurface = EWPApplication.AeccXDocument.Surfaces.AddTinVolumeSurface(oVolData);
				oVolData = null;
				result = aeccTinVolumeSurface;
			}
			catch (Exception)
			{
				_ = Interaction.MsgBox(Properties.Resources.str_EarthWorkConstructionPlanUI_GenerateVolSurfaceError, MsgBoxStyle.ApplicationModal, Properties.Resources.Error);
				oVolData = null;
				result = null;
			}
		}

		return result;
	}

	/// <summary>
	/// Draws up to three labels around (nX, nY): grade elevation, design elevation, and the
	/// cut/fill difference design minus grade. A label is skipped when its elevation equals
	/// trash_data; the difference is skipped if either elevation is trash_data or the difference is
	/// exactly zero. Example: grade 10.25 and design 10.75 give 0.5, shown with a leading '+'; a
	/// negative difference keeps whatever sign FormatDouble gives.
	/// </summary>
	public void LabelPoint(double nX, double nY, double nGrdElev, double nDgnElev, ref EO_Setting oSetting, string sXDataName)
	{
		// Labeling the information of point, including grade elevation, design elevation, and net elevation.
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		var array = new double[3];
		var array2 = new double[3];
		var array3 = new double[3];
		AcadEntity acadEntity;
		AcadText acadText;
		AcadText acadText2;
		AcadText acadText3;
		// ByLayer color used for any label whose EarthWorkSetting color is -1.
		var acadAcCmColor = new AcadAcCmColorClass();
		acadAcCmColor.ColorIndex = AcColor.acByLayer;
		var acadAcCmColor2 = new AcadAcCmColorClass();
		var acadAcCmColor3 = new AcadAcCmColorClass();
		var acadAcCmColor4 = new AcadAcCmColorClass();
		var red = 0;
		var green = 0;
		var blue = 0;
		// red, green and blue are reused for all three reads, so each SetRGB must come straight
		// after its GetRGBValue.
		EarthWorkSetting.GetRGBValue(EarthWorkSetting.PointGrdTxtColor, ref red, ref green, ref blue);
		acadAcCmColor2.SetRGB(red, green, blue);
		EarthWorkSetting.GetRGBValue(EarthWorkSetting.PointDgnTxtColor, ref red, ref green, ref blue);
		acadAcCmColor3.SetRGB(red, green, blue);
		EarthWorkSetting.GetRGBValue(EarthWorkSetting.PointNetTxtColor, ref red, ref green, ref blue);
		acadAcCmColor4.SetRGB(red, green, blue);
		double num4 = nDgnElev - nGrdElev;
		int pointFormatNumber = oSetting.PointFormatNumber;
		double pointGrdTxtHeight = oSetting.PointGrdTxtHeight;
		double pointDgnTxtHeight = oSetting.PointDgnTxtHeight;
		double pointNetTxtHeight = oSetting.PointNetTxtHeight;
		string pointGrdLayerName = oSetting.PointGrdLayerName;
		string pointDgnLayerName = oSetting.PointDgnLayerName;
		string pointNetLayerName = oSetting.PointNetLayerName;
		int pointGrdLocIndex = oSetting.PointGrdLocIndex;
		int pointDgnLocIndex = oSetting.PointDgnLocIndex;
		int pointNetLocIndex = oSetting.PointNetLocIndex;
		string textStyleName = oSetting.TextStyleName;
		string text = EO_General.FormatDouble(nGrdElev, pointFormatNumber);
		string text2 = EO_General.FormatDouble(nDgnElev, pointFormatNumber);
		string text3 = EO_General.FormatDouble(num4, pointFormatNumber);
		if (num4 > 0.0)
			text3 = "+" + text3;
		array[2] = 0.0;
		array2[2] = 0.0;
		array3[2] = 0.0;
		// Positions must be distinct; CheckLocIndex replaces a colliding set with a fixed layout
		// before the offsets are computed.
		CheckLocIndex(ref pointGrdLocIndex, ref pointDgnLocIndex, ref pointNetLocIndex);
		// Each call writes the x and y of its array plus an alignment code; z stays 0.
		GetPointLocation(pointGrdLocIndex, nX, nY, ref array[0], ref array[1], ref num, pointGrdTxtHeight);
		GetPointLocation(pointDgnLocIndex, nX, nY, ref array2[0], ref array2[1], ref num2, pointDgnTxtHeight);
		GetPointLocation(pointNetLocIndex, nX, nY, ref array3[0], ref array3[1], ref num3, pointNetTxtHeight);
		if (nGrdElev != trash_data)
		{
			// The text is cast to AcadEntity only to attach the XData, then cast back to set text
			// properties.
			acadText = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text, array, pointGrdTxtHeight);
			acadEntity = (AcadEntity)acadText;
			EO_General.SetXData(ref acadEntity, sXDataName);
			acadText = (AcadText)acadEntity;
			acadText.Layer = pointGrdLayerName;
			// TextAlignmentPoint is set after Alignment because, for the non-left alignments
			// GetPointLocation returns, AutoCAD places the text by its alignment point rather than
			// its insertion point.
			acadText.Alignment = (AcAlignment)num;
			acadText.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array, new double[3]));
			if (EarthWorkSetting.PointGrdTxtColor != -1L)
				acadText.TrueColor = acadAcCmColor2;
			else
				acadText.TrueColor = acadAcCmColor;
			acadText.StyleName = oSetting.EGElevationTextStyleName;
			// Rotation is applied last and about the shared BasePoint, not the label's own point,
			// so both the position and the text turn by rotation_angle_value.
			if (rotation_angle_value != 0.0)
				acadText.Rotate(BasePoint, rotation_angle_value);
		}

		if (nDgnElev != trash_data)
		{
			acadText2 = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text2, array2, pointDgnTxtHeight);
			acadEntity = (AcadEntity)acadText2;
			EO_General.SetXData(ref acadEntity, sXDataName);
			acadText2 = (AcadText)acadEntity;
			acadText2.Layer = pointDgnLayerName;
			acadText2.Alignment = (AcAlignment)num2;
			acadText2.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array2, new double[3]));
			if (EarthWorkSetting.PointDgnTxtColor != -1L)
				acadText2.TrueColor = acadAcCmColor3;
			else
				acadText2.TrueColor = acadAcCmColor;
			acadText2.StyleName = oSetting.FGElevationTextStyleName;
			if (rotation_angle_value != 0.0)
				acadText2.Rotate(BasePoint, rotation_angle_value);
		}

		if (num4 != 0.0 && nGrdElev != trash_data && nDgnElev != trash_data)
		{
			acadText3 = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text3, array3, pointNetTxtHeight);
			acadEntity = (AcadEntity)acadText3;
			EO_General.SetXData(ref acadEntity, sXDataName);
			acadText3 = (AcadText)acadEntity;
			acadText3.Layer = pointNetLayerName;
			acadText3.Alignment = (AcAlignment)num3;
			acadText3.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array3, new double[3]));
			if (EarthWorkSetting.PointNetTxtColor != -1L)
				acadText3.TrueColor = acadAcCmColor4;
			else
				acadText3.TrueColor = acadAcCmColor;
			acadText3.StyleName = oSetting.CutFillElevationTextStyleName;
			if (rotation_angle_value != 0.0)
				acadText3.Rotate(BasePoint, rotation_angle_value);
		}

		acadAcCmColor = null;
	}

	/// <summary>
	/// Returns the label for a grid point. With nLabelSymbolFlag 0 it is nNumber as text; with 1 it
	/// is a letter sequence prefixed by nIndex, or by 'C' for a contour point; any other flag gives
	/// an empty string.
	/// </summary>
	public string GetSymbolNumber(int nIndex, int nNumber, int nLabelSymbolFlag, bool bIsHoriz, bool bIsContourPt)
	{
		// Conducting the symbol labeling.
		string text = "";
		if (nLabelSymbolFlag == 0)
		{
			text = nNumber.ToString();
		}
		else if (nLabelSymbolFlag == 1)
		{
			int num;
			int num2;
			int num3;
			// Uppercase letters start at 'A' (65) for horizontal, lowercase at 'a' (97) otherwise.
			if (bIsHoriz)
			{
				num3 = 65;
			}
			else
			{
				num3 = 97;
			}

			// Converts nNumber to bijective base 26 (1 = A, 26 = Z, 27 = AA), prepending one
			// letter per pass; the decrement before each division makes A the zero digit. Traces:
			// 28 becomes 27, quotient 1, remainder 1, giving 'AB'; 702 becomes 701, quotient 26,
			// remainder 25, giving 'ZZ'; 703 gives quotient 27, which loops once more to make
			// 'AAA'.
			while (true)
			{
				nNumber--;
				num = Conversion.Int(nNumber / 26);
				num2 = nNumber - num * 26;
				text = Strings.ChrW(num3 + num2)+ text;
				// A quotient that fits in one letter is written directly as the leading digit (1 =
				// A) instead of looping again; a zero quotient adds no leading digit.
				if (num <= 26)
				{
					if (num <= 0)
						break;
					text = Strings.ChrW(num3 + num - 1)+ text;
					break;
				}

				nNumber = num;
			}

			if (bIsContourPt)
				text = "C" + text;
			else
				text = nIndex.ToString()+ text;
		}

		return text;
	}

	/// <summary>
	/// Draws sNumber centered on (nX, nY) on the point-symbol layer, always ByLayer colored and in
	/// the general text style, then applies the shared rotation.
	/// </summary>
	public void LabelPtSymbol(double nX, double nY, string sNumber, ref EO_Setting oSetting, string sXDataName)
	{
		// Label the symbol of grid point.
		var array = new double[3];
		var acadAcCmColor = new AcadAcCmColorClass();
		acadAcCmColor.ColorIndex = AcColor.acByLayer;
		array[0] = nX;
		array[1] = nY;
		array[2] = 0.0;
		AcadText acadText = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(sNumber, array, oSetting.PtSymbolTxtHeight);
		AcadEntity acadEntity = (AcadEntity)acadText;
		EO_General.SetXData(ref acadEntity, sXDataName);
		acadText = (AcadText)acadEntity;
		acadText.Layer = oSetting.PtSymbolLayerName;
		acadText.Alignment = AcAlignment.acAlignmentMiddleCenter;
		acadText.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array, new double[3]));
		acadText.TrueColor = acadAcCmColor;
		acadText.StyleName = oSetting.TextStyleName;
		if (rotation_angle_value != 0.0)
		{
			acadText.Rotate(BasePoint, rotation_angle_value);
		}

		acadAcCmColor = null;
	}

	/// <summary>
	/// Draws a table of point symbols to the right of the plan. PtSymbolCol is a 1-based VB
	/// Collection whose items are object arrays of symbol, existing elevation and finished
	/// elevation; the fourth column is finished minus existing. An empty collection draws nothing
	/// and leaves the progress bars untouched.
	/// </summary>
	public void LabelPtSymbolTable(double nMaxX, double nMaxY, ref Collection PtSymbolCol, ref EO_Setting oSetting, string sXDataName, ref ProgressBar CurProgressBar, ref StepProgressBar TotalProgressBar)
	{
		// Label the Symbol Table.
		int count = PtSymbolCol.Count;
		int index;
		var array = new double[3];
		var autoCadAcaappColor = new AcadAcCmColorClass();
		if (count > 0)
		{
			autoCadAcaappColor.ColorIndex = AcColor.acByLayer;
			IAcadModelSpace modelSpace = EWPApplication.AeccXApplication.ActiveDocument.ModelSpace;
			int pointFormatNumber = oSetting.PointFormatNumber;
			// The table starts 1.5 axis spacings right of nMaxX, plus the axis length when the
			// statistics grid is drawn, at the top y nMaxY.
			array[0] = nMaxX + oSetting.StatAxisSpace * 1.5 + (oSetting.DrawStatGridSpace ? oSetting.StatAxisLength : 0.0);
			array[1] = nMaxY;
			array[2] = 0.0;
			// Row height is the symbol text height plus 2 and column width three times that; e.g.
			// text height 2.5 gives rows of 4.5 and columns of 13.5.
			double symbolTableTxtHeight = oSetting.SymbolTableTxtHeight + 2.0;
			double num = symbolTableTxtHeight * 3.0;
			// Two extra rows: row 0 holds the title and row 1 the column headers, so item i goes
			// in row i + 1.
			IAcadTable acadTable = modelSpace.AddTable(array, count + 2, 4, symbolTableTxtHeight, num);
			AcadEntity acadEntity = (AcadEntity)acadTable;
			EO_General.SetXData(ref acadEntity, sXDataName);
			acadTable = (IAcadTable)acadEntity;
			acadTable.Layer = oSetting.PtSymbolLayerName;
			acadTable.StyleName = oSetting.SymbolTableStyleName;
			acadTable.TrueColor = autoCadAcaappColor;
			acadTable.SetRowHeight(0, symbolTableTxtHeight);
			acadTable.SetRowHeight(1, symbolTableTxtHeight);
			acadTable.SetText(0, 0, Properties.Resources.str_EarthWorkConstructionPlanUI_PointSymbolTable);
			acadTable.SetText(1, 0, Properties.Resources.str_EarthWorkConstructionPlanUI_PointSymbol);
			acadTable.SetText(1, 1, Properties.Resources.str_EarthWorkConstructionPlanUI_PointExistElevation);
			acadTable.SetText(1, 2, Properties.Resources.str_EarthWorkConstructionPlanUI_PointFinishElevation);
			acadTable.SetText(1, 3, Properties.Resources.str_EarthWorkConstructionPlanUI_PointCutFillHeight);
			CurProgressBar.Minimum = 0;
			TotalProgressBar.IncStep();
			CurProgressBar.Maximum = count;
			// Regeneration is suppressed while cells are filled and restored after the loop, so
			// the table is redrawn once rather than per cell.
			acadTable.RegenerateTableSuppressed = true;
			int num2 = count;
			for (index = 1; index <= num2; index++)
			{
				object[] array2 = (object[])PtSymbolCol[index];
				acadTable.SetRowHeight(index + 1, symbolTableTxtHeight);
				// Only items with exactly three elements (upper bound 2) are written; any other
				// item leaves its row sized but empty.
				if (Information.UBound(array2, 1) == 2)
				{
					acadTable.SetText(index + 1, 0, array2[0].ToString());
					acadTable.SetText(index + 1, 1, EO_General.FormatDouble(Convert.ToDouble(array2[1]), pointFormatNumber));
					acadTable.SetText(index + 1, 2, EO_General.FormatDouble(Convert.ToDouble(array2[2]), pointFormatNumber));
					acadTable.SetText(index + 1, 3, EO_General.FormatDouble(Convert.ToDouble(array2[2]) - Convert.ToDouble(array2[1]), pointFormatNumber));
				}

				CurProgressBar.Value = index;
			}

			acadTable.RegenerateTableSuppressed = false;
			autoCadAcaappColor = null;
		}
	}

	/// <summary>
	/// If any two of the three positions coincide, all three become grade 2, design 3, net 1, i.e.
	/// lower-right, upper-right and upper-left of the point; otherwise the caller's values pass
	/// through. The | operators evaluate all three comparisons.
	/// </summary>
	public void CheckLocIndex(ref int nGrdLocIndex, ref int nDgnLocIndex, ref int nNetLocIndex)
	{
		// Check the labeling index.
		if (nGrdLocIndex == nDgnLocIndex | nGrdLocIndex == nNetLocIndex | nDgnLocIndex == nNetLocIndex)
		{
			nGrdLocIndex = 2;
			nDgnLocIndex = 3;
			nNetLocIndex = 1;
		}
	}

	/// <summary>
	/// Places a label in one quadrant around (nX, nY), offset on both axes by a fifth of the text
	/// height, and returns the AcAlignment code that makes the text extend away from the point.
	/// Index 0 is lower-left (TopRight, 8), 1 upper-left (BottomRight, 14), 2 lower-right (TopLeft,
	/// 6), 3 upper-right (BottomLeft, 12). Example: height 1.0 at index 3 anchors at (nX + 0.2, nY
	/// + 0.2). Other indices leave the ref outputs unchanged.
	/// </summary>
	public void GetPointLocation(int nLocIndex, double nX, double nY, ref double nLocX, ref double nLocY, ref int nAlignment, double nHeight)
	{
		// Compute the point location.
		double num = nHeight / 5.0;
		if (nLocIndex == 0)
		{
			nLocX = nX - num;
			nLocY = nY - num;
			nAlignment = 8;
		}
		else if (nLocIndex == 1)
		{
			nLocX = nX - num;
			nLocY = nY + num;
			nAlignment = 14;
		}
		else if (nLocIndex == 2)
		{
			nLocX = nX + num;
			nLocY = nY - num;
			nAlignment = 6;
		}
		else if (nLocIndex == 3)
		{
			nLocX = nX + num;
			nLocY = nY + num;
			nAlignment = 12;
		}
	}

	/// <summary>
	/// Labels the fill and cut volumes of one area whose bounds come as a four-element array read
	/// as x1, x2, y1, y2. Volumes are tested for zero after formatting, so a value that rounds to
	/// zero at VolumeFormatNumber counts as zero; if both do, nothing is drawn. An array of any
	/// other length is ignored.
	/// </summary>
	public void LabelVolume(double[] oBoundingBox, double nFillVolume, double nCutVolume, ref EO_Setting oSetting, string sXDataName)
	{
		// Label the information of fill or cut volume.
		string text = EO_General.FormatDouble(nFillVolume, oSetting.VolumeFormatNumber);
		string text2 = EO_General.FormatDouble(nCutVolume, oSetting.VolumeFormatNumber);
		bool flag = EO_General.IsEqual(Convert.ToDouble(text), 0.0);
		bool flag2 = EO_General.IsEqual(Convert.ToDouble(text2), 0.0);
		if (!flag || !flag2)
		{
			if (Information.UBound(oBoundingBox, 1) == 3)
			{
				double num = oBoundingBox[0];
				double num2 = oBoundingBox[1];
				double num3 = oBoundingBox[2];
				double num4 = oBoundingBox[3];
				var acadAcCmColor = new AcadAcCmColorClass();
				var acadAcCmColor2 = new AcadAcCmColorClass();
				var acadAcCmColor3 = new AcadAcCmColorClass();
				var red = 0;
				var green = 0;
				var blue = 0;
				EarthWorkSetting.GetRGBValue(EarthWorkSetting.VolumeFillTxtColor, ref red, ref green, ref blue);
				acadAcCmColor2.SetRGB(red, green, blue);
				EarthWorkSetting.GetRGBValue(EarthWorkSetting.VolumeCutTxtColor, ref red, ref green, ref blue);
				acadAcCmColor3.SetRGB(red, green, blue);
				acadAcCmColor.ColorIndex = AcColor.acByLayer;
				double volumeFillTxtHeight = oSetting.VolumeFillTxtHeight;
				double volumeCutTxtHeight = oSetting.VolumeCutTxtHeight;
				string volumeFillLayerName = oSetting.VolumeFillLayerName;
				string volumeCutLayerName = oSetting.VolumeCutLayerName;
				string textStyleName = oSetting.TextStyleName;
				bool drawVolumeTxtFrame = oSetting.DrawVolumeTxtFrame;
				// Fill is shown with '+', cut with '-'. text and acadText2 are the fill label;
				// text2 and acadText are the cut label.
				text = "+" + text;
				text2 = "-" + text2;
				var array = new double[3];
				var array2 = new double[3];
				array[2] = 0.0;
				array2[2] = 0.0;
				AcadText acadText;
				AcadText acadText2;
				// Only fill: one fill label centered in the box. Example: box 0, 100, 0, 50
				// centers it at (50, 25).
				if (flag2 & !flag)
				{
					array[0] = num + (num2 - num) / 2.0;
					array[1] = num3 + (num4 - num3) / 2.0;
					acadText2 = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text, array, volumeFillTxtHeight);
					AcadEntity acadEntity = (AcadEntity)acadText2;
					EO_General.SetXData(ref acadEntity, sXDataName);
					acadText2 = (AcadText)acadEntity;
					acadText2.Layer = volumeFillLayerName;
					if (EarthWorkSetting.VolumeFillTxtColor != -1L)
						acadText2.TrueColor = acadAcCmColor2;
					else
						acadText2.TrueColor = acadAcCmColor;
					acadText2.Alignment = AcAlignment.acAlignmentMiddleCenter;
					acadText2.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array, new double[3]));
					acadText2.StyleName = oSetting.FillVolumeTextStyleName;
					if (rotation_angle_value != 0.0)
						acadText2.Rotate(BasePoint, rotation_angle_value);
					if (drawVolumeTxtFrame)
						DrawTextFrameRect(ref acadText2, sXDataName);
				}
				else if (flag & !flag2)
				{
					// Only cut: the cut label takes the center instead.
					array2[0] = num + (num2 - num) / 2.0;
					array2[1] = num3 + (num4 - num3) / 2.0;
					acadText = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text2, array2, volumeCutTxtHeight);
					AcadEntity acadEntity2 = (AcadEntity)acadText;
					EO_General.SetXData(ref acadEntity2, sXDataName);
					acadText = (AcadText)acadEntity2;
					acadText.Layer = volumeCutLayerName;
					if (EarthWorkSetting.VolumeCutTxtColor != -1L)
						acadText.TrueColor = acadAcCmColor3;
					else
						acadText.TrueColor = acadAcCmColor;
					acadText.Alignment = AcAlignment.acAlignmentMiddleCenter;
					acadText.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array2, new double[3]));
					acadText.StyleName = oSetting.CutVolumeTextStyleName;
					if (rotation_angle_value != 0.0)
						acadText.Rotate(BasePoint, rotation_angle_value);
					if (drawVolumeTxtFrame)
						DrawTextFrameRect(ref acadText, sXDataName);
				}
				else
				{
					// Both volumes: the fill label is anchored bottom-left from the x1, y1 corner
					// and the cut label top-right from the x2, y2 corner, each position worked out
					// by GetVolumeLocation from that corner and the settings.
					GetVolumeLocation(true, num, num3, ref array[0], ref array[1], ref oSetting);
					GetVolumeLocation(false, num2, num4, ref array2[0], ref array2[1], ref oSetting);
					acadText2 = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text, array, volumeFillTxtHeight);
					acadText = (AcadText)EWPApplication.AeccXApplication.ActiveDocument.ModelSpace.AddText(text2, array2, volumeCutTxtHeight);
					AcadEntity acadEntity3 = (AcadEntity)acadText2;
					EO_General.SetXData(ref acadEntity3, sXDataName);
					acadText2 = (AcadText)acadEntity3;
					AcadEntity acadEntity4 = (AcadEntity)acadText;
					EO_General.SetXData(ref acadEntity4, sXDataName);
					acadText = (AcadText)acadEntity4;
					acadText2.Layer = volumeFillLayerName;
					acadText.Layer = volumeCutLayerName;
					if (EarthWorkSetting.VolumeFillTxtColor != -1L)
						acadText2.TrueColor = acadAcCmColor2;
					else
						acadText2.TrueColor = acadAcCmColor;
					if (EarthWorkSetting.VolumeCutTxtColor != -1L)
						acadText.TrueColor = acadAcCmColor3;
					else
						acadText.TrueColor = acadAcCmColor;
					acadText2.Alignment = AcAlignment.acAlignmentBottomLeft;
					acadText2.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array, new double[3]));
					acadText.Alignment = AcAlignment.acAlignmentTopRight;
					acadText.TextAlignmentPoint = RuntimeHelpers.GetObjectValue(Utils.CopyArray(array2, new double[3]));
					acadText2.StyleName = oSetting.FillVolumeTextStyleName;
					acadText.StyleName = oSetting.CutVolumeTextStyleName;
					if (rotation_angle_value != 0.0)
					{
						acadText2.Rotate(BasePoint, rotation_angle_value);
						acadText.Rotate(BasePoint, rotation_angle_value);
					}

					// Frames are drawn after rotation, from each text as finally placed.
					if (drawVolumeTxtFrame)
						DrawTextFrameRect(ref acadText2, sXDataName);
					if (drawVolumeTxtFrame)
						DrawTextFrameRect(ref acadText, sXDataName);
				}

				acadAcCmColor = null;
			}
		}
	}
}
#pragma warning restore CA1416
