using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Express
{
	public partial class MainMenu : System.Windows.Forms.UserControl
	{
		public static void InitializeAtStartUp()
		{
			Module1.Max = 1;
			Module1.UpdateUnit();
			Module1.SIFeet = 1.0f;
			Module1.GoMetric = false;
			Module1.VD = 3.0f;
			Module1.MNPS = 12.0f;
			Module1.MXPS = 120.0f;
			Module1.OMIT21 = true;
			Module1.OMIT27 = true;
			Module1.OMIT33 = true;
			Module1.MinSlope = 0.2f;
			Module1.CurbHeight = 0.5f;
			Module1.NVI = 0.016f;
			Module1.DesignD = 0.3f;
			Module1.Title = My.Resources.Resources.ExpressApp_New_hxp;
			Module1.IDFTITLE = My.Resources.Resources.ExpressApp_New_idf;
			Module1.MIN5 = new IntensityInhr2Cmhr[Module1.IDF + 1];
			Module1.MIN15 = new IntensityInhr2Cmhr[Module1.IDF + 1];
			Module1.MIN30 = new IntensityInhr2Cmhr[Module1.IDF + 1];
			Module1.MIN60 = new IntensityInhr2Cmhr[Module1.IDF + 1];
			Module1.H35 = default(ExpressEnums.EnumIDFDuration);
			Module1.NOAA = default(ExpressEnums.EnumIDFDuration);
			Module1.IDFType = ExpressEnums.EnumIDFType.ExpressApp_FHA;
			//the startup value for generals
			Module1.CurrentCalc = new bool[Module1.Max + 1];
			Module1.INVD = new LengthFt2M[Module1.Max + 1];
			Module1.INVU = new LengthFt2M[Module1.Max + 1];
			Module1.RLC = new LengthFt2M[Module1.Max + 1];
			Module1.SLINV = new float[Module1.Max + 1];
			Module1.PRISE = new LengthFt2M[Module1.Max + 1];
			Module1.PSPAN = new LengthFt2M[Module1.Max + 1];
			Module1.LType = new ExpressEnums.EnumLType[Module1.Max + 1];
			Module1.NB = new short[Module1.Max + 1];
			Module1.NVC = new float[Module1.Max + 1];
			Module1.CulvertType = new ExpressEnums.EnumCulvertType[Module1.Max + 1];
			Module1.CulvertEntrance = new ExpressEnums.EnumCulvertEntrance[Module1.Max + 1];
			Module1.TOPELEV = new LengthFt2M[Module1.Max + 1];
			Module1.TOPWIDTH = new LengthFt2M[Module1.Max + 1];
			Module1.CRESTWIDTH = new LengthFt2M[Module1.Max + 1];
			Module1.QMIN = new FlowCfs2Cms[Module1.Max + 1];
			Module1.QMax = new FlowCfs2Cms[Module1.Max + 1];
			Module1.QINCR = new FlowCfs2Cms[Module1.Max + 1];
			Module1.QCH = new FlowCfs2Cms[Module1.Max + 1];
			Module1.QTop = new FlowCfs2Cms[Module1.Max + 1];
			Module1.QTotal = new float[Module1.Max + 1];
			Module1.StartHG = new string[Module1.Max + 1];
			Module1.InletControl = new float[Module1.Max + 1];
			Module1.InlControl = new bool[Module1.Max + 1];
			Module1.JL = new float[Module1.Max + 1];
			Module1.HGDN = new LengthFt2M[Module1.Max + 1];
			Module1.HGUP = new LengthFt2M[Module1.Max + 1];
			Module1.HGJ = new LengthFt2M[Module1.Max + 1];
			Module1.EGD = new float[Module1.Max + 1];
			Module1.EGU = new float[Module1.Max + 1];
			Module1.EGJ = new float[Module1.Max + 1];
			Module1.HVDN = new float[Module1.Max + 1];
			Module1.HVUP = new float[Module1.Max + 1];
			Module1.SEUP = new float[Module1.Max + 1];
			Module1.SEDN = new float[Module1.Max + 1];
			Module1.ARDN = new float[Module1.Max + 1];
			Module1.ARUP = new float[Module1.Max + 1];
			Module1.VDN = new VelFts2Ms[Module1.Max + 1];
			Module1.VUP = new VelFts2Ms[Module1.Max + 1];
			Module1.NDepth = new float[Module1.Max + 1];
			Module1.DEPD = new float[Module1.Max + 1];
			Module1.DEPU = new float[Module1.Max + 1];
			Module1.CD = new float[Module1.Max + 1];
			Module1.HGJ2 = new float[Module1.Max + 1];
			Module1.HGJ1 = new float[Module1.Max + 1];
			Module1.HVJ2 = new float[Module1.Max + 1];
			Module1.HVJ1 = new float[Module1.Max + 1];
			Module1.JmpLoc = new float[Module1.Max + 1];
			Module1.JmpLen = new float[Module1.Max + 1];
			Module1.Jump = new bool[Module1.Max + 1];
			Module1.Centroid = new float[101];
			Module1.LoadCentroid();
            Module1.ChCurrentCalc = new bool[Module1.Max + 1];
			Module1.ChType = new ExpressEnums.EnumChType[Module1.Max + 1];
			Module1.BWidth = new LengthFt2M[Module1.Max + 1];
			Module1.SideSlopeL = new float[Module1.Max + 1];
			Module1.SideSlopeR = new float[Module1.Max + 1];
			Module1.DepthDia = new LengthFt2M[Module1.Max + 1];
			Module1.Sx = new float[Module1.Max + 1];
			Module1.Sw = new float[Module1.Max + 1];
			Module1.GutterWidth = new LengthFt2M[Module1.Max + 1];
			Module1.ChSLINV = new float[Module1.Max + 1];
			Module1.ChNVC = new float[Module1.Max + 1];
			Module1.ChMethod = new ExpressEnums.EnumChMethod[Module1.Max + 1];
			Module1.ChQMIN = new FlowCfs2Cms[Module1.Max + 1];
			Module1.ChQMax = new FlowCfs2Cms[Module1.Max + 1];
			Module1.ChQINCR = new float[Module1.Max + 1];
			Module1.ChKnownD = new LengthFt2M[Module1.Max + 1];
			Module1.ChInvEl = new LengthFt2M[Module1.Max + 1];
			Module1.StaEl = new LengthFt2M[51, 2, Module1.Max + 1];
			Module1.ChUNVC = new float[51, Module1.Max + 1];
			Module1.InCurrentCalc = new bool[Module1.Max + 1];
			Module1.InlType = new ExpressEnums.EnumInlType[Module1.Max + 1];
			Module1.INL = new LengthFt2M[Module1.Max + 1];
			Module1.INGS = new float[Module1.Max + 1];
			Module1.INSW = new float[Module1.Max + 1];
			Module1.INSX = new float[Module1.Max + 1];
			Module1.INTH = new LengthIn2MM[Module1.Max + 1];
			Module1.INGW = new LengthFt2M[Module1.Max + 1];
			Module1.GAREA = new AreaSqft2Sqm[Module1.Max + 1];
			Module1.GTL = new LengthFt2M[Module1.Max + 1];
			Module1.GTW = new LengthFt2M[Module1.Max + 1];
			Module1.INLSAG = new ExpressEnums.EnumINLSAG[Module1.Max + 1];
			Module1.DEPINL = new LengthIn2MM[Module1.Max + 1];
			Module1.GUTTERNV = new float[Module1.Max + 1];
			Module1.InlMethod = new ExpressEnums.EnumInlMethod[Module1.Max + 1];
			Module1.InlQMIN = new FlowCfs2Cms[Module1.Max + 1];
			Module1.InlQMax = new FlowCfs2Cms[Module1.Max + 1];
			Module1.InlMaxD = new LengthIn2MM[Module1.Max + 1];
			Module1.QC = new float[Module1.Max + 1];
			Module1.QBY = new float[Module1.Max + 1];
			Module1.InletSpread = new float[Module1.Max + 1];
			Module1.InletDepth = new float[Module1.Max + 1];
			Module1.InletWeirControl = new bool[Module1.Max + 1];
			Module1.GutterSpread = new float[Module1.Max + 1];
			Module1.GutterDepth = new float[Module1.Max + 1];
			Module1.HydCurrentCalc = new bool[Module1.Max + 1];
			Module1.HydType = new ExpressEnums.EnumHydType[Module1.Max + 1];
			Module1.AR = new AreaAc2Ha[Module1.Max + 1];
			Module1.CN = new float[Module1.Max + 1];
			Module1.CompCN = new float[Module1.Max + 1, 7];
			Module1.CompA = new AreaAc2Ha[Module1.Max + 1, 7];
			Module1.TcMethod = new ExpressEnums.EnumTcMethod[Module1.Max + 1];
			Module1.TC = new short[Module1.Max + 1];
			Module1.DIST = new ExpressEnums.EnumDIST[Module1.Max + 1];
			Module1.STDUR = new float[Module1.Max + 1];
			Module1.SHF = new float[Module1.Max + 1];
			Module1.FI = new short[Module1.Max + 1];
			Module1.QTarget = new FlowCfs2Cms[Module1.Max + 1];
			Module1.DUR = new short[Module1.Max + 1];
			Module1.Hydro = new float[Module1.Max + 1];
			Module1.QPK = new FlowCfs2Cms[Module1.Max + 1];
			Module1.TPK = new short[Module1.Max + 1];
			Module1.VOL = new VolCuft2Cum[Module1.Max + 1];
			Module1.TOTP = new float[Module1.Max + 1];
			Module1.MSTOR = new VolCuft2Cum[Module1.Max + 1];
			Module1.Hyd = new float[Module1.Max + 1];
			Module1.VOLIn = new float[Module1.Max + 1];
			Module1.HOut = new float[Module1.Max + 1];
			Module1.VOLOut = new float[Module1.Max + 1];
			Module1.INTENS = new float[Module1.Max + 1];
			Module1.ReqStor = new float[Module1.Max + 1];
			Module1.SCSP = new IntensityInhr2Cmhr[Module1.IDF + 1];
			Module1.SCS6 = new IntensityInhr2Cmhr[Module1.IDF + 1];
			Module1.PT = new float[Module1.Max + 1];
			Module1.PN = 2880;
			Module1.StageMax = 10;
			Module1.PStage = new float[Module1.StageMax + 1];
			Module1.ReqDia = new float[Module1.StageMax + 1];
			Module1.ReqVel = new float[Module1.StageMax + 1];
			Module1.ReqTime = new float[Module1.StageMax + 1];
			Module1.OrifArea = new float[Module1.StageMax + 1];
			Module1.SHEETNV = new float[Module1.Max + 1, 4];
			Module1.SHEETFL = new LengthFt2M[Module1.Max + 1, 4];
			Module1.SHEETPRECIP = new LengthIn2CM[Module1.Max + 1, 4];
			Module1.SHEETSLOPE = new float[Module1.Max + 1, 4];
			Module1.SHALLOWFL = new LengthFt2M[Module1.Max + 1, 4];
			Module1.SHALLOWSLOPE = new float[Module1.Max + 1, 4];
			Module1.SHALLOWVEL = new ExpressEnums.EnumSHALLOWVEL[Module1.Max + 1, 4];
			Module1.CHANNELAREA = new AreaSqft2Sqm[Module1.Max + 1, 4];
			Module1.CHANNELWP = new LengthFt2M[Module1.Max + 1, 4];
			Module1.CHANNELSLOPE = new float[Module1.Max + 1, 4];
			Module1.CHANNELNV = new float[Module1.Max + 1, 4];
			Module1.CHANNELFL = new LengthFt2M[Module1.Max + 1, 4];
			Module1.BS = new float[Module1.Max + 1];
			Module1.HYL = new LengthFt2M[Module1.Max + 1];
			Module1.WeirType = new ExpressEnums.EnumWeirType[Module1.Max + 1];
			Module1.WeirMethod = new ExpressEnums.EnumWeirMethod[Module1.Max + 1];
			Module1.WeirL = new LengthFt2M[Module1.Max + 1];
			Module1.WeirD = new LengthFt2M[Module1.Max + 1];
			Module1.Weira = new LengthFt2M[Module1.Max + 1];
			Module1.Weirz = new float[Module1.Max + 1];
			Module1.Weirx = new LengthFt2M[Module1.Max + 1];
			Module1.WeirCoeff = new float[Module1.Max + 1];
			Module1.WeirCrest = new ExpressEnums.EnumWeirCrest[Module1.Max + 1];
			Module1.WeirCurrentCalc = new bool[Module1.Max + 1];
			Module1.WeirQINCR = new short[Module1.Max + 1];
			Module1.WeirQMax = new FlowCfs2Cms[Module1.Max + 1];
			Module1.WeirKnownD = new LengthFt2M[Module1.Max + 1];
		}

		/// <summary>
		/// Check if the project file name is valid
		/// </summary>
		public static bool IsEXPFilenameValid(string EXPFullFilename)
		{
			bool ret = false;

			if (!string.IsNullOrEmpty(EXPFullFilename))
			{
				if (EXPFullFilename.EndsWith(".exp"))
				{
					ret = System.IO.File.Exists(EXPFullFilename);
				}
			}

			return ret;
		}

		/// <summary>
		/// Check if the register code is valid for the system date.
		/// </summary>
		public static bool IsCodeValid(ulong nCode)
		{
			bool isValid = false;
			char[] cKey;
			char[] t;
			char[] tc = new char[16] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

			var currUtcTime = DateTime.UtcNow;
			var epoch = DateTime.SpecifyKind(new DateTime(621355968000000000L), DateTimeKind.Utc);
			long sysDateValue = checked((long)Math.Round((currUtcTime.Ticks - epoch.Ticks) * 0.0000001d));

			t = string.Format("{0:X}", sysDateValue).ToCharArray();
			int[] t1 = new int[8] { 1, 5, 3, 7, 6, 4, 2, 0 };
			cKey = new char[8] { '0', '0', '0', '0', '0', '0', '0', '0' };

			for (int i = 0; i <= 7; i++)
			{
				int tmp = Strings.Asc(t[i]);
				int np = 0;
				if (tmp >= 48 & tmp <= 57)
					np = checked(tmp - 48);
				else if (tmp >= 65 & tmp <= 70)                          // capital: A-F
					np = checked(tmp - 65 + 10);
				else if (tmp >= 97 & tmp <= 102)                     // small: a-f (not used so far)
					np = checked(tmp - 97 + 10);
				else
					np = 0;
				cKey.SetValue(tc[np], t1[i]);
			}

			char[] cCode = string.Format("{0:X}", nCode).ToCharArray();

			if (cCode.Length > 6)
			{
				isValid = cCode[cCode.Length - 4] == cKey[cKey.Length - 4] & cCode[cCode.Length - 2] == cKey[cKey.Length - 2] & cCode[cCode.Length - 1] == cKey[cKey.Length - 1];
			}

			return isValid;
		}

		/// <summary>
		/// Read unit setting as data inputted
		/// </summary>
		/// <remarks></remarks>
		private void ContextMenuUnitsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!Conversions.ToBoolean(NewLateBinding.LateGet(sender, null, "checked", new object[0], null, null, null)))
			{
				if (sender == (object)USCustomaryToolStripMenuItem)
				{
					Module1.Msg = My.Resources.Resources.mainmenu_Convert_data_;
					Microsoft.VisualBasic.Interaction.Beep();
					if (Microsoft.VisualBasic.Interaction.MsgBox(Module1.Msg, (Microsoft.VisualBasic.MsgBoxStyle)((int)Microsoft.VisualBasic.MsgBoxStyle.YesNo + (int)Microsoft.VisualBasic.MsgBoxStyle.Question), My.Resources.Resources.mainmenu_Switch_to_US_Customary) != Microsoft.VisualBasic.MsgBoxResult.Yes)
						return;
					// Now convert data
					UnitConvertersManager.IsSI = false;
					
					Module1.Msg = My.Resources.Resources.mainmenu_System_units_conversion_successful__;
					Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.mainmenu_Conversion_Complete);
				}
				else
				{
					Module1.Msg = My.Resources.Resources.mainmenu_Convert_data_;
					Microsoft.VisualBasic.Interaction.Beep();
					if (Microsoft.VisualBasic.Interaction.MsgBox(Module1.Msg, (Microsoft.VisualBasic.MsgBoxStyle)((int)Microsoft.VisualBasic.MsgBoxStyle.YesNo + (int)Microsoft.VisualBasic.MsgBoxStyle.Question), My.Resources.Resources.mainmenu_Switch_to_SI_unit) != Microsoft.VisualBasic.MsgBoxResult.Yes)
						return;
					UnitConvertersManager.IsSI = true;
					Module1.Msg = My.Resources.Resources.mainmenu_System_units_conversion_successful__;
					Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.mainmenu_Conversion_Complete);
				}
				Module1.UpdateUnit();
				this.MainMenu_Activated(this, new System.EventArgs());
			}
		}

		public static void OnEXPFileChanged(object source, System.IO.FileSystemEventArgs e)
		{
			EXPFileChanged = true;
		}

		/// <summary>
		/// Support auto refreshing to update data input form after a change occurs to the project *.exp file by external software.
		/// </summary>
		/// <remarks></remarks>
		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			if (EXPFileChanged & My.MyProject.Application.ApplicationContext.MainForm == Form.ActiveForm)
			{
				Timer1.Enabled = false;
				if (Interaction.MsgBox(My.Resources.Resources.The_project_you_are_editing_has_been_changed_on_disk__Would_you_like_to_reload_this_project_, (Microsoft.VisualBasic.MsgBoxStyle)((int)Microsoft.VisualBasic.MsgBoxStyle.YesNo + (int)Microsoft.VisualBasic.MsgBoxStyle.Question), My.Resources.Resources.File_Changed) == Microsoft.VisualBasic.MsgBoxResult.Yes)
				{
					FileModule.OpenFile();
					SetSectionBut();
					this.MainMenu_Activated(this, new System.EventArgs());
					this.Cursor = System.Windows.Forms.Cursors.Default;
					ProgressBar.Value = ProgressBar.Minimum;
				}
				EXPFileChanged = false;
				Timer1.Enabled = true;
			}
		}
		
		private void MNUHELPContents_Click(object sender, System.EventArgs e)
		{
				int hWnd;
				string ChmFile = My.MyProject.Application.Info.DirectoryPath + "\\Civil_Express.chm";

				if (!System.IO.File.Exists(ChmFile))
					{
						Microsoft.VisualBasic.Interaction.MsgBox(My.Resources.Resources.ExpressApp_Help_File_Not_Exist, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.ExpressApp_Warning);
						return;
					}
				hWnd = this.Handle.ToInt32();
				ModuleH.HH_DISPLAY_Click(ref hWnd, ref ChmFile);
   
		}
		
	}
}
