/*
 * Fills cells of the current traverse grid row from two points picked in the drawing. Each button
 * handler sets bLockFocus, hands focus to the drawing view, prompts for a base point and then a
 * second point, and writes the result into the row captured at the click. The angle handler also
 * needs the previous non-side-shot row's traverse side, and it reruns ProcessTraverse afterward.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.EditorInput;
using System;
using System.Windows.Forms;

using AcApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AeccTraverseEditor
{
	public partial class DataGridPage : System.Windows.Forms.UserControl
	{
		private void RadialPickerButton_Click(object sender, EventArgs e)
		{
			bLockFocus = true;
			// The row index is read before focus leaves the grid, so the value goes to the row
			// that was current at the click.
			int rowIndex = dataEntryGrid.CurrentRow.Index;
			Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
			Document doc = AcApplication.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;
			PromptPointOptions pointOptions = new PromptPointOptions("\n" + Properties.Resources.AECCCGP_STR_SELECT_POINT);
			PromptPointResult pointResult = ed.GetPoint(pointOptions);
			double angle = double.NaN;
			if (pointResult.Status == PromptStatus.OK)
			{
				Point3d basePoint = pointResult.Value;
				// With the first pick as base point, a rubber-band line follows the cursor while
				// the second point is picked.
				pointOptions.BasePoint = basePoint;
				pointOptions.UseBasePoint = true;
				pointResult = ed.GetPoint(pointOptions);
				if (pointResult.Status == PromptStatus.OK)
				{
					Point3d endPoint = pointResult.Value;
					TraverseSide previousSide = null;
					Vector3d pickedDirection, backDirection;
					if (rowIndex > 0)
					{
						DataGridViewRow lastRow = getLastNonSideShotRow(rowIndex);
						previousSide = GetTraverseSideByRowIndex(lastRow.Index);
					}
					// Row 0, or no earlier side found, gives no back direction, so focus is
					// restored and nothing is written.
					if (previousSide == null)
					{
						bLockFocus = false;
						base.Focus();
						return;
					}
					pickedDirection = endPoint - basePoint;
					// This is the unit vector of the previous side's ForeSight angle, reversed.
					backDirection = new Vector3d(Math.Cos(previousSide.ForeSight), Math.Sin(previousSide.ForeSight), 0.0).Negate();
					// GetAngleTo about the Z axis measures counterclockwise in [0, 2π), so
					// subtracting from 2π makes clockwise positive: back east and pick south gives
					// 3π/2, then π/2, which is 90°.
					angle = 2.0 * Math.PI - backDirection.GetAngleTo(pickedDirection, Vector3d.ZAxis);
					// The result folds into (−π, π], and a pick along the back direction gives 2π,
					// which becomes 0.
					if (angle > Math.PI)
						angle -= 2.0 * Math.PI;
					bLockFocus = false;
					base.Focus();
					dataEntryGrid.NotifyCurrentCellDirty(true);
					dataEntryGrid.Rows[rowIndex].Cells[4].Value = string.Format("{0:f4}", angle * 180.0 / Math.PI);
					dataEntryGrid.EndEdit();
					dataEntryGrid.NotifyCurrentCellDirty(false);
					SendKeys.Send("{TAB}");
					bLockFocus = false;
					base.Focus();
					ProcessTraverse(0);
				}
			}
		}

		private void RadiusPickerButton_Click(object sender, EventArgs e)
		{
			bLockFocus = true;
			int rowIndex = dataEntryGrid.CurrentRow.Index;
			Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
			Document doc = AcApplication.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;
			Point2d firstPoint, secondPoint;
			PromptPointOptions pointOptions = new PromptPointOptions("\n" + Properties.Resources.AECCCGP_STR_SELECT_POINT);
			PromptPointResult pointResult = ed.GetPoint(pointOptions);
			double radius = double.NaN;
			if (pointResult.Status == PromptStatus.OK)
			{
				firstPoint = ExtensionClass.ToPoint2d(pointResult.Value);
				pointOptions.BasePoint = pointResult.Value;
				pointOptions.UseBasePoint = true;
				pointResult = ed.GetPoint(pointOptions);
				if (pointResult.Status == PromptStatus.OK)
				{
					secondPoint = ExtensionClass.ToPoint2d(pointResult.Value);
					// The radius is the distance between the two picks as 2D points.
					radius = firstPoint.GetDistanceTo(secondPoint);
				}
			}
			// NaN remains when either prompt is cancelled, and then the cell is left unchanged.
			if (!double.IsNaN(radius))
			{
				bLockFocus = false;
				base.Focus();
				dataEntryGrid.NotifyCurrentCellDirty(true);
				dataEntryGrid.Rows[rowIndex].Cells[5].Value = string.Format(Utilities.DISTANCE_FORMAT, radius);
				dataEntryGrid.EndEdit();
				dataEntryGrid.NotifyCurrentCellDirty(false);
				SendKeys.Send("{TAB}");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
