using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for a description or notes text, which may run over several lines.
    /// </summary>
    internal partial class EditDescriptionForm : Form
    {
        #region Private Member Variables

        private readonly bool myIsEditable;
        private readonly string myCaption;
        private readonly string myLabel;

        /// <summary>
        /// The text shown when the dialog opens, and the text the caller reads after OK.
        /// </summary>
        internal string myStringValue;

        #endregion

        #region Constructors

        internal EditDescriptionForm(string incomingValue, bool isEditable, string caption, string label)
        {
            myStringValue = incomingValue ?? string.Empty;
            myIsEditable = isEditable;
            myCaption = caption;
            myLabel = label;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditDescriptionForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            // Line breaks typed in the box come back as Environment.NewLine, so stored "\n" breaks
            // are shown as lines too.
            tbValue.Text = myStringValue.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            tbValue.ReadOnly = !myIsEditable;
            btnOk.Enabled = myIsEditable;
            tbValue.Select(tbValue.TextLength, 0);
            tbValue.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            myStringValue = tbValue.Text;
        }

        #endregion

        #region Methods

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(string.IsNullOrEmpty(myCaption) ? Localizer.GetString("UICaption_SetDescription") : myCaption);
            lbParamName.Text = myLabel;
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
