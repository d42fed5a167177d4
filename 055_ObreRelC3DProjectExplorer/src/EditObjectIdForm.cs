using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog that picks one object (a style, a pipe run, ...) from a list of names keyed by
    /// object id.
    /// </summary>
    internal partial class EditObjectIdForm : Form
    {
        #region Private Member Variables

        private readonly string myCaption;
        private readonly string myParamName;
        private readonly Dictionary<ObjectId, string> myParamsDict;

        /// <summary>
        /// The id passed in, and the id chosen on OK. An id that is not a key of the dictionary
        /// leaves the list without a selection, and OK then keeps it.
        /// </summary>
        internal ObjectId selectedObjectId;

        #endregion

        #region Constructors

        internal EditObjectIdForm(string caption, string paramName, ObjectId incomingObjectId, Dictionary<ObjectId, string> paramsDict)
        {
            myCaption = caption;
            myParamName = paramName;
            selectedObjectId = incomingObjectId;
            myParamsDict = paramsDict ?? new Dictionary<ObjectId, string>();
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditObjectIdForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            cbValue.BeginUpdate();
            cbValue.Items.Clear();
            foreach (KeyValuePair<ObjectId, string> pair in myParamsDict)
            {
                int index = cbValue.Items.Add(pair);
                if (pair.Key == selectedObjectId)
                {
                    cbValue.SelectedIndex = index;
                }
            }
            cbValue.EndUpdate();
            btnOk.Enabled = cbValue.Items.Count > 0;
            cbValue.Focus();
        }

        private void cbValue_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem is KeyValuePair<ObjectId, string> pair)
            {
                e.Value = pair.Value;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cbValue.SelectedItem is KeyValuePair<ObjectId, string> pair)
            {
                selectedObjectId = pair.Key;
            }
        }

        #endregion

        #region Methods

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(string.IsNullOrEmpty(myCaption) ? Localizer.GetString("UICaption_SetStyle") : myCaption);
            lbParamName.Text = myParamName;
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
