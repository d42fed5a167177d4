/*
 * Shows a modal dialog for picking a start and an end structure from one pipe network, and enables
 * OK only when a path links them. On load it localizes the captions, fills both combo boxes inside
 * a read transaction on the active document, preselects the incoming ids, and checks the path.
 * Closing either drop-down or committing a selection runs the check again. Combo box indices map
 * straight onto myStructureList, so the two must be kept in the same order. Clicking OK copies the
 * chosen ids into startId and endId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace ObreRel.C3D.ProjectExplorer
{
	internal class FilterNetworkByPathForm : Form
	{
		internal ObjectId startId = ObjectId.Null; // remembers the startId between actions
		internal ObjectId endId = ObjectId.Null; // remembers the endId between actions
		/// <summary>
		/// Index i in either combo box refers to element i of this list, which is filled in Load.
		/// </summary>
		internal List<ObjectId> myStructureList = new List<ObjectId>(); // structures inside network
		internal ObjectId myNetworkObjectId = ObjectId.Null;
		private IContainer components;
		private Button btnCancel;
		private Button btnOk;
		private ImageList imageList_16;
		private ComboBox cbStartStructure;
		private ComboBox cbEndStructure;
		private GroupBox groupBox1;
		private Label lbPathStatus;
		private Label lbEndStructure;
		private Label lbStartStructure;

		/// <summary>
		/// Only the ids are stored here; the combo boxes stay empty until the Load handler fills
		/// them.
		/// </summary>
		internal FilterNetworkByPathForm(ObjectId incomingNetworkId, ObjectId incomingStartId, ObjectId incomingEndId)
		{
			myNetworkObjectId = incomingNetworkId;
			startId = incomingStartId;
			endId = incomingEndId;
			InitializeComponent();
		}

		private void FilterNetworkByPathForm_Load(object sender, EventArgs e)
		{
			localizeUI();
			// OK stays disabled unless checkPathThroughNetwork finds a path. If either box ends up
			// with no selection, the check is skipped and OK stays disabled.
			btnOk.Enabled = false; // block unreasonable inputs
			myStructureList = populateStructureLists(myNetworkObjectId); // complete initialize
			if ((cbStartStructure.SelectedIndex >= 0) & (cbEndStructure.SelectedIndex >= 0))
			{
				checkPathThroughNetwork(myStructureList[cbStartStructure.SelectedIndex],
					myStructureList[cbEndStructure.SelectedIndex]);
			}
		}

		private void localizeUI()
		{
			Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_PipeRunFilter"));
			btnOk.Text = Localizer.GetString("OUI_OK");
			btnCancel.Text = Localizer.GetString("OUI_Cancel");
			groupBox1.Text = Localizer.GetString("FNUI_Choose_Start_and_End_Structure");
			lbStartStructure.Text = Localizer.GetString("FNUI_Start_Structure");
			lbEndStructure.Text = Localizer.GetString("FNUI_End_Structure");
			lbPathStatus.Text = string.Empty;
		}

		// fills the comboboxes with the structures of the network and preselects start and end
		private List<ObjectId> populateStructureLists(ObjectId networkId)
		{
			cbStartStructure.Items.Clear();
			cbEndStructure.Items.Clear();
			List<ObjectId> structureIds = new List<ObjectId>();
			if (NetApi.IsValidObjectId(networkId) == false)
				return structureIds;
			using (Transaction transaction =
			       Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				Dictionary<ObjectId, string> _structureNames = new Dictionary<ObjectId, string>();
				using (Autodesk.Civil.DatabaseServices.Network network =
				       transaction.GetObject(networkId, OpenMode.ForRead) as
					       Autodesk.Civil.DatabaseServices.Network)
				{
					if (network == null)
						return structureIds;
					_structureNames = NetApi.GetStructureNamesByPipeNetwork(transaction, network);
					// The keys and the later foreach walk the same dictionary, so item positions
					// in the boxes match positions in structureIds.
					structureIds.AddRange(_structureNames.Keys);
				}

				if (structureIds.Count == 0)
					return structureIds;
				foreach (KeyValuePair<ObjectId, string> pair in _structureNames)
				{
					cbStartStructure.Items.Add(pair.Value);
					cbEndStructure.Items.Add(pair.Value);
				}

				// The loop does not stop at the first match. If an id occurred twice, the later
				// index would be selected.
				for (int loop = 0; loop < structureIds.Count; loop++)
				{
					if (startId == structureIds[loop])
						cbStartStructure.SelectedIndex = loop;
					if (endId == structureIds[loop])
						cbEndStructure.SelectedIndex = loop;
				}

				// This fallback runs only when neither id matched. For example, with 5 structures
				// the start gets index 0 and the end gets index 4. If only one id matched, the
				// other box stays at -1.
				if ((cbStartStructure.SelectedIndex < 0) & (cbEndStructure.SelectedIndex < 0))
				{
					cbStartStructure.SelectedIndex = 0;
					cbEndStructure.SelectedIndex = cbEndStructure.Items.Count - 1;
				}
			}

			return structureIds;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The index lookups rely on OK being enabled only after a successful check, when both
			// boxes have a selection.
			startId = myStructureList[cbStartStructure.SelectedIndex];
			endId = myStructureList[cbEndStructure.SelectedIndex];
		}

		/// <summary>
		/// The check runs on drop-down close and on user-committed selection changes.
		/// </summary>
		private void cbStartStructure_DropDownClosed(object sender, EventArgs e)
		{
			if ((cbStartStructure.SelectedIndex >= 0) & (cbEndStructure.SelectedIndex >= 0))
			{
				checkPathThroughNetwork(myStructureList[cbStartStructure.SelectedIndex],
					myStructureList[cbEndStructure.SelectedIndex]);
			}
		}


		private void cbEndStructure_DropDownClosed(object sender, EventArgs e)
		{
			if ((cbStartStructure.SelectedIndex >= 0) & (cbEndStructure.SelectedIndex >= 0))
			{
				checkPathThroughNetwork(myStructureList[cbStartStructure.SelectedIndex],
					myStructureList[cbEndStructure.SelectedIndex]);
			}
		}

		private bool checkPathThroughNetwork(ObjectId _startId, ObjectId _endId)
		{
			// Identical endpoints are rejected before any transaction is opened.
			if (_startId == _endId)
			{
				btnOk.Enabled = false;
				lbPathStatus.ForeColor = Color.Red;
				lbPathStatus.Text = Localizer.GetString("FNUI_identical_start_and_end_structure");
				return false;
			}

			using (Transaction transaction =
			       Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				double lengthOfPipeNetworkPath = 0;
				// An empty result means no path was found. Otherwise the ref argument holds the
				// path length.
				List<ObjectId> networkPath =
					NetApi.SetPipeNetworkPipeRunPath(transaction, _startId, _endId, ref lengthOfPipeNetworkPath);
				if (networkPath.Count == 0)
				{
					btnOk.Enabled = false;
					lbPathStatus.ForeColor = Color.Red;
					lbPathStatus.Text = Localizer.GetString("FNUI_No_valid_path");
					return false;
				}

				btnOk.Enabled = true;
				lbPathStatus.ForeColor = Color.Green;
				// The length is shown with three decimals in the invariant culture, so 12.5 is
				// displayed as "12.500".
				lbPathStatus.Text = string.Format(Localizer.GetString("FNUI_Path_length_is_0"),
					lengthOfPipeNetworkPath.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
				return true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the image list, so disposing it releases that list along with the
			// form.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterNetworkByPathForm));

			imageList_16 = new ImageList(components);
			btnCancel = new Button();
			btnOk = new Button();
			cbStartStructure = new ComboBox();
			cbEndStructure = new ComboBox();
			groupBox1 = new GroupBox();
			lbPathStatus = new Label();
			lbEndStructure = new Label();
			lbStartStructure = new Label();
			groupBox1.SuspendLayout();
			SuspendLayout();

			// imageList_16
			imageList_16.ColorDepth = ColorDepth.Depth32Bit;
			imageList_16.ImageSize = new Size(16, 16);
			imageList_16.TransparentColor = Color.Transparent;

			// btnCancel
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(512, 136);
			btnCancel.Margin = new Padding(4);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(80, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "CANCEL";
			btnCancel.UseVisualStyleBackColor = true;

			// btnOk
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(424, 136);
			btnOk.Margin = new Padding(4);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(80, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += btnOk_Click;

			// cbStartStructure
			cbStartStructure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbStartStructure.DropDownStyle = ComboBoxStyle.DropDownList;
			cbStartStructure.FormattingEnabled = true;
			cbStartStructure.Location = new Point(415, 21);
			cbStartStructure.Name = "cbStartStructure";
			cbStartStructure.Size = new Size(158, 21);
			cbStartStructure.TabIndex = 1;
			cbStartStructure.DropDownClosed += cbStartStructure_DropDownClosed;
			cbStartStructure.SelectionChangeCommitted += cbStartStructure_DropDownClosed;

			// cbEndStructure
			cbEndStructure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbEndStructure.DropDownStyle = ComboBoxStyle.DropDownList;
			cbEndStructure.FormattingEnabled = true;
			cbEndStructure.Location = new Point(415, 48);
			cbEndStructure.Name = "cbEndStructure";
			cbEndStructure.Size = new Size(158, 21);
			cbEndStructure.TabIndex = 3;
			cbEndStructure.DropDownClosed += cbEndStructure_DropDownClosed;
			cbEndStructure.SelectionChangeCommitted += cbEndStructure_DropDownClosed;

			// groupBox1
			groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			groupBox1.Controls.Add(lbPathStatus);
			groupBox1.Controls.Add(lbEndStructure);
			groupBox1.Controls.Add(lbStartStructure);
			groupBox1.Controls.Add(cbStartStructure);
			groupBox1.Controls.Add(cbEndStructure);
			groupBox1.Location = new Point(13, 13);
			groupBox1.Margin = new Padding(4);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(579, 115);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "PIPE RUN PATH";

			// lbPathStatus
			lbPathStatus.AutoSize = true;
			lbPathStatus.ForeColor = Color.Red;
			lbPathStatus.Location = new Point(6, 85);
			lbPathStatus.Margin = new Padding(3, 21, 3, 0);
			lbPathStatus.Name = "lbPathStatus";
			lbPathStatus.Size = new Size(129, 13);
			lbPathStatus.TabIndex = 4;
			lbPathStatus.Text = "PATH STATUS MESSAGE";

			// lbEndStructure
			lbEndStructure.AutoSize = true;
			lbEndStructure.Location = new Point(6, 51);
			lbEndStructure.Name = "lbEndStructure";
			lbEndStructure.Size = new Size(96, 13);
			lbEndStructure.TabIndex = 2;
			lbEndStructure.Text = "END STRUCTURE:";

			// lbStartStructure
			lbStartStructure.AutoSize = true;
			lbStartStructure.Location = new Point(6, 24);
			lbStartStructure.Name = "lbStartStructure";
			lbStartStructure.Size = new Size(105, 13);
			lbStartStructure.TabIndex = 0;
			lbStartStructure.Text = "START STRUCTURE:";

			// FilterNetworkByPathForm
			AcceptButton = btnOk;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			CancelButton = btnCancel;
			ClientSize = new Size(605, 172);
			Controls.Add(groupBox1);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Margin = new Padding(2);
			MinimizeBox = false;
			Name = "FilterNetworkByPathForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Load += FilterNetworkByPathForm_Load;
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
