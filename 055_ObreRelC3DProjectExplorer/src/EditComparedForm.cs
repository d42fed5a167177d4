using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog that picks the object an object set item is compared to. The caller fills
    /// ddComparedObject with the candidates and routes their clicks to ddComparedObjectItem_Click.
    /// </summary>
    internal partial class EditComparedForm : Form
    {
        #region Private Member Variables

        /// <summary>
        /// The compared id passed in, and the id picked from the drop-down; the caller reads it
        /// after OK. ObjectId.Null means no compared object.
        /// </summary>
        internal ObjectId currentObjectId;

        #endregion

        #region Constructors

        internal EditComparedForm(ObjectId comparedId)
        {
            currentObjectId = comparedId;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditComparedForm_Load(object sender, EventArgs e)
        {
            localizeUI();
        }

        /// <summary>
        /// Click handler of every candidate item: shows the item on the button and takes its id.
        /// An item's Tag holds its ObjectId; the "none" item holds ObjectId.Null.
        /// </summary>
        internal void ddComparedObjectItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem tsmi)) return;

            ddComparedObject.Text = tsmi.Text;
            ddComparedObject.ToolTipText = tsmi.ToolTipText;
            ddComparedObject.Tag = tsmi.Tag;
            ddComparedObject.Image = itemImage(tsmi);
            currentObjectId = tsmi.Tag is ObjectId id ? id : ObjectId.Null;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ddComparedObject.Tag is ObjectId id)
            {
                currentObjectId = id;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Items built from an image list carry an index, not an image; the image is then taken
        /// from the list of the menu that holds the item.
        /// </summary>
        private static Image itemImage(ToolStripMenuItem tsmi)
        {
            if (tsmi.Image != null) return tsmi.Image;
            ImageList list = tsmi.Owner?.ImageList;
            if (list != null && tsmi.ImageIndex >= 0 && tsmi.ImageIndex < list.Images.Count)
            {
                return list.Images[tsmi.ImageIndex];
            }
            return null;
        }

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("CUI_TIT_SelectCompared"));
            lbCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
