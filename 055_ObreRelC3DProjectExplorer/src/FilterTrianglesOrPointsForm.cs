/*
 * Lets the user edit a point-and-triangle filter for one drawing object. The constructor stores
 * the object id, the decimal precision and the filter. The Load handler copies the filter into the
 * controls and hides edge options that do not fit the object's type. The OK handler checks each
 * enabled range and writes every control value back into the filter. The checkbox handlers enable
 * their own group of inputs and recompute whether OK is allowed, so OK works only while at least
 * one visible filter is switched on; slopes are shown in percent but stored as fractions.
 */
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace ObreRel.C3D.ProjectExplorer {
  internal partial class FilterTrianglesOrPointsForm : Form {
    /// <summary>
    /// Id of the object being filtered; the Load handler opens it only to decide which edge options
    /// to hide.
    /// </summary>
    private ObjectId entityId;
    /// <summary>
    /// Decimal places given to every numeric input in the Load handler; the constructor always
    /// replaces the default of 3.
    /// </summary>
    private int myDecimaPlaces = 3;
    /// <summary>
    /// Filter that fills the controls on Load and receives the edited values once OK passes
    /// validation.
    /// </summary>
    private CvxPointAndTriangleFilter myFilter = new();

    /// <summary>
    /// Only stores the arguments; the controls get their values from the filter later, in the Load
    /// handler, after the form exists.
    /// </summary>
    internal FilterTrianglesOrPointsForm(ObjectId myIncomingObjectId, int myIncomingDecimalPlaces, ref CvxPointAndTriangleFilter myIncomingFilter) {
      entityId = myIncomingObjectId;
      myDecimaPlaces = myIncomingDecimalPlaces;
      myFilter = myIncomingFilter;

      InitializeComponent();
    }

    /// <summary>
    /// Checks the checked ranges in a fixed order (coordinates, elevation, slope, length) and stops
    /// at the first whose minimum exceeds its maximum; equal bounds pass.
    /// </summary>
    private void btnOk_Click(object? sender, EventArgs e) {
      if (cbFilterXY.Checked) {
        if (nmMinX.Value > nmMaxX.Value || nmMinY.Value > nmMaxY.Value) {
          CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_InvalidCoordinateRange"));

          // The button's DialogResult is OK, so resetting it to None keeps the dialog open after
          // the warning and lets the user correct the values.
          DialogResult = DialogResult.None;

          return;
        }
      }

      if (cbFilterElevation.Checked && nmMinZ.Value > nmMaxZ.Value) {
        CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_InvalidElevationRange"));

        DialogResult = DialogResult.None;

        return;
      }

      if (cbFilterEdgeSlope.Checked && nmMinEdgeSlope.Value > nmMaxEdgeSlope.Value) {
        CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_InvalidSlopeRange"));

        DialogResult = DialogResult.None;

        return;
      }

      if (cbFilterEdgeLength.Checked && nmMinEdgeLength.Value > nmMaxEdgeLength.Value) {
        CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_InvalidEdgeLength"));

        DialogResult = DialogResult.None;

        return;
      }

      // Values of unchecked ranges are written too; the FilterBy flags set below decide which
      // ranges the filter actually applies.
      myFilter.CoordinateValueMinimum = new Point3d((double)nmMinX.Value, (double)nmMinY.Value, (double)nmMinZ.Value);
      myFilter.CoordinateValueMaximum = new Point3d((double)nmMaxX.Value, (double)nmMaxY.Value, (double)nmMaxZ.Value);

      myFilter.EdgeLengthValueMinMax = new Point2d((double)nmMinEdgeLength.Value, (double)nmMaxEdgeLength.Value);
      // Percent to fraction: an entry of 5 becomes 0.05, the inverse of the times-100 scaling in
      // the Load handler.
      myFilter.EdgeSlopeValueMinMax = new Point2d((double)nmMinEdgeSlope.Value / 100.0, (double)nmMaxEdgeSlope.Value / 100.0);

      myFilter.FilterByElevationRange = cbFilterElevation.Checked;
      myFilter.FilterByXYRange = cbFilterXY.Checked;
      myFilter.FilterByEdgeSlopeRange = cbFilterEdgeSlope.Checked;
      myFilter.FilterByEdgeLengthRange = cbFilterEdgeLength.Checked;
    }

    private void TriangleFilterForm_Load(object sender, EventArgs e) {
      localizeUI();

      // Precision is set before the values are loaded, so the loaded values are shown with it.
      nmMinX.DecimalPlaces = nmMinY.DecimalPlaces = myDecimaPlaces;
      nmMaxX.DecimalPlaces = nmMaxY.DecimalPlaces = myDecimaPlaces;
      nmMinZ.DecimalPlaces = nmMaxZ.DecimalPlaces = myDecimaPlaces;
      nmMinEdgeLength.DecimalPlaces = nmMaxEdgeLength.DecimalPlaces = myDecimaPlaces;
      nmMinEdgeSlope.DecimalPlaces = nmMaxEdgeSlope.DecimalPlaces = myDecimaPlaces;

      // Setting Checked to true raises the matching CheckedChanged handler, which enables that
      // group's inputs; staying false raises nothing, and the designer already leaves them
      // disabled.
      cbFilterElevation.Checked = myFilter.FilterByElevationRange;
      cbFilterXY.Checked = myFilter.FilterByXYRange;
      cbFilterEdgeSlope.Checked = myFilter.FilterByEdgeSlopeRange;
      cbFilterEdgeLength.Checked = myFilter.FilterByEdgeLengthRange;

      // The limits must be widened before Value is assigned, because NumericUpDown throws when
      // Value lies outside Minimum..Maximum, and its default range of 0 to 100 would reject
      // negative or large coordinates.
      nmMinX.Maximum = nmMaxX.Maximum 
        = nmMinY.Maximum = nmMaxY.Maximum 
        = nmMinZ.Maximum = nmMaxZ.Maximum = decimal.MaxValue;
      nmMinX.Minimum = nmMaxX.Minimum 
        = nmMinY.Minimum = nmMaxY.Minimum 
        = nmMinZ.Minimum = nmMaxZ.Minimum = decimal.MinValue;
      // Slope limits come from the filter's allowed range scaled to percent, so a range of -1 to 1
      // becomes -100 to 100.
      nmMinEdgeSlope.Minimum = nmMaxEdgeSlope.Minimum = (decimal)(myFilter.EdgeSlopeRangeMinMax.X * 100.0);
      nmMinEdgeSlope.Maximum = nmMaxEdgeSlope.Maximum = (decimal)(myFilter.EdgeSlopeRangeMinMax.Y * 100.0);
      nmMinEdgeLength.Minimum = nmMaxEdgeLength.Minimum = 0;
      nmMinEdgeLength.Maximum = nmMaxEdgeLength.Maximum = decimal.MaxValue;

      // Each double-to-decimal cast throws OverflowException when the value lies outside the
      // decimal range, and a stored slope outside EdgeSlopeRangeMinMax would be rejected by the
      // limits set above.
      nmMinX.Value = (decimal)myFilter.CoordinateValueMinimum.X;
      nmMaxX.Value = (decimal)myFilter.CoordinateValueMaximum.X;
      nmMinY.Value = (decimal)myFilter.CoordinateValueMinimum.Y;
      nmMaxY.Value = (decimal)myFilter.CoordinateValueMaximum.Y;
      nmMinZ.Value = (decimal)myFilter.CoordinateValueMinimum.Z;
      nmMaxZ.Value = (decimal)myFilter.CoordinateValueMaximum.Z;
      nmMinEdgeSlope.Value = (decimal)(myFilter.EdgeSlopeValueMinMax.X * 100.0);
      nmMaxEdgeSlope.Value = (decimal)(myFilter.EdgeSlopeValueMinMax.Y * 100.0);
      nmMinEdgeLength.Value = (decimal)myFilter.EdgeLengthValueMinMax.X;
      nmMaxEdgeLength.Value = (decimal)myFilter.EdgeLengthValueMinMax.Y;

      // Opens the same id twice read-only only to test its type; the `as` casts give null for
      // other types, so at most one of the two blocks can apply.
      using (var myTransaction = AcadApplication.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction()) {
        using (var mySurface = myTransaction.GetObject(entityId, OpenMode.ForRead) as Surface) {
          if (mySurface != null) {
            // Grid and grid volume surfaces lose only the edge-length option; the edge-slope
            // option stays visible.
            if ((mySurface is GridSurface) || (mySurface is GridVolumeSurface)) {
              cbFilterEdgeLength.Visible = false;
              lbMinEdgeLength.Visible = nmMinEdgeLength.Visible = false;
              lbMaxEdgeLength.Visible = nmMaxEdgeLength.Visible = false;
            }
          }
        }

        using (var myPointGroup = myTransaction.GetObject(entityId, OpenMode.ForRead) as PointGroup) {
          if (myPointGroup != null) {
            // Point groups have no edges, so both edge filters are hidden, leaving only the
            // coordinate and elevation ranges.
            cbFilterEdgeSlope.Visible = cbFilterEdgeLength.Visible = false;
            lbMinEdgeLength.Visible = nmMinEdgeLength.Visible = false;
            lbMaxEdgeLength.Visible = nmMaxEdgeLength.Visible = false;
            lbMinEdgeSlope.Visible = nmMinEdgeSlope.Visible = false;
            lbMaxEdgeSlope.Visible = nmMaxEdgeSlope.Visible = false;
          }
        }
      }
 
      // Runs after the visibility changes, because isOKbuttonEnabled ignores hidden checkboxes.
      // Checkboxes read as not visible until the form is shown, so the state is computed again then.
      btnOk.Enabled = isOKbuttonEnabled();
      Shown += (s, a) => btnOk.Enabled = isOKbuttonEnabled();

    }

    #region internal Methods

    /// <summary>
    /// Replaces the designer's fixed texts with localized strings; runs first in the Load handler,
    /// before any values are loaded.
    /// </summary>
    private void localizeUI() {
      Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_ContentFilter"));

      btnOk.Text = Localizer.GetString("OUI_OK");
      btnCancel.Text = Localizer.GetString("OUI_Cancel");

      cbFilterXY.Text = Localizer.GetString("FTUI_Filter_Content_by_Coordinate_Range");
      lbMinX.Text = Localizer.GetString("FTUI_Minimum_X");
      lbMinY.Text = Localizer.GetString("FTUI_Minimum_Y");
      lbMaxX.Text = Localizer.GetString("FTUI_Maximum_X");
      lbMaxY.Text = Localizer.GetString("FTUI_Maximum_Y");

      cbFilterElevation.Text = Localizer.GetString("FTUI_Filter_Content_by_Elevation_Range");
      lbMinZ.Text = Localizer.GetString("FTUI_Minimum_Elevation_");
      lbMaxZ.Text = Localizer.GetString("FTUI_Maximum_Elevation_");

      cbFilterEdgeSlope.Text = Localizer.GetString("FTUI_Filter_Content_by_Edge_Slope");
      lbMinEdgeSlope.Text = Localizer.GetString("FTUI_Minimum_Slope_Percent");
      lbMaxEdgeSlope.Text = Localizer.GetString("FTUI_Maximum_Slope_Percent");

      cbFilterEdgeLength.Text = Localizer.GetString("FTUI_Filter_Content_by_2D_Edge_Length");
      lbMinEdgeLength.Text = Localizer.GetString("FTUI_Minimum_Length");
      lbMaxEdgeLength.Text = Localizer.GetString("FTUI_Maximum_Length");
    }

    /// <summary>
    /// True when at least one visible checkbox is checked. For a point group with only edge slope
    /// checked, the result is false because that box is hidden.
    /// </summary>
    private bool isOKbuttonEnabled() {
      bool myReturn = false;

      if (cbFilterEdgeSlope.Visible && cbFilterEdgeSlope.Checked) {
        myReturn = true;
      }

      if (cbFilterEdgeLength.Visible && cbFilterEdgeLength.Checked) {
        myReturn = true;
      }

      if (cbFilterXY.Visible && cbFilterXY.Checked) {
        myReturn = true;
      }

      if (cbFilterElevation.Visible && cbFilterElevation.Checked) {
        myReturn = true;
      }

      return myReturn;
    }

    /// <summary>
    /// Each checkbox handler ties the Enabled state of its labels and inputs to the box and then
    /// recomputes OK, so unchecking the last active filter disables OK.
    /// </summary>
    private void cbFilterXY_CheckedChanged(object sender, EventArgs e) {
      lbMinX.Enabled = nmMinX.Enabled = cbFilterXY.Checked;
      lbMinY.Enabled = nmMinY.Enabled = cbFilterXY.Checked;
      lbMaxX.Enabled = nmMaxX.Enabled = cbFilterXY.Checked;
      lbMaxY.Enabled = nmMaxY.Enabled = cbFilterXY.Checked;

      btnOk.Enabled = isOKbuttonEnabled();
    }

    private void cbFilterElevation_CheckedChanged(object sender, EventArgs e) {
      lbMinZ.Enabled = nmMinZ.Enabled = cbFilterElevation.Checked;
      lbMaxZ.Enabled = nmMaxZ.Enabled = cbFilterElevation.Checked;

      btnOk.Enabled = isOKbuttonEnabled();
    }

    private void cbFilterEdgeLength_CheckedChanged(object sender, EventArgs e) {
      lbMinEdgeLength.Enabled = nmMinEdgeLength.Enabled = cbFilterEdgeLength.Checked;
      lbMaxEdgeLength.Enabled = nmMaxEdgeLength.Enabled = cbFilterEdgeLength.Checked;

      btnOk.Enabled = isOKbuttonEnabled();
    }

    private void cbFilterEdgeSlope_CheckedChanged(object sender, EventArgs e) {
      lbMinEdgeSlope.Enabled = nmMinEdgeSlope.Enabled = cbFilterEdgeSlope.Checked;
      lbMaxEdgeSlope.Enabled = nmMaxEdgeSlope.Enabled = cbFilterEdgeSlope.Checked;

      btnOk.Enabled = isOKbuttonEnabled();
    }

    /// <summary>
    /// The four generic handlers are shared by every numeric input and pass each event unchanged to
    /// the common helper.
    /// </summary>
    private void nmGeneric_KeyDown(object sender, KeyEventArgs e) {
      CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
    }

    private void nmGeneric_KeyUp(object sender, KeyEventArgs e) {
      CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
    }

    private void nmGeneric_Click(object sender, EventArgs e) {
      CvxNumericUpDownTools.nmGeneric_Click(sender, e);
    }

    private void nmGeneric_Enter(object sender, EventArgs e) {
      CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
    }
    #endregion
  }
}
