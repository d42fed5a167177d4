using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog that picks the corridor point codes an object set item is filtered by. Each
    /// code is listed with the number of corridor feature lines that carry it.
    /// </summary>
    internal partial class PointCodeForm : Form
    {
        #region Private Member Variables

        private readonly Dictionary<string, int> codes;
        private readonly PreferencesStyle pStyle;
        private readonly LayoutStyle lStyle;

        /// <summary>
        /// Comma-joined codes, as passed in and as checked on OK (in list order). No checked code
        /// gives an empty string.
        /// </summary>
        internal string strDelimitedCodes;

        #endregion

        #region Constructors

        internal PointCodeForm(Dictionary<string, int> _codes, string _strDelimitedCodes, PreferencesStyle _pStyle, LayoutStyle _lStyle)
        {
            codes = _codes ?? new Dictionary<string, int>();
            strDelimitedCodes = _strDelimitedCodes ?? string.Empty;
            pStyle = _pStyle;
            lStyle = _lStyle;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void PointCodeForm_Load(object sender, EventArgs e)
        {
            localizeUI();
            HashSet<string> selected = new HashSet<string>(strDelimitedCodes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

            lvCodes.BeginUpdate();
            lvCodes.Items.Clear();
            foreach (KeyValuePair<string, int> pair in codes.OrderBy(x => x.Key, StringComparer.CurrentCultureIgnoreCase))
            {
                ListViewItem lvi = new ListViewItem(pair.Key) { Tag = pair.Key, Checked = selected.Contains(pair.Key) };
                lvi.SubItems.Add(pair.Value.ToString(System.Globalization.CultureInfo.CurrentCulture));
                lvCodes.Items.Add(lvi);
            }
            // A code of the filter that the corridor no longer has is still listed, so that
            // opening and closing the dialog does not drop it.
            foreach (string code in selected)
            {
                if (codes.ContainsKey(code)) continue;
                ListViewItem lvi = new ListViewItem(code) { Tag = code, Checked = true };
                lvi.SubItems.Add("0");
                lvCodes.Items.Add(lvi);
            }
            chName.Width = -2;
            chCount.Width = -2;
            lvCodes.EndUpdate();
            lvCodes.Focus();
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            setAllChecked(true);
        }

        private void btnCheckNone_Click(object sender, EventArgs e)
        {
            setAllChecked(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> checkedCodes = new List<string>();
            foreach (ListViewItem lvi in lvCodes.CheckedItems)
            {
                checkedCodes.Add((string)lvi.Tag);
            }
            strDelimitedCodes = string.Join(",", checkedCodes);
        }

        #endregion

        #region Methods

        private void setAllChecked(bool isChecked)
        {
            lvCodes.BeginUpdate();
            foreach (ListViewItem lvi in lvCodes.Items)
            {
                lvi.Checked = isChecked;
            }
            lvCodes.EndUpdate();
        }

        private void localizeUI()
        {
            Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("PCUI_Sort_and_Filter_by_Corridor_Point_Code"));
            chName.Text = Localizer.GetString("PCUI_Name");
            chCount.Text = Localizer.GetString("PCUI_Feature_Line_Count");
            toolTip1.SetToolTip(btnCheckAll, Localizer.GetString("MENU_Check_All"));
            toolTip1.SetToolTip(btnCheckNone, Localizer.GetString("MENU_Check_None"));
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        #endregion
    }
}
