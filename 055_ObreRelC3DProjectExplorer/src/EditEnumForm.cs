using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog that picks one value of an enumeration from its localized texts.
    /// </summary>
    internal partial class EditEnumForm : Form
    {
        #region Private Member Variables

        private readonly string myCaption;
        private readonly string myParamName;
        private readonly Dictionary<int, string> myParamsDict;
        private readonly bool myIsEditable;

        /// <summary>
        /// The enum value as int, as passed in and as chosen on OK. A value that is not a key of
        /// the dictionary leaves the list without a selection, and OK then keeps the value.
        /// </summary>
        internal int intRtnValue;

        #endregion

        #region Constructors

        internal EditEnumForm(string caption, string paramName, int incomingValue, Dictionary<int, string> paramsDict, bool isEditable)
        {
            myCaption = caption;
            myParamName = paramName;
            intRtnValue = incomingValue;
            myParamsDict = paramsDict ?? new Dictionary<int, string>();
            myIsEditable = isEditable;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditEnumForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            cbValue.BeginUpdate();
            cbValue.Items.Clear();
            foreach (KeyValuePair<int, string> pair in myParamsDict)
            {
                int index = cbValue.Items.Add(pair);
                if (pair.Key == intRtnValue)
                {
                    cbValue.SelectedIndex = index;
                }
            }
            cbValue.EndUpdate();
            cbValue.Enabled = myIsEditable;
            btnOk.Enabled = myIsEditable;
            cbValue.Focus();
        }

        private void cbValue_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem is KeyValuePair<int, string> pair)
            {
                e.Value = pair.Value;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cbValue.SelectedItem is KeyValuePair<int, string> pair)
            {
                intRtnValue = pair.Key;
            }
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
