using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for one real-number parameter, shown with the given decimal places.
    /// </summary>
    internal partial class EditDoubleForm : Form
    {
        #region Private Member Variables

        /// <summary>
        /// Largest magnitude the box accepts. Values beyond it are shown clamped, because a
        /// NumericUpDown throws on a value outside its range.
        /// </summary>
        private const double maxMagnitude = 1e+12;

        private readonly string myParamName;
        private readonly int myDecimalPlaces;
        private readonly bool myIsEditable;

        /// <summary>
        /// The value shown when the dialog opens, and the value the caller reads after OK.
        /// </summary>
        internal double myDoubleValue;

        #endregion

        #region Constructors

        internal EditDoubleForm(string paramName, double incomingValue, int decimalPlaces, bool isEditable)
        {
            myParamName = paramName;
            myDoubleValue = incomingValue;
            myDecimalPlaces = decimalPlaces;
            myIsEditable = isEditable;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditDoubleForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            // Decimal places and range come before the value; NumericUpDown allows at most 28
            // places.
            nmValue.DecimalPlaces = Math.Max(0, Math.Min(myDecimalPlaces, 28));
            nmValue.Minimum = (decimal)-maxMagnitude;
            nmValue.Maximum = (decimal)maxMagnitude;
            nmValue.Value = toDecimal(myDoubleValue);
            nmValue.Enabled = myIsEditable;
            btnOk.Enabled = myIsEditable;
            nmValue.Select(0, nmValue.Text.Length);
            nmValue.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            myDoubleValue = (double)nmValue.Value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// NaN shows as zero; anything beyond the range shows as the nearest bound.
        /// </summary>
        private static decimal toDecimal(double value)
        {
            if (double.IsNaN(value)) return 0m;
            return (decimal)Math.Max(-maxMagnitude, Math.Min(maxMagnitude, value));
        }

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_SetValue"));
            lbParamName.Text = myParamName;
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
