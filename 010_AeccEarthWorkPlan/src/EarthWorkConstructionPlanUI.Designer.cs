using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

namespace AeccEarthWorkPlan
{
    /// <summary>
    /// The earthwork plan dialog: the existing and finished surfaces, an optional boundary
    /// polyline (picked after "Pick Boundary" closes the dialog for a moment), the grid origin,
    /// spacing and rotation, the calculation method and what is drawn.
    /// </summary>
    public partial class EarthWorkConstructionPlanUI
    {
        private System.ComponentModel.IContainer components = null;

        internal ComboBox ExistingSurfaceComboBox;
        internal ComboBox FinishedSurfaceComboBox;
        internal Label BoundaryLabel;
        internal Button PickBoundaryButton;
        internal TextBox GridPointXTextBox;
        internal TextBox GridPointYTextBox;
        internal TextBox HorizontalIntervalTextBox;
        internal TextBox VerticalIntervalTextBox;
        internal TextBox RotationAngleTextBox;
        internal ComboBox MethodComboBox;
        internal CheckBox GridLineCheckBox;
        internal CheckBox StatisticalTableCheckBox;
        internal CheckBox DistanceLabelCheckBox;
        internal GroupBox CreatingPlanGroupBox;
        internal StepProgressBar CreatingPlanProgressBar;
        internal ProgressBar CurrentPlanProgressBar;
        internal Button CreateButton;
        internal Button CloseButton;
        internal Button Help_Button;

        private const string HelpId = "AECCADDEARTHWORK";
        private const string PrismMethod = "Prism";

        private AcadApplication AcadApp;
        private ButtonStatus m_buttonclick = ButtonStatus.None;
        private bool m_undoEnabled = true;
        private AcadLWPolyline m_PlContour;
        private AeccSurfaces g_oAllSurfs;
        private ArrayList SurfaceArray = new ArrayList();
        // Hide boundaries put on the volume surfaces: the pick point inside a hide outline, or the outlines themselves.
        private object _pickPoint = new double[3];
        private object _hideBoundaries;

        /// <summary>A plan made without the dialog (the removal dialog uses one to erase plans).</summary>
        public EarthWorkConstructionPlanUI(int noDialog)
        {
            if (Utilities.EarthWorkSetting == null)
                Utilities.EarthWorkSetting = EO_Setting.ReadFromFile();
        }

        public EarthWorkConstructionPlanUI()
        {
            InitializeComponent();
            Load += EarthWorkConstructionPlanUI_Load;
            FormClosing += EarthWorkConstructionPlanUI_FormClosing;
            FormClosed += EarthWorkConstructionPlanUI_FormClosed;
            Utilities.EarthWorkSetting = EO_Setting.ReadFromFile();
            var setting = Utilities.EarthWorkSetting;
            HorizontalIntervalTextBox.Text = setting.XSpace.ToString(CultureInfo.InvariantCulture);
            VerticalIntervalTextBox.Text = setting.YSpace.ToString(CultureInfo.InvariantCulture);
            StatisticalTableCheckBox.Checked = setting.DrawHorVerStatTable;
            DistanceLabelCheckBox.Checked = setting.DrawStatGridSpace;
            MethodComboBox.SelectedIndex = setting.AccurateCalculate ? 0 : 1;
            FillSurfaces();
        }

        /// <summary>Lists the drawing's TIN surfaces in both surface boxes.</summary>
        private void FillSurfaces()
        {
            g_oAllSurfs = EWPApplication.AeccXDocument.Surfaces;
            SurfaceArray.Clear();
            ExistingSurfaceComboBox.Items.Clear();
            FinishedSurfaceComboBox.Items.Clear();
            foreach (AeccSurface surface in g_oAllSurfs)
            {
                if (surface.Type != AeccSurfaceType.aeccTinSurface)
                    continue;
                SurfaceArray.Add(surface);
                ExistingSurfaceComboBox.Items.Add(surface.Name);
                FinishedSurfaceComboBox.Items.Add(surface.Name);
            }
            if (ExistingSurfaceComboBox.Items.Count > 0)
            {
                ExistingSurfaceComboBox.SelectedIndex = 0;
                FinishedSurfaceComboBox.SelectedIndex = Math.Min(1, FinishedSurfaceComboBox.Items.Count - 1);
            }
        }

        public int ExistingSurfaceComboBoxItemCount => ExistingSurfaceComboBox.Items.Count;

        /// <summary>Which button closed the dialog; EntryClass asks for a boundary after Pick Boundary.</summary>
        public ButtonStatus buttonclick
        {
            get { return m_buttonclick; }
            set { m_buttonclick = value; }
        }

        /// <summary>The boundary the plan is drawn within (a closed polyline).</summary>
        public void SetPolyline(AcadLWPolyline polyline)
        {
            m_PlContour = polyline;
            BoundaryLabel.Text = polyline == null ? string.Empty : "Boundary: " + polyline.Handle;
        }

        private double m_nGridOriX => ReadNumber(GridPointXTextBox);
        private double m_nGridOriY => ReadNumber(GridPointYTextBox);
        private string horizontal_interval => HorizontalIntervalTextBox.Text;
        private string vertical_interval => VerticalIntervalTextBox.Text;
        private string method => MethodComboBox.Text;
        private bool grid_line => GridLineCheckBox.Checked;
        private bool statistical_table => StatisticalTableCheckBox.Checked;
        private bool distance_lable => DistanceLabelCheckBox.Checked;

