/*
 * Shows SCS 24-hour and 6-hour precipitation depths for each return period in an editable grid,
 * read from and written back to the shared Module1.SCSP and Module1.SCS6 arrays. Load centers the
 * form and calls Activated, which rebuilds the grid through GridSet whenever OK is disabled. Any
 * cell edit enables OK. OK parses every cell into the arrays, then disables itself and rebuilds
 * the grid, so OK's Enabled state serves as the unsaved-edits flag.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Express
{
	internal partial class SCSPrecip : System.Windows.Forms.Form
	{
		public List<Panel> SSPanel1;
		/// <summary>
		/// Builds a header row of return periods, a 24-hour row and a 6-hour row, with data columns
		/// 1 to Module1.IDF; redraw stays off until the end.
		/// </summary>
		public void GridSet()
		{
			Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.False;
			Grid.Clear();
			Grid.FixedRows = 1;
			Grid.FixedCols = 1;
			Grid.Clear();
			Grid.Cols = 9;
			Grid.Rows = 3;
			Grid.Row = 0;
			Grid.set_RowHeight(0, 18);
			Grid.Col = 0;
			Grid.set_ColAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter);
			Grid.Text = My.Resources.Resources.SCSPrecip_Return_Period__yrs_;
			Grid.set_ColWidth(0, 108);
			Grid.Row = 1;
			Grid.set_RowHeight(1, 16);
			Grid.Text = My.Resources.Resources.SCSPrecip_SCS_24_Hr + "(" + LengthIn2CM.Unit + ")";
			Grid.Row = 2;
			Grid.set_RowHeight(2, 16);
			Grid.Text = My.Resources.Resources.ExpressApp_SCS_6_Hr + "(" + LengthIn2CM.Unit + ")";
			// Row heights are in pixels; dividing by 0.06 turns them into twips (18 becomes 300)
			// before the sum is converted back, and 21 pixels are then added.
			Grid.Height = Convert.ToInt32(Math.Round(VB6Compatability.TwipsToPixelsY(Grid.get_RowHeight(0) / 0.06 + Grid.get_RowHeight(1) / 0.06 + Grid.get_RowHeight(2) / 0.06)));
			Grid.Height = Convert.ToInt32(Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(Grid.Height + 21))));
			Grid.Row = 0;
			//Set column length
			short G = Module1.IDF;
			for (short j = 1; j <= G; j++)
			{
				Grid.Col = j;
				Grid.Row = 0;
				Grid.set_ColAlignment(j, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter);
				// Each data column gets an equal share of the width left after column 0, split
				// over Cols - 1 = 8 columns.
				Grid.set_ColWidth(j, Convert.ToInt32(Math.Round((VB6Compatability.PixelsToTwipsX(Grid.Width) - Grid.get_ColWidth(0) / 0.06) / (Grid.Cols - 1) * 0.06)));
				Grid.Text = Module4.GetReturnPeriod(ref j);
				
				Grid.Row = 1;
				Grid.Text = Module1.SCSP[(int)j].Value.ToString(Module1.UnitFormat);
				Grid.Row = 2;
				Grid.Text = Module1.SCS6[(int)j].Value.ToString(Module1.UnitFormat);
			}
			
			Grid.Row = 1;
			Grid.Col = 1;
			Grid.Focus();
			Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.True;
		}
		public SCSPrecip()
		{
			Activated += this.SCSPrecip_Activated;
			Load += this.SCSPrecip_Load;
			// Edits not stored by OK are dropped on closing, so the next opening reloads the grid.
			FormClosed += (s, e) => OKBUT.Enabled = false;
			SSPanel1 = new List<Panel>();
			InitializeComponent();
			SSPanel1 = new List<Panel>();
			SSPanel1.Add(_SSPanel1_8);
		}
		private void CANCELBUT_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// Only blanks the cells; the arrays change only when OK reads the grid.
		/// </summary>
		private void ClearBut_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			int j = 0;
			short G = Module1.IDF;
			for (j = 1; j <= G; j++)
			{
				Grid.Col = j;
				Grid.Row = 1;
				Grid.Text = "";
				Grid.Row = 2;
				Grid.Text = "";
			}
			Grid.Col = 1;
			Grid.Row = 1;
			Grid.Focus();
		}
		float HuffDummy;
		float CustomDummy;
		bool ActiveDummy;
		private void SCSPrecip_Activated(System.Object eventSender, System.EventArgs eventArgs)
		{
			// While OK is enabled there are unsaved edits, so reactivating the form must not
			// rebuild the grid over them.
			if (OKBUT.Enabled) return;
			GridSet();
			Text = string.Format(My.Resources.Resources.SCSPrecip_SCS_Precipitation_Data____0_, Module1.PRECIPTITLE);
			OKBUT.Enabled = false;
		}
		private void SCSPrecip_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Centers the form on the primary screen; only X and Y are applied, so the zero width
			// and height are ignored.
			SetBounds(Convert.ToInt32(Math.Round(VB6Compatability.TwipsToPixelsX((VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) - VB6Compatability.PixelsToTwipsX(this.Width)) / 2))), Convert.ToInt32(Math.Round(VB6Compatability.TwipsToPixelsY((VB6Compatability.PixelsToTwipsY(Screen.PrimaryScreen.Bounds.Height) - VB6Compatability.PixelsToTwipsY(this.Height)) / 2))), 0, 0, System.Windows.Forms.BoundsSpecified.X | System.Windows.Forms.BoundsSpecified.Y);
			OKBUT.Enabled = false;
			SCSPrecip_Activated(this, new System.EventArgs());
		}
		private void Grid_AfterEdit(System.Object eventSender, C1.Win.C1FlexGrid.RowColEventArgs eventArgs)
		{
			OKBUT.Enabled = true;
		}
		private void OKBUT_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			
			short G = Module1.IDF;
			for (short j = 1; j <= G; j++)
			{
				Grid.Col = j;
				Grid.Row = 1;
				// An EngValue below 0 or above 50 is replaced by 0, so an out-of-range depth is
				// stored as 0.
				Module1.SCSP[(int)j].Value = Module1.HHVal(Grid.Text);
				if (Module1.SCSP[(int)j].EngValue < 0 | Module1.SCSP[(int)j].EngValue > 50) {
					Module1.SCSP[(int)j].EngValue = 0;
				}
				Grid.Row = 2;
				Module1.SCS6[(int)j].Value = Module1.HHVal(Grid.Text);
				if (Module1.SCS6[(int)j].EngValue < 0 | Module1.SCS6[(int)j].EngValue > 50) {
					Module1.SCS6[(int)j].EngValue = 0;
				}
			}
			// Disabling OK first lets Activated rebuild the grid, which then shows the stored,
			// formatted values, including any reset to 0.
			OKBUT.Enabled = false;
			SCSPrecip_Activated(this, new System.EventArgs());
		}
	}
}
