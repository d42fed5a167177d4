using System;
using System.Drawing;
using System.Windows.Forms;

namespace Express
{
	public partial class MainMenu : UserControl
	{
        public void InletGridSet()
        {
            if (Module1.Sc == 0)
            {
                Module1.Sc = 1;
            }
            if (Module1.Sc > Module1.Max)
            {
                Module1.Sc = Module1.Max;
            }
            if (Module1.InlType[Module1.Sc] == 0)
            {
                Module1.InlType[Module1.Sc] = ExpressEnums.EnumInlType.ExpressApp_Curb;
            }
            if (Module1.InlMethod[Module1.Sc] == 0)
            {
                Module1.InlMethod[Module1.Sc] = ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth;
            }
            if (Module1.INLSAG[Module1.Sc] == 0)
            {
                Module1.INLSAG[Module1.Sc] = ExpressEnums.EnumINLSAG.ExpressApp_Sag;
            }
            Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
            Grid.Clear();
            Grid.FixedRows = 1;
            Grid.FixedCols = 2;
            Grid.Clear();
            Grid.Cols = 3;
            Grid.MergeCol[0] = true;
            Grid.Rows = 17;
			Grid.RowHeight[0] = (int)Math.Round(0.044 * VB6Compatability.PixelsToTwipsY(Height) * HMDFfactor);
			for (var i = 1; i <= Grid.Rows - 1; i++)
			{
				Grid.RowHeight[i] = (int)Math.Round(GridRowHt * HMDFfactor);
			}
			Grid.Height = (int) (Grid.RowHeight[0] + (Grid.Rows - 1) * Grid.RowHeight[1] + 4);
			Grid.Row = 0;
            Grid.Col = 0;
            Grid.ColAlignment[0] = C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter;
            Grid.FixedAlignment[0] = C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter;
            Grid.Text = Express.My.Resources.Resources.MainMenu_Section;
			Grid.ColWidth[0] = (int)Math.Round(0.063 * VB6Compatability.PixelsToTwipsX(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) * 0.06f);
            Grid.CellFontBold = true;
			Grid.CellBackColor = ColorTranslator.FromOle(Microsoft.VisualBasic.Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 1;
            Grid.ColAlignment[1] = C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter;
            Grid.FixedAlignment[1] = C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter;
			Grid.ColWidth[1] = (int)Math.Round(0.12 * VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) * 0.06f);
            Grid.Text =Express.My.Resources.Resources.MainMenu_Item;
            Grid.CellFontBold = true;
            Grid.CellBackColor = System.Drawing.ColorTranslator.FromOle(Microsoft.VisualBasic.Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 2;
            Grid.ColAlignment[2] = C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter;
            Grid.FixedAlignment[2] = C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter;
            Grid.Text = Express.My.Resources.Resources.MainMenu_Input;
            Grid.CellFontBold = true;
            Grid.CellBackColor = System.Drawing.ColorTranslator.FromOle(Microsoft.VisualBasic.Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 0;
            for (short i = 1; i <= 8; i++)
            {
                Grid.Row = i;
                Grid.Text = Express.My.Resources.Resources.MainMenu_Inlet;
            }
            for (short i = 9; i <= 14; i++)
            {
                Grid.Row = i;
                Grid.Text = Express.My.Resources.Resources.ExpressApp_Gutter;
            }
            for (short i = 15; i <= Grid.Rows - 1; i++)
            {
                Grid.Row = i;
                Grid.Text = Express.My.Resources.Resources.MainMenu_Calcs;
            }
            Grid.Col = 1;
            Grid.Row = 1;
            Grid.Text = Express.My.Resources.Resources.MainMenu_Inlet_Type___;
            Grid.Row = 2;
            Grid.Text = Express.My.Resources.Resources.MainMenu_Location___;
            Grid.Row = 3;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Length__L__0____, Module1.UnitFeet);
            Grid.Row = 4;
			Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Throat_Ht__0____, Module1.UnitIn);
			Grid.Row = 5;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Open_Area__0____, Module1.UnitArea);
            Grid.Row = 6;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Grate_Width__0____, Module1.UnitFeet);
            Grid.Row = 7;
			Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Grate_Length__0____, Module1.UnitFeet);
            Grid.Row = 8;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Local_Depression__0____, Module1.UnitIn);
			Grid.Row = 9;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Slope__Sw__0____, Module1.UnitSlope);
			Grid.Row = 10;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Slope__Sx__0____, Module1.UnitSlope);
			Grid.Row = 11;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Gutter_Depression__0____, Module1.UnitIn);
			Grid.Row = 12;
            Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Width__0____, Module1.UnitFeet);
			Grid.Row = 13;
            Grid.Text = Express.My.Resources.Resources.MainMenu_Slope_______;
            Grid.Row = 14;
            Grid.Text = Express.My.Resources.Resources.MainMenu_n_value___;
            Grid.Row = 15;
            Grid.Text = Express.My.Resources.Resources.MainMenu_Compute_by___;
			Grid.Row = 16;
			switch (Module1.InlMethod[Module1.Sc])
			{
				case ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Max_Depth__0____, Module1.UnitIn);
					break;
				default:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Q__0____, Module1.UnitQ);
					break;
			}
			Grid.Col = 2;
			Grid.Row = 1;
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), Module1.InlType[Module1.Sc], true);
			if (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb)
			{
				Module1.INLSAG[Module1.Sc] = ExpressEnums.EnumINLSAG.ExpressApp_Sag;
			}
			Grid.Row = 2;
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumINLSAG), Module1.INLSAG[Module1.Sc], true);
			Grid.Row = 3;
			if (
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Grate |
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate |
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.INL[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = (Module1.DInletLength * LengthFt2M.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 4;
			if (
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Grate |
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate |
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.INTH[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = (Module1.DThroatHt * LengthIn2MM.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 5;
			if (
				!(Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag) | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Curb | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.GAREA[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = (Module1.DGrateArea * AreaSqft2Sqm.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 6;
			if (
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Grate) & 
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate) & 
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted) & 
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Combination))
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.GTW[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = (Module1.DGrateWidth * LengthFt2M.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 7;
			if (
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Grate) & 
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate) & 
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted) & 
				!(Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Combination))
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.GTL[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = (Module1.DGrateLength * LengthFt2M.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 8;
			if (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.DEPINL[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) < 0.0f)
					Grid.Text = (Module1.DDepression * LengthIn2MM.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 9;
			Grid.Text = Module1.INSW[Module1.Sc].ToString("0.000");
			if (Module1.HHVal(Grid.Text) <= 0.0f)
				Grid.Text = Module1.DSw.ToString("0.000");
			if (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			Grid.Row = 10;
			Grid.Text = Module1.INSX[Module1.Sc].ToString("0.000");
			if (Module1.HHVal(Grid.Text) <= 0.0f)
				Grid.Text = Module1.DSx.ToString("0.000");
			Grid.Row = 12;
			if ((Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb) | 
				Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.INGW[Module1.Sc].Value.ToString(Module1.UnitFormat);
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = (Module1.DGutterWidth * LengthFt2M.Factor).ToString(Module1.UnitFormat);
			}
			Grid.Row = 11;
			if ((Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb) | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				SetGutterDrepressionInGrid();
			}
			Grid.Row = 13;
			if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = (Module1.INGS[Module1.Sc] * 100f).ToString(Module1.UnitFormat);
			}
			Grid.Row = 14;
			if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
			{
				Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
			}
			else
			{
				Grid.Text = Module1.GUTTERNV[Module1.Sc].ToString("0.000");
				if (Module1.HHVal(Grid.Text) <= 0.0f)
					Grid.Text = Module1.DGutterNv.ToString("0.000");
			}
			Grid.Row = 15;
			Grid.Text = Microsoft.VisualBasic.Strings.Format(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlMethod), Module1.InlMethod[Module1.Sc], true), Module1.UnitFormat);
			Grid.Row = 16;
			if (Module1.InlMethod[Module1.Sc] == ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth)
			{
				Grid.Text = Module1.InlMaxD[Module1.Sc].Value.ToString("0");
			}
			else
			{
				Grid.Text = Module1.InlQMIN[Module1.Sc].Value.ToString(Module1.UnitFormat);
			}
			Grid.Col = 2;
			Grid.Row = 11;
			Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDNone;
			Grid.Row = 1;
			Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDNone;
			Grid.Focus();
            if (Activate_Renamed)
            {
                short tipRow = System.Convert.ToInt16(Grid.Row);
                Tips.Text = GetTips(ref tipRow);
                Tips.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6Compatability.PixelsToTwipsY(Tips.Height)));
            }
            Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDDirect;
        }



        public void SetGutterDrepressionInGrid()
        {
            Grid.Row = 9;
            Module1.INSW[Module1.Sc] = Module1.HHVal(Grid.Text);
            Grid.Row = 10;
            Module1.INSX[Module1.Sc] = Module1.HHVal(Grid.Text);
            Grid.Row = 12;
            Module1.INGW[Module1.Sc].Value = Module1.HHVal(Grid.Text);
            Grid.Row = 11;
			float Gutterdepr = Module3.GetGutterDepression(Module1.INSW[Module1.Sc], Module1.INSX[Module1.Sc], Module1.INGW[Module1.Sc].EngValue) * Module1.InchPerFt * LengthIn2MM.Factor;
			Grid.Text = Gutterdepr.ToString(Module1.UnitFormat);
		}


    }
}