        /// <summary>The grid rotation in radians, typed in degrees.</summary>
        private double rotation_angle_value => ReadNumber(RotationAngleTextBox) * Math.PI / 180.0;

        /// <summary>The grid lines cross at right angles.</summary>
        private double angle_between_grid_lines_value => 1.570796326794895;

        private static double ReadNumber(TextBox box)
        {
            string text = box.Text.Trim().TrimEnd('\'');
            return text.Length == 0 ? 0.0 : Convert.ToDouble(text, CultureInfo.InvariantCulture);
        }

        private void PickBoundaryButton_Click(object sender, EventArgs e)
        {
            m_buttonclick = ButtonStatus.Clicked;
            Hide();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            m_buttonclick = ButtonStatus.Others;
            Close();
        }

        private void InitializeComponent()
        {
            ExistingSurfaceComboBox = new ComboBox { Name = "ExistingSurfaceComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Left = 160, Top = 12, Width = 200 };
            FinishedSurfaceComboBox = new ComboBox { Name = "FinishedSurfaceComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Left = 160, Top = 40, Width = 200 };
            BoundaryLabel = new Label { Name = "BoundaryLabel", Left = 12, Top = 70, Width = 230 };
            PickBoundaryButton = new Button { Name = "PickBoundaryButton", Text = "Pick Boundary", Left = 250, Top = 66, Width = 110 };
            GridPointXTextBox = new TextBox { Name = "GridPointXTextBox", Text = "0", Left = 160, Top = 100, Width = 200 };
            GridPointYTextBox = new TextBox { Name = "GridPointYTextBox", Text = "0", Left = 160, Top = 128, Width = 200 };
            HorizontalIntervalTextBox = new TextBox { Name = "HorizontalIntervalTextBox", Left = 160, Top = 156, Width = 200 };
            VerticalIntervalTextBox = new TextBox { Name = "VerticalIntervalTextBox", Left = 160, Top = 184, Width = 200 };
            RotationAngleTextBox = new TextBox { Name = "RotationAngleTextBox", Text = "0", Left = 160, Top = 212, Width = 200 };
            MethodComboBox = new ComboBox { Name = "MethodComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Left = 160, Top = 240, Width = 200 };
            MethodComboBox.Items.AddRange(new object[] { Properties.Resources.NameAccuracyMethod, PrismMethod });
            GridLineCheckBox = new CheckBox { Name = "GridLineCheckBox", Text = "Grid lines", Checked = true, Left = 12, Top = 270, Width = 110 };
            StatisticalTableCheckBox = new CheckBox { Name = "StatisticalTableCheckBox", Text = "Statistical tables", Left = 125, Top = 270, Width = 130 };
            DistanceLabelCheckBox = new CheckBox { Name = "DistanceLabelCheckBox", Text = "Distance labels", Left = 260, Top = 270, Width = 120 };
            CreatingPlanGroupBox = new GroupBox { Name = "CreatingPlanGroupBox", Text = "Creating plan", Left = 12, Top = 300, Width = 350, Height = 70, Visible = false };
            CreatingPlanProgressBar = new StepProgressBar { Name = "CreatingPlanProgressBar", Left = 10, Top = 18, Width = 330, Visible = false };
            CurrentPlanProgressBar = new ProgressBar { Name = "CurrentPlanProgressBar", Left = 10, Top = 44, Width = 330, Visible = false };
            CreatingPlanGroupBox.Controls.Add(CreatingPlanProgressBar);
            CreatingPlanGroupBox.Controls.Add(CurrentPlanProgressBar);
            CreateButton = new Button { Name = "CreateButton", Text = "Create", Left = 100, Top = 380, Width = 80 };
            CloseButton = new Button { Name = "CloseButton", Text = "Close", Left = 190, Top = 380, Width = 80 };
            Help_Button = new Button { Name = "Help_Button", Text = "Help", Left = 280, Top = 380, Width = 80 };
            CreateButton.Click += CreateButton_Click;
            CloseButton.Click += CloseButton_Click;
            Help_Button.Click += Help_Button_Click;
            PickBoundaryButton.Click += PickBoundaryButton_Click;

            var labels = new[] { "Existing surface", "Finished surface", null, "Grid origin X", "Grid origin Y", "Horizontal interval", "Vertical interval", "Rotation (degrees)", "Method" };
            int[] tops = { 15, 43, 0, 103, 131, 159, 187, 215, 243 };
            for (int k = 0; k < labels.Length; k++)
                if (labels[k] != null)
                    Controls.Add(new Label { Text = labels[k], Left = 12, Top = tops[k], Width = 145 });
            Controls.AddRange(new Control[]
            {
                ExistingSurfaceComboBox, FinishedSurfaceComboBox, BoundaryLabel, PickBoundaryButton, GridPointXTextBox, GridPointYTextBox,
                HorizontalIntervalTextBox, VerticalIntervalTextBox, RotationAngleTextBox, MethodComboBox, GridLineCheckBox,
                StatisticalTableCheckBox, DistanceLabelCheckBox, CreatingPlanGroupBox, CreateButton, CloseButton, Help_Button,
            });
            Name = "EarthWorkConstructionPlanUI";
            Text = "Earthwork Plan";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(380, 420);
            AcceptButton = CreateButton;
            CancelButton = CloseButton;
        }
    }
}
