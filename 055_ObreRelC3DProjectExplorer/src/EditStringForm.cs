using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for one text value (names, labels, element names).
    /// </summary>
    internal partial class EditStringForm : Form
    {
        #region Private Member Variables

        private readonly string myCaption;
        private readonly string myParamName;
        private readonly bool myIsEditable;
        /// <summary>
        /// When true, leading and trailing spaces are taken off the value on OK. Element and entity
        /// names pass false, because their leading and trailing spaces stand in for tabs.
        /// </summary>
        private readonly bool myUseLeadingTrailingSpace;

        /// <summary>
        /// The value shown when the dialog opens, and the value the caller reads after OK.
        /// </summary>
        internal string myStringValue;

        #endregion

        #region Constructors

        internal EditStringForm(string caption, string paramName, string incomingValue, bool isEditable, bool useLeadingTrailingSpace = true)
        {
            myCaption = caption;
            myParamName = paramName;
            myStringValue = incomingValue ?? string.Empty;
            myIsEditable = isEditable;
            myUseLeadingTrailingSpace = useLeadingTrailingSpace;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditStringForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            tbValue.Text = myStringValue;
            tbValue.ReadOnly = !myIsEditable;
            btnOk.Enabled = myIsEditable;
            tbValue.SelectAll();
            tbValue.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            myStringValue = myUseLeadingTrailingSpace ? tbValue.Text.Trim() : tbValue.Text;
        }

        #endregion

        #region Methods

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(string.IsNullOrEmpty(myCaption) ? Localizer.GetString("UICaption_SetValue") : myCaption);
            lbParamName.Text = myParamName;
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
