/*
 * A WinForms window whose list view holds stage rows, whose combo box copies the chosen volume
 * method into sOption, and whose Define Basin button swaps this window for one reused basin dialog
 * it owns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AeccHydroFeatures
{
    /// <summary>
    /// The stage-storage table of a basin: one row a stage with its area, depth and incremental
    /// and cumulative volumes by the average-end-area and conic methods. Define Basin opens the
    /// basin dialog as this form's owned window; sOption chooses the methods the table shows.
    /// </summary>
    public class AeccStagedStorage : Form
    {
        public readonly string ksBoth = "Both";
        public readonly string ksAvgArea = "Average End Area";
        public readonly string ksConicVol = "Conic";

        /// <summary>The volume methods shown: ksBoth, ksAvgArea or ksConicVol.</summary>
        public string sOption;

        public ListView LVSSTable;
        public ComboBox CBMethod;
        public Button BtnDefineBasin;
        public Button BtnClose;

        private AeccVbFormDefineBasins defineBasins;

        public AeccStagedStorage()
        {
            // Needed here because InitializeComponent sets SelectedIndex to 0 before hooking the
            // change handler, so the handler does not fire for that first choice.
            sOption = ksBoth;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.LVSSTable = new ListView();
            this.CBMethod = new ComboBox();
            this.BtnDefineBasin = new Button();
            this.BtnClose = new Button();
            this.SuspendLayout();
            this.LVSSTable.Name = "LVSSTable";
            this.LVSSTable.View = View.Details;
            this.LVSSTable.FullRowSelect = true;
            this.LVSSTable.Location = new Point(12, 12);
            this.LVSSTable.Size = new Size(600, 240);
            this.LVSSTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (string column in new[] { "Stage", "Area", "Depth", "Avg End Incr. Vol.", "Avg End Cum. Vol.", "Conic Incr. Vol.", "Conic Cum. Vol." })
                this.LVSSTable.Columns.Add(column, 85);
            this.CBMethod.Name = "CBMethod";
            this.CBMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBMethod.Location = new Point(12, 262);
            this.CBMethod.Size = new Size(180, 21);
            this.CBMethod.Items.AddRange(new object[] { ksBoth, ksAvgArea, ksConicVol });
            this.CBMethod.SelectedIndex = 0;
            this.CBMethod.SelectedIndexChanged += CBMethod_SelectedIndexChanged;
            this.BtnDefineBasin.Name = "BtnDefineBasin";
            this.BtnDefineBasin.Text = "Define Basin";
            this.BtnDefineBasin.Location = new Point(456, 262);
            this.BtnDefineBasin.Size = new Size(75, 22);
            this.BtnDefineBasin.Click += BtnDefineBasin_Click;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Text = "Close";
            this.BtnClose.DialogResult = DialogResult.Cancel;
            this.BtnClose.Location = new Point(537, 262);
            this.BtnClose.Size = new Size(75, 22);
            this.BtnClose.Click += (s, e) => Close();
            this.ClientSize = new Size(624, 296);
            this.Controls.Add(this.LVSSTable);
            this.Controls.Add(this.CBMethod);
            this.Controls.Add(this.BtnDefineBasin);
            this.Controls.Add(this.BtnClose);
            this.CancelButton = this.BtnClose;
            this.Name = "AeccStagedStorage";
            this.Text = "Stage Storage";
            this.ResumeLayout(false);
        }

        private void CBMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The drop-down list holds only the three ks strings, so sOption stays one of them.
            sOption = CBMethod.Text;
        }

        /// <summary>Hides the table and shows the basin dialog, which shows the table again when it is done.</summary>
        private void BtnDefineBasin_Click(object sender, EventArgs e)
        {
            // One dialog is kept per table and is made again only after it has been closed and
            // disposed.
            if (defineBasins == null || defineBasins.IsDisposed)
                defineBasins = new AeccVbFormDefineBasins { Owner = this };
            Hide();
            defineBasins.Show();
        }
    }
}
