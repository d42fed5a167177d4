using System;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for a slope or grade, entered in percent and shown also as rise:run.
    /// </summary>
    internal partial class EditSlopeGradeForm : Form
    {
        #region Private Member Variables

        private readonly string myParamName;
        private readonly int myDecimalPlaces;
        private readonly bool myIsEditable;

        /// <summary>
        /// Slope in percent: a rise of 1 over a run of 50 is 2.0. The caller reads it after OK.
        /// </summary>
        internal double mySlopeValue;

        #endregion

        #region Constructors

        internal EditSlopeGradeForm(string paramName, double incomingSlope, int decimalPlaces, bool isEditable)
        {
            myParamName = paramName;
            mySlopeValue = incomingSlope;
            myDecimalPlaces = decimalPlaces;
            myIsEditable = isEditable;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditSlopeGradeForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            nmGradePercent.DecimalPlaces = Math.Max(0, Math.Min(myDecimalPlaces, 28));
            // The range comes before the value, because a value outside it throws.
            CvxNumericUpDownTools.SetNumericUpDownRangeForSlopes(nmGradePercent);
            double shown = double.IsNaN(mySlopeValue) ? 0.0 : mySlopeValue;
            shown = Math.Max((double)nmGradePercent.Minimum, Math.Min((double)nmGradePercent.Maximum, shown));
            nmGradePercent.Value = (decimal)shown;
            updateRiseRun();
            nmGradePercent.Enabled = myIsEditable;
            btnOk.Enabled = myIsEditable;
            nmGradePercent.ValueChanged += nmGradePercent_ValueChanged;
            nmGradePercent.Select(0, nmGradePercent.Text.Length);
            nmGradePercent.Focus();
        }

        private void nmGradePercent_ValueChanged(object sender, EventArgs e)
        {
            updateRiseRun();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            mySlopeValue = (double)nmGradePercent.Value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the percent as 1:run, the run being 100 divided by the percent. A flat grade has
        /// no finite run and shows the infinity sign.
        /// </summary>
        private void updateRiseRun()
        {
            double percent = (double)nmGradePercent.Value;
            if (percent == 0.0)
            {
                tbGradeRiseRun.Text = "1 : \u221E";
                return;
            }
            double run = 100.0 / percent;
            tbGradeRiseRun.Text = "1 : " + run.ToString("F" + nmGradePercent.DecimalPlaces.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
        }

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_SetValue"));
            lbParamName.Text = myParamName;
            lbGradePercent.Text = Localizer.GetString("EGUI_Slope_Grade_Percent");
            lbGradeRiseRun.Text = Localizer.GetString("EGUI_Slope_Grade_Rise_Run");
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
