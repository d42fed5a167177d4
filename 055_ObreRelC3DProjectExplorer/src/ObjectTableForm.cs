/*
 * Lets the user pick the object table and sub-object table layouts of object set items and hands
 * the choice back through two int fields. The constructor stores the incoming layouts with
 * negative values replaced by the item defaults. The Load handler turns them into check box and
 * radio button states, and the OK handler turns the controls back into layout values. After Cancel
 * the fields keep the constructor's values, so a -1 passed in comes back as a default.
 */
using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for the object table and sub-object table options of object set items.
    /// </summary>
    internal partial class ObjectTableForm : Form
    {
        #region Private Member Variables

        /// <summary>
        /// BaseObjectTableLayout as int, as passed in and as chosen on OK. -1 (a selection with
        /// mixed settings) opens the dialog on the default layout of a new item.
        /// </summary>
        internal int useObjectTable;

        /// <summary>
        /// SubObjectTableLayout as int, as passed in and as chosen on OK; -1 as above.
        /// </summary>
        internal int useSubObjectTable;

        #endregion

        #region Constructors

        internal ObjectTableForm(int prevBaseObjectTable, int prevSubObjectTable)
        {
            useObjectTable = prevBaseObjectTable < 0 ? (int)CvxObjectSetItem.DefaultBaseObjectLayout : prevBaseObjectTable;
            useSubObjectTable = prevSubObjectTable < 0 ? (int)CvxObjectSetItem.DefaultSubObjectLayout : prevSubObjectTable;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void ObjectTableForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            BaseObjectTableLayout baseLayout = (BaseObjectTableLayout)useObjectTable;
            // The check box is on only for the two table layouts; any other value, such as the
            // zero value of the enum, leaves it off.
            cbUseObjectTable.Checked = baseLayout == BaseObjectTableLayout.UseDataColumns || baseLayout == BaseObjectTableLayout.UseDataRows;
            rbDataRows.Checked = baseLayout == BaseObjectTableLayout.UseDataRows;
            // With the table off, the columns option stays preselected, so turning the check box
            // on offers columns first.
            rbDataColumns.Checked = !rbDataRows.Checked;
            cbUseSubObjectTable.Checked = (SubObjectTableLayout)useSubObjectTable == SubObjectTableLayout.UseDataColumns;
            updateEnabled();
            // Subscribed only after the initial states are set, so the setup does not raise the
            // handler; updateEnabled was called just above instead.
            cbUseObjectTable.CheckedChanged += cbUseObjectTable_CheckedChanged;
        }

        private void cbUseObjectTable_CheckedChanged(object sender, EventArgs e)
        {
            updateEnabled();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!cbUseObjectTable.Checked)
            {
                // With the check box off, the radio choice is ignored and the zero value of
                // BaseObjectTableLayout is stored.
                useObjectTable = (int)default(BaseObjectTableLayout);
            }
            else
            {
                useObjectTable = (int)(rbDataRows.Checked ? BaseObjectTableLayout.UseDataRows : BaseObjectTableLayout.UseDataColumns);
            }
            // The sub-object table has a single on layout, data columns; off stores the zero value
            // of SubObjectTableLayout.
            useSubObjectTable = (int)(cbUseSubObjectTable.Checked ? SubObjectTableLayout.UseDataColumns : default(SubObjectTableLayout));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Disabled radio buttons keep their checked state, so turning the check box back on
        /// restores the earlier choice.
        /// </summary>
        private void updateEnabled()
        {
            rbDataColumns.Enabled = cbUseObjectTable.Checked;
            rbDataRows.Enabled = cbUseObjectTable.Checked;
        }

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_ObjectSetItemOptions"));
            gbObjectTable.Text = Localizer.GetString("OTUI_Object_Table");
            cbUseObjectTable.Text = Localizer.GetString("OTUI_Use_Object_Table");
            rbDataColumns.Text = CvxLocalize.BaseObjectTableLayoutToString(BaseObjectTableLayout.UseDataColumns);
            rbDataRows.Text = CvxLocalize.BaseObjectTableLayoutToString(BaseObjectTableLayout.UseDataRows);
            gbSubObjectTable.Text = Localizer.GetString("OTUI_Sub_Object_Table");
            cbUseSubObjectTable.Text = Localizer.GetString("OTUI_Use_Sub_Object_Table");
            toolTip1.SetToolTip(cbUseObjectTable, Localizer.GetString("OTUI_Deactivate_this_option_to_suppress_A"));
            toolTip1.SetToolTip(cbUseSubObjectTable, Localizer.GetString("OTUI_Deactivate_this_option_to_suppress_B"));
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
