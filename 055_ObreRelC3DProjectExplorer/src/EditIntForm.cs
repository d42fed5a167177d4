using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for one whole-number parameter.
    /// </summary>
    internal partial class EditIntForm : Form
    {
        #region Private Member Variables

        private readonly string myParamName;
        private readonly bool myIsEditable;

        /// <summary>
        /// The value shown when the dialog opens, and the value the caller reads after OK.
        /// </summary>
        internal int intValue;

        #endregion

        #region Constructors

        internal EditIntForm(string paramName, int incomingValue, bool isEditable)
        {
            myParamName = paramName;
            intValue = incomingValue;
            myIsEditable = isEditable;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditIntForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            // The range is set before the value, because a value outside Minimum and Maximum throws.
            nmValue.DecimalPlaces = 0;
            nmValue.Minimum = int.MinValue;
            nmValue.Maximum = int.MaxValue;
            nmValue.Value = intValue;
            nmValue.Enabled = myIsEditable;
            btnOk.Enabled = myIsEditable;
            nmValue.Select(0, nmValue.Text.Length);
            nmValue.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            intValue = (int)nmValue.Value;
        }

        #endregion

        #region Methods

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
