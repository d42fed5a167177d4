/*
 * Lets the user choose the reference kind a property set definition is filtered to. On load the
 * form localizes its texts, attaches the image list and fills the list view with "none" followed
 * by each supported kind the definition applies to, which it reads in a transaction on the active
 * document's database. The item whose Tag equals the incoming refTypeFilter starts out selected.
 * OK, whether clicked or reached by double-click, copies the selected item's Tag into
 * refTypeFilter for the caller to read, and it is enabled only while exactly one item is selected.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog that picks which kind of object the references of a property set definition
    /// are filtered to. The first entry, "none", lists every kind.
    /// </summary>
    internal partial class EditPropertySetRefForm : Form
    {
        #region Private Member Variables

        /// <summary>
        /// Definition whose applies-to settings limit the kinds offered; an id that
        /// NetApi.IsValidObjectId rejects skips the transaction, so every supported kind is
        /// offered.
        /// </summary>
        private readonly ObjectId pSetDefId;
        private readonly ImageList imageList_16;
        private readonly PreferencesStyle pStyle;
        private readonly LayoutStyle lStyle;

        /// <summary>
        /// The kind passed in, and the kind chosen on OK.
        /// </summary>
        internal PropertySetRefType refTypeFilter;

        #endregion

        #region Constructors

        internal EditPropertySetRefForm(ObjectId _pSetDefId, ImageList _imageList_16, PropertySetRefType _refType, PreferencesStyle _pStyle, LayoutStyle _lStyle)
        {
            pSetDefId = _pSetDefId;
            imageList_16 = _imageList_16;
            refTypeFilter = _refType;
            pStyle = _pStyle;
            lStyle = _lStyle;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void EditPropertySetRefForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            lvRefTypes.SmallImageList = imageList_16;
            fillRefTypes();
            lvRefTypes.Focus();
        }

        private void lvRefTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1; clicking empty space leaves 0 and
            // disables OK.
            btnOk.Enabled = lvRefTypes.SelectedItems.Count == 1;
        }

        private void lvRefTypes_DoubleClick(object sender, EventArgs e)
        {
            if (lvRefTypes.SelectedItems.Count != 1) return;
            // btnOk has DialogResult OK, so PerformClick both runs btnOk_Click and closes the
            // dialog with OK.
            btnOk.PerformClick();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvRefTypes.SelectedItems.Count == 1)
            {
                // Tag holds the PropertySetRefType stored in fillRefTypes, so this cast unboxes
                // it.
                refTypeFilter = (PropertySetRefType)lvRefTypes.SelectedItems[0].Tag;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lists "none" and then the supported kinds the definition applies to. A definition that
        /// applies to all objects offers every supported kind; one that cannot be read offers
        /// every supported kind too, so the current filter can still be changed.
        /// </summary>
        private void fillRefTypes()
        {
            List<PropertySetRefType> kinds = new List<PropertySetRefType>();
            // Starts true so that an invalid id, or an object that is not a PropertySetDefinition,
            // falls through to offering every supported kind.
            bool appliesToAll = true;
            List<string> appliesTo = new List<string>();
            if (NetApi.IsValidObjectId(pSetDefId))
            {
                using (Transaction ts = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    if (ts.GetObject(pSetDefId, OpenMode.ForRead) is PropertySetDefinition pSetDef)
                    {
                        appliesToAll = pSetDef.AppliesToAll;
                        foreach (string className in pSetDef.AppliesToFilter)
                        {
                            appliesTo.Add(className);
                        }
                    }
                    ts.Commit();
                }
            }
            foreach (KeyValuePair<PropertySetRefType, string> pair in NetApi.supportedPropertySetRefs)
            {
                // A kind is kept when its string in supportedPropertySetRefs equals one of the
                // definition's class names exactly; a filter naming one matching class gives
                // "none" plus that one kind.
                if (appliesToAll || appliesTo.Contains(pair.Value))
                {
                    kinds.Add(pair.Key);
                }
            }

            lvRefTypes.BeginUpdate();
            lvRefTypes.Items.Clear();
            ListViewItem none = new ListViewItem(CvxStringConversions.strNone) { Tag = PropertySetRefType.None, ImageIndex = CvxIconIndexes.PropertySet };
            lvRefTypes.Items.Add(none);
            foreach (PropertySetRefType kind in kinds)
            {
                ListViewItem lvi = new ListViewItem(CvxLocalize.PropertySetRefTypeToCategoryString(kind)) { Tag = kind, ImageIndex = CvxIconIndexes.PropertySet };
                lvRefTypes.Items.Add(lvi);
            }
            // If refTypeFilter matches no listed item, nothing is selected and OK stays disabled
            // until the user picks one.
            foreach (ListViewItem lvi in lvRefTypes.Items)
            {
                if ((PropertySetRefType)lvi.Tag == refTypeFilter)
                {
                    lvi.Selected = true;
                    lvi.Focused = true;
                    lvi.EnsureVisible();
                }
            }
            // A width of -2 makes the list view size the column to fit both the header and the
            // widest item.
            chName.Width = -2;
            lvRefTypes.EndUpdate();
            // Set explicitly because no SelectedIndexChanged is raised when no item gets selected.
            btnOk.Enabled = lvRefTypes.SelectedItems.Count == 1;
        }

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_PropertySetFilter"));
            chName.Text = Localizer.GetString("LAYS_Type");
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
