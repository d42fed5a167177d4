/*
 * Handles the main menu's file, print and web commands and the mouse-driven zoom on the plot
 * picture Pic1. Almost all state is shared through static fields of Module1, read and written at
 * index Module1.Sc, together with control fields such as Task, the point counts and the
 * SX1/SY1/SX2/SY2 view bounds. Task is a string from "1" to "5", and the handlers branch on it to
 * pick the culvert, channel, inlet, hydrology or weir data, judged by the name fields each branch
 * uses. Zooming runs in three steps while ZoomOn is set: Pic1_MouseMove draws a rubber-band
 * rectangle, Pic1_MouseClick narrows the view bounds, and Pic1_MouseUp ends the zoom, frees the
 * image buffers and replots.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Express
{
    public partial class MainMenu : UserControl
    {
        /// <summary>
        /// Starts a new project after dealing with unsaved work. On the save prompt, Yes saves
        /// first, No discards and Cancel returns with nothing changed. A second Yes/No prompt then
        /// confirms the clear, and answering No there keeps all data, even data that was just
        /// saved.
        /// </summary>
        public void MNUNew_Click(object eventSender, EventArgs eventArgs)
        {
            if (Module1.INeedSaved)
            {
                Module1.Msg = string.Format(My.Resources.Resources.MainMenu_Save_changes_to__0___, Module1.Title);
                Microsoft.VisualBasic.MsgBoxResult SaveAnswer = Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Question | Microsoft.VisualBasic.MsgBoxStyle.YesNoCancel, My.Resources.Resources.MainMenu_Save_changes);
                if (SaveAnswer == Microsoft.VisualBasic.MsgBoxResult.Cancel)
                    return;
                if (SaveAnswer == Microsoft.VisualBasic.MsgBoxResult.Yes)
                    FileModule.SaveFile();
            }
            Module1.Msg = My.Resources.Resources.ExpressApp_Clear_all_data_;
            // The beep marks the clear-all confirmation, which discards the current inputs and
            // results.
            Interaction.Beep();
            if (Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Question | Microsoft.VisualBasic.MsgBoxStyle.YesNo, My.Resources.Resources.ExpressApp_Clear_Data) == Microsoft.VisualBasic.MsgBoxResult.Yes)
            {
                // INeedSaved is cleared so the fresh project does not count as modified. Title
                // falls back to the new-file name, and an empty FILN makes the next Save go
                // through Save As.
                Module1.INeedSaved = false;
                Module1.Title = My.Resources.Resources.ExpressApp_New_hxp;
                Module1.FILN = "";
                Module1.CulvName = "";
                Module1.ChannelName = "";
                Module1.InletName = "";
                Module1.HydName = "";
                Module1.WeirName = "";
                // Only the entries at index Module1.Sc are reset in these per-index arrays.
                // Entries at other indices keep their values here.
                Module1.INVD[(short)Module1.Sc].EngValue = 0;
                Module1.RLC[(short)Module1.Sc].EngValue = 0;
                Module1.SLINV[(short)Module1.Sc] = 0;
                Module1.INVU[(short)Module1.Sc].EngValue = 0;
                Module1.PRISE[(short)Module1.Sc].EngValue = 0;
                Module1.LType[(short)Module1.Sc] = ExpressEnums.EnumLType.NONE;
                Module1.PSPAN[(short)Module1.Sc].EngValue = 0;
                Module1.NB[(short)Module1.Sc] = 1;
                Module1.NVC[(short)Module1.Sc] = 0;
                Module1.CulvertType[(short)Module1.Sc] = ExpressEnums.EnumCulvertType.NONE;
                Module1.CulvertEntrance[(short)Module1.Sc] = ExpressEnums.EnumCulvertEntrance.NONE;
                Module1.TOPELEV[(short)Module1.Sc].EngValue = 0;
                Module1.TOPWIDTH[(short)Module1.Sc].EngValue = 0;
                Module1.CRESTWIDTH[(short)Module1.Sc].EngValue = 0;
                Module1.QMIN[(short)Module1.Sc].EngValue = 0;
                Module1.QMax[(short)Module1.Sc].EngValue = 0;
                Module1.QINCR[(short)Module1.Sc].EngValue = 0;
                Module1.StartHG[(short)Module1.Sc] = "";
                // NPoints, ChNPoints, InlNPoints and WeirNPoints are fields of this control, not
                // of Module1. They are set to zero so the print and plot checks treat the results
                // as empty.
                NPoints = 0;
                Module1.CurrentCalc[(short)Module1.Sc] = false;
                Module1.BWidth[(short)Module1.Sc].Value = 0;
                Module1.SideSlopeL[(short)Module1.Sc] = 0;
                Module1.SideSlopeR[(short)Module1.Sc] = 0;
                Module1.DepthDia[(short)Module1.Sc].Value = 0;
                Module1.ChSLINV[(short)Module1.Sc] = 0;
                Module1.ChNVC[(short)Module1.Sc] = 0;
                Module1.ChQMIN[(short)Module1.Sc].EngValue = 0;
                Module1.ChQMax[(short)Module1.Sc].EngValue = 0;
                Module1.ChQINCR[(short)Module1.Sc] = 0;
                ChNPoints = 0;
                Module1.ChCurrentCalc[(short)Module1.Sc] = false;
                InlNPoints = 0;
                Module1.InCurrentCalc[(short)Module1.Sc] = false;
                Module1.INLSAG[(short)Module1.Sc] = ExpressEnums.EnumINLSAG.ExpressApp_Sag;
                Module1.INL[(short)Module1.Sc].EngValue = 0;
                Module1.INTH[(short)Module1.Sc].EngValue = 0;
                Module1.GAREA[(short)Module1.Sc].EngValue = 0;
                Module1.GTW[(short)Module1.Sc].EngValue = 0;
                Module1.GTL[(short)Module1.Sc].EngValue = 0;
                Module1.INSW[(short)Module1.Sc] = 0;
                Module1.INSX[(short)Module1.Sc] = 0;
                Module1.DEPINL[(short)Module1.Sc].EngValue = 0;
                Module1.INGW[(short)Module1.Sc].EngValue = 0;
                Module1.INGS[(short)Module1.Sc] = 0;
                Module1.GUTTERNV[(short)Module1.Sc] = 0;
                Module1.InlQMIN[(short)Module1.Sc].EngValue = 0;
                Module1.InlQMax[(short)Module1.Sc].EngValue = 0;
                // The inlet result arrays are replaced with new one-element arrays, which drops
                // any earlier results. Element 0 is the only slot left.
                Module1.InlQ = new FlowCfs2Cms[1];
                Module1.InlQC = new FlowCfs2Cms[1];
                Module1.InlQBY = new FlowCfs2Cms[1];
                Module1.InlISpread = new float[1];
                Module1.InlIDepth = new LengthFt2M[1];
                Module1.InlWeirControl = new bool[1];
                Module1.InlGSpread = new LengthFt2M[1];
                Module1.InlGDepth = new float[1];
                Module1.HydNPoints = 0;
                Module1.HydCurrentCalc[(short)Module1.Sc] = false;
                Module1.AR[(short)Module1.Sc].EngValue = 0;
                Module1.CN[(short)Module1.Sc] = 0;
                // CompCN and CompA are rebuilt with a first dimension of Sc + 1 and 7 columns, so
                // every row is cleared, not only row Sc.
                Module1.CompCN = new float[Module1.Sc + 1, 7];
                Module1.CompA = new AreaAc2Ha[Module1.Sc + 1, 7];
                Module1.TC[(short)Module1.Sc] = 0;
                Module1.STDUR[(short)Module1.Sc] = 0;
                Module1.QTarget[(short)Module1.Sc].EngValue = 0;
                // HydNPoints was set to 0 just above, so each of these hydrograph arrays is
                // recreated with exactly one element.
                Module1.Hyd = new float[Module1.HydNPoints + 1];
                Module1.VOLIn = new float[Module1.HydNPoints + 1];
                Module1.HOut = new float[Module1.HydNPoints + 1];
                Module1.VOLOut = new float[Module1.HydNPoints + 1];
                Module1.ReqStor = new float[Module1.HydNPoints + 1];
                Module1.WeirL[(short)Module1.Sc].EngValue = 0;
                Module1.WeirD[(short)Module1.Sc].EngValue = 0;
                Module1.Weira[(short)Module1.Sc].EngValue = 0;
                Module1.Weirz[(short)Module1.Sc] = 0;
                Module1.Weirx[(short)Module1.Sc].EngValue = 0;
                Module1.WeirCoeff[(short)Module1.Sc] = 0;
                Module1.WeirQMax[(short)Module1.Sc].EngValue = 0;
                Module1.WeirQINCR[(short)Module1.Sc] = 0;
                WeirNPoints = 0;
                // WeirNPoints was zeroed on the line before, so each weir result array also gets
                // exactly one element.
                Module1.WeirQ = new FlowCfs2Cms[WeirNPoints + 1];
                Module1.WeirDepth = new LengthFt2M[WeirNPoints + 1];
                Module1.WeirTopWid = new LengthFt2M[WeirNPoints + 1];
                Module1.WeirArea = new AreaSqft2Sqm[WeirNPoints + 1];
                Module1.WeirVel = new VelFts2Ms[WeirNPoints + 1];
                Module1.WeirEGL = new LengthFt2M[WeirNPoints + 1];
                // ClearAllVariables runs after the field-by-field resets, and WeirCurrentCalc is
                // cleared after it. MainMenu_Activated then refreshes the control from the cleared
                // state.
                Module1.ClearAllVariables();
                Module1.WeirCurrentCalc[(short)Module1.Sc] = false;
                MainMenu_Activated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Opens a project file after offering to save changes, the same way MNUNew_Click does. The
        /// current file name and title are kept first, so a failed load can put them back.
        /// </summary>
        public void MNUOpen_Click(object eventSender, EventArgs eventArgs)
        {
            if (Module1.INeedSaved)
            {
                Module1.Msg = string.Format(My.Resources.Resources.MainMenu_Save_changes_to__0___, Module1.Title);
                Microsoft.VisualBasic.MsgBoxResult SaveAnswer = Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Question | Microsoft.VisualBasic.MsgBoxStyle.YesNoCancel, My.Resources.Resources.MainMenu_Save_changes);
                if (SaveAnswer == Microsoft.VisualBasic.MsgBoxResult.Cancel)
                    return;
                if (SaveAnswer == Microsoft.VisualBasic.MsgBoxResult.Yes)
                    FileModule.SaveFile();
            }
            // RunButClicked is cleared before the dialog opens, so it stays false even if the user
            // then cancels.
            Module1.RunButClicked = false;
            // The dialog's FileName is emptied first, so the empty-name check below catches a
            // dialog that returns without a file.
            CMDialog1Open.FileName = "";
            string oldFileName = Module1.FILN;
            string oldTitle = Module1.Title;
            try
            {
                CMDialog1Open.Title = My.Resources.Resources.MainMenu_Open_Project;
                CMDialog1Open.Filter = My.Resources.Resources.MainMenu__hxp_Files____hxp;
                CMDialog1Open.FilterIndex = 1;
                CMDialog1Open.DefaultExt = "hxp";
                // Cancelling the dialog returns with FILN and Title still as they were.
                if (CMDialog1Open.ShowDialog() != DialogResult.OK)
                    return;
                if (Operators.CompareString(CMDialog1Open.FileName, "", false) == 0)
                    return;
                // FileModule.OpenFile takes no parameters, so the chosen path reaches it through
                // Module1.FILN, which must be set first. Title keeps only the file name part of
                // the path.
                Module1.FILN = CMDialog1Open.FileName;
                Module1.Title = Path.GetFileName(CMDialog1Open.FileName);
                FileModule.OpenFile();
                // After a successful load the project counts as unmodified. SetSectionBut and
                // MainMenu_Activated then refresh the controls, and the cursor and progress bar
                // are reset.
                Module1.INeedSaved = false;
                SetSectionBut();
                MainMenu_Activated(this, new EventArgs());
                Cursor = Cursors.Default;
                ProgressBar.Value = ProgressBar.Minimum;
            }
            catch (Exception ex)
            {
                // On any exception the previous name and title are restored, so later saves go to
                // the earlier file. The cursor and progress bar are reset and the message is
                // shown. INeedSaved is left as it was.
                Module1.FILN = oldFileName;
                Module1.Title = oldTitle;
                Cursor = Cursors.Default;
                ProgressBar.Value = ProgressBar.Minimum;
                Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Critical, My.Resources.Resources.MainMenu_Open_Project);
            }
        }

        /// <summary>
        /// Prints the grid GridCR for the current Task, under a title built from the base text, the
        /// item name and today's date. The chosen printer is made the system default for the print,
        /// and the earlier default is restored afterwards.
        /// </summary>
        public void MNUPrintTable_Click(object eventSender, EventArgs eventArgs)
        {
            string t = My.Resources.Resources.ExpressApp_Hydraflow_Express;
            string Value;


            // A null Task becomes "", which matches no case. In that case no nothing-to-print
            // check runs, and the title is just the base text plus the date.
            switch (Task ?? "")
            {
                case "1":
                    {
                        // In C# the & operator binds tighter than |, and neither one
                        // short-circuits. So this reads "not calculated, or PCBut checked with
                        // fewer than two points". For example, with CurrentCalc true, PCBut
                        // checked and NPoints 1, the handler reports nothing to print.
                        if (!Module1.CurrentCalc[(short)Module1.Sc] | PCBut.Checked & NPoints < 2)
                        {
                            Module1.Msg = My.Resources.Resources.MainMenu_Nothing_to_print_;
                            Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.MainMenu_Cannot_Print);
                            return;
                        }

                        // A name equal to the MainMenu__Name_ text counts as unnamed, and the
                        // generic culvert report label is used instead. The comparison is a
                        // binary, case-sensitive one.
                        if (Operators.CompareString(Module1.CulvName, My.Resources.Resources.MainMenu__Name_, false) != 0)
                        {
                            t = string.Format("{0} - {1}", t, Module1.CulvName);
                        }
                        else
                        {
                            // This resource is a format string that takes the base title as {0}.
                            t = string.Format(My.Resources.Resources.MainMenu__0____Culvert_Report, t);
                        }
                    }

                    break;

                case "2":
                    {
                        // Uses the same test as the culvert case, built from the channel's
                        // calculation flag and ChNPoints.
                        if (!Module1.ChCurrentCalc[(short)Module1.Sc] | PCBut.Checked & ChNPoints < 2)
                        {
                            Module1.Msg = My.Resources.Resources.MainMenu_Nothing_to_print_;
                            Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.MainMenu_Cannot_Print);
                            return;
                        }

                        if (Operators.CompareString(Module1.ChannelName, My.Resources.Resources.MainMenu__Name_, false) != 0)
                        {
                            t = string.Format("{0} - {1}", t, Module1.ChannelName);
                        }
                        else
                        {
                            t = string.Format(My.Resources.Resources.MainMenu__0____Channel_Report, t);
                        }
                    }

                    break;

                case "3":
                    {
                        if (!Module1.InCurrentCalc[(short)Module1.Sc] | PCBut.Checked & InlNPoints < 2)
                        {
                            Module1.Msg = My.Resources.Resources.MainMenu_Nothing_to_print_;
                            Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.MainMenu_Cannot_Print);
                            return;
                        }

                        if (Operators.CompareString(Module1.InletName, My.Resources.Resources.MainMenu__Name_, false) != 0)
                        {
                            // Cases 3 to 5 append to t instead of reformatting it. This gives the
                            // same "base - name" shape as cases 1 and 2.
                            t += string.Format(" - {0}", Module1.InletName);
                        }
                        else
                        {
                            t += My.Resources.Resources.MainMenu____Inlet_Report;
                        }
                    }

                    break;

                case "4":
                    {
                        // Hydrology tests QTarget instead of a point count. With PCBut checked, a
                        // QTarget of zero or less means nothing to print.
                        if (!Module1.HydCurrentCalc[(short)Module1.Sc] | PCBut.Checked & Module1.QTarget[(short)Module1.Sc].EngValue <= 0)
                        {
                            Module1.Msg = My.Resources.Resources.MainMenu_Nothing_to_print_;
                            Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.MainMenu_Cannot_Print);
                            return;
                        }

                        if (Operators.CompareString(Module1.HydName, My.Resources.Resources.MainMenu__Name_, false) != 0)
                        {
                            t += string.Format(" - {0}", Module1.HydName);
                        }
                        else
                        {
                            t += My.Resources.Resources.MainMenu____Hydrology_Report;
                        }
                    }

                    break;

                case "5":
                    {
                        // Uses the same test as the culvert case, built from the weir's
                        // calculation flag and WeirNPoints.
                        if (!Module1.WeirCurrentCalc[(short)Module1.Sc] | PCBut.Checked & WeirNPoints < 2)
                        {
                            Module1.Msg = My.Resources.Resources.MainMenu_Nothing_to_print_;
                            Interaction.MsgBox(Module1.Msg, Microsoft.VisualBasic.MsgBoxStyle.Information, My.Resources.Resources.MainMenu_Cannot_Print);
                            return;
                        }

                        if (Operators.CompareString(Module1.WeirName, My.Resources.Resources.MainMenu__Name_, false) != 0)
                        {
                            t += string.Format(" - {0}", Module1.WeirName);
                        }
                        else
                        {
                            t += My.Resources.Resources.MainMenu____Weir_Report;
                        }
                    }

                    break;
            }

            // The date format comes from a resource string, so its layout follows the resource
            // rather than a fixed pattern.
            t = t + " - " + DateAndTime.Today.ToString(My.Resources.Resources.MainMenu_mm_d_yy);
            GridCR.PrintParameters.FooterFont = new Font(GridCR.PrintParameters.Footer.ToString(), 11f);
            Value = "";
            {
                int intOrientation = 0;
                // The value from ShowPrinter is turned into a string and made the system default.
                // Value keeps the previous default's name so it can be restored. An empty string
                // sets PrintCancel, and then nothing is printed.
                Value = SetSystemDefaultPrinter(Conversions.ToString(PrinterSelect.ShowPrinter(ParentForm, ref intOrientation)));
                if (!PrinterSelect.PrintCancel)
                {
                    // Printing happens only while the selected printer is the system default. The
                    // old default is put back right after.
                    GridCR.PrintGrid(t, false, 0, 110, 200);
                    SetSystemDefaultPrinter(Value);
                }

                // Restoring an empty old-default name sets PrintCancel again. The flag is cleared
                // here so the next print starts clean.
                PrinterSelect.PrintCancel = false;
            }
        }

        /// <summary>
        /// Uses WMI Win32_Printer to make the printer named DeviceName the Windows default, and
        /// returns the name of the default that was set before. An empty DeviceName skips the
        /// query, sets PrintCancel and returns "".
        /// </summary>
        public string SetSystemDefaultPrinter(string DeviceName)
        {
            string SetSystemDefaultPrinterRet = default;
            System.Management.ManagementObjectCollection objPrinters;

            string sOldDefaultPrinter = "";
            PrinterSelect.PrintCancel = false;
            if (Operators.CompareString(DeviceName, "", false) == 0)
            {
                PrinterSelect.PrintCancel = true;
                SetSystemDefaultPrinterRet = "";
            }
            else
            {
                System.Management.ManagementObjectSearcher objMOS = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Printer");
                objPrinters = objMOS.Get();
                // The first loop only records the current default before anything changes. If no
                // printer reports Default, sOldDefaultPrinter stays "".
                foreach (System.Management.ManagementObject objPrinter in objPrinters)
                {
                    if (Conversions.ToBoolean(objPrinter["Default"]))
                        sOldDefaultPrinter = objPrinter["Name"].ToString();
                }
                // for those computers that have multiple printers this code will go through each printer to find the one specified, then set it to default.
                foreach (System.Management.ManagementObject objPrinter in objPrinters)
                {
                    // Names are matched without regard to case, and only the first match is made
                    // default. If nothing matches, the default is unchanged, but the earlier
                    // default's name is still returned.
                    if (string.Compare(objPrinter["Name"].ToString(), DeviceName, true) == 0)
                    {
                        objPrinter.InvokeMethod("SetDefaultPrinter", null);
                        break;
                    }
                }

                SetSystemDefaultPrinterRet = sOldDefaultPrinter;
            }

            return SetSystemDefaultPrinterRet;
        }

        /// <summary>
        /// With no file name yet, saving goes through the Save As handler. Otherwise it writes to
        /// FILN. MainMenu_Activated refreshes the control in both cases.
        /// </summary>
        public void MNUSave_Click(object eventSender, EventArgs eventArgs)
        {
            if (Operators.CompareString(Module1.FILN, "", false) == 0)
            {
                MNUSaveAs_Click(MNUSaveAs, new EventArgs());
            }
            else
            {
                FileModule.SaveFile();
            }

            MainMenu_Activated(this, new EventArgs());
        }

        public void MNUSCSPrecip_Click(object eventSender, EventArgs eventArgs)
        {
            // Shows the SCSPrecip form as a modal dialog, so the menu waits until it closes.
            My.MyProject.Forms.SCSPrecip.ShowDialog();
        }

        public void MNUWebHomePage_Click(object eventSender, EventArgs eventArgs)
        {
            // InternetAutodial is called first, and Explorer is then started on the product home
            // page. Explorer starts whatever the autodial call returns.
            bool BuVer = InternetAutodial(1, 0) != 0;
            Interaction.Shell("Explorer.exe http://www.hydro-vendor.example", Microsoft.VisualBasic.AppWinStyle.NormalFocus);
        }

        public void MNUWebTechSupport_Click(object eventSender, EventArgs eventArgs)
        {
            // Works the same way as the home page command, but opens the technical support page.
            bool BuVer = InternetAutodial(1, 0) != 0;
            Interaction.Shell("Explorer.exe http://www.hydro-vendor.example/technicalsupport.html", Microsoft.VisualBasic.AppWinStyle.NormalFocus);
        }

        public void MNUWebUpdateCheck_Click(object eventSender, EventArgs eventArgs)
        {
            // Shows DownloadForm as a modal dialog.
            My.MyProject.Forms.DownloadForm.ShowDialog();
        }

        /// <summary>
        /// Redraws the plot only for tasks 1, 2 and 5, and only when that task's results are
        /// current. Tasks 3 and 4 and stale results leave the picture unchanged.
        /// </summary>
        private void OutlineBut_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            switch (Task ?? "")
            {
                case "1":
                    {
                        if (Module1.CurrentCalc[(short)Module1.Sc])
                        {
                            PlotCulv();
                        }

                        break;
                    }

                case "2":
                    {
                        if (Module1.ChCurrentCalc[(short)Module1.Sc])
                        {
                            PlotChannel();
                        }

                        break;
                    }

                case "5":
                    {
                        if (Module1.WeirCurrentCalc[(short)Module1.Sc])
                        {
                            PlotWeir();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// While ZoomOn is set, a click zooms the view to half its current span, centred on the
        /// click. A zoom window below the task's minimum size is refused with a beep and the view
        /// is left unchanged.
        /// </summary>
        private void Pic1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The click pixel is mapped onto the user range SX1..SX2 in x. In y it is measured
            // down from SY1, so the top of the picture maps to SY1, the larger y bound.
            float MX = Conversions.ToSingle(VB6Compatability.ToPixelsUserX((int)e.X, 0d, Pic1.Width, Conversions.ToInteger(Math.Round((double)(SX2 - SX1)))) + SX1);
            float MY = Conversions.ToSingle(SY1 - VB6Compatability.ToPixelsUserY((int)e.Y, 0d, Pic1.Height, Conversions.ToInteger(Math.Round((double)(SY1 - SY2)))));
            if (ZoomOn)
            {
                // Each side of the window lies a quarter of the current span from the click, so
                // the window is half as wide. For example, SX1 0, SX2 100 and MX 40 give ZX1 15
                // and ZX2 65. ZY1 stays the larger y, as SY1 is.
                ZX1 = (float)(MX - 0.25 * (SX2 - SX1));
                ZY1 = (float)(MY + 0.25 * (SY1 - SY2));
                ZX2 = (float)(MX + 0.25 * (SX2 - SX1));
                ZY2 = (float)(MY - 0.25 * (SY1 - SY2));
                // Sets the minimum window size per task. The inlet uses fixed limits: 0.5 in x
                // when PCBut is checked, otherwise 1, and 1 in y. The weir compares against SCX
                // and YSCALE. Every other task needs more than SCX in x and more than twice YSCALE
                // in y.
                switch (Task ?? "")
                {
                    case "3":
                        {
                            if (PCBut.Checked)
                            {
                                if (Math.Abs(ZX2 - ZX1) <= 0.5d | Math.Abs(ZY1 - ZY2) <= 1d)
                                {
                                    Interaction.Beep();
                                    Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            else if (Math.Abs(ZX2 - ZX1) <= 1d | Math.Abs(ZY1 - ZY2) <= 1d)
                            {
                                Interaction.Beep();
                                Cursor = Cursors.Default;
                                return;
                            }

                            break;
                        }

                    case "5":
                        {
                            if (Math.Abs(ZX2 - ZX1) <= SCX | Math.Abs(ZY1 - ZY2) <= YSCALE)
                            {
                                Interaction.Beep();
                                Cursor = Cursors.Default;
                                return;
                            }

                            break;
                        }

                    default:
                        {
                            if (Math.Abs(ZX2 - ZX1) <= SCX | Math.Abs(ZY1 - ZY2) <= 2d * YSCALE)
                            {
                                Interaction.Beep();
                                Cursor = Cursors.Default;
                                return;
                            }

                            break;
                        }
                }

                // The view bounds change only after the size check passes. SetScroll then updates
                // the scrolling for the new bounds before the redraw.
                SX1 = ZX1;
                SY1 = ZY1;
                SX2 = ZX2;
                SY2 = ZY2;
                SetScroll();
                switch (Task ?? "")
                {
                    case "1":
                        {
                            PlotCulv();
                            break;
                        }

                    case "2":
                        {
                            PlotChannel();
                            break;
                        }

                    case "3":
                        {
                            PlotInlet();
                            break;
                        }

                    case "4":
                        {
                            PlotHyd();
                            break;
                        }

                    case "5":
                        {
                            PlotWeir();
                            break;
                        }
                }

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Draws the zoom rubber band over the saved image while ZoomOn is set. zoomPen is created
        /// once, on first use, and reused on later moves.
        /// </summary>
        private void Pic1_MouseMove(object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            if (zoomPen == null)
            {
                zoomPen = new Pen(Color.Red, 2f);
            }

            if (ZoomOn)
            {
                // The two buffers take turns, so the image Pic1 is showing is never the one being
                // cleared and drawn into.
                Image a = (Image)Interaction.IIf(zoomUsesSecondBuffer, ImaBuf2, ImaBuf1);
                zoomUsesSecondBuffer = !zoomUsesSecondBuffer;
                Graphics g = Graphics.FromImage(a);
                g.Clear(Pic1.BackColor);
                // Each move repaints from oldImage first, so only the latest rectangle is visible.
                g.DrawImage(oldImage, 0, 0);
                // The rectangle is half the picture's width and height, centred on the cursor.
                // This matches the half-span window that Pic1_MouseClick applies.
                g.DrawRectangle(zoomPen, Conversions.ToInteger(Math.Round(eventArgs.X - Pic1.Width / 4d)), Conversions.ToInteger(Math.Round(eventArgs.Y - Pic1.Height / 4d)), Conversions.ToInteger(Math.Round(Pic1.Width / 2d)), Conversions.ToInteger(Math.Round(Pic1.Height / 2d)));
                Pic1.Image = a;
            }
        }

        /// <summary>
        /// WinForms raises MouseClick before MouseUp, so when this runs in zoom mode the bounds are
        /// already narrowed. Here zoom mode ends, ImZoomed marks the view as zoomed and the plot is
        /// redrawn from the new bounds.
        /// </summary>
        private void Pic1_MouseUp(object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            if (ZoomOn)
            {
                ZoomOn = false;
                ImZoomed = true;
                // The buffers and oldImage are disposed and set to null. Pic1_MouseMove uses them
                // only while ZoomOn is set, and that flag was cleared above.
                ImaBuf1.Dispose();
                ImaBuf1 = null;
                ImaBuf2.Dispose();
                ImaBuf2 = null;
                oldImage.Dispose();
                oldImage = null;
                switch (Task ?? "")
                {
                    case "1":
                        {
                            PlotCulv();
                            return;
                        }

                    case "2":
                        {
                            PlotChannel();
                            return;
                        }

                    case "3":
                        {
                            PlotInlet();
                            return;
                        }

                    case "4":
                        {
                            PlotHyd();
                            return;
                        }

                    case "5":
                        {
                            PlotWeir();
                            return;
                        }
                }
            }
            else
            {
                // Outside zoom with PCBut checked, the grid row goes back to 0 and the plot is
                // redrawn with ErrorHGL raised. Tasks 1 and 2 use their P-curve routines here.
                // ErrorHGL is lowered right after, so it holds only during this redraw.
                if (PCBut.Checked)
                {
                    GridCR.Row = 0;
                    ErrorHGL = true;
                    switch (Task ?? "")
                    {
                        case "1":
                            {
                                PCurvePlot();
                                break;
                            }

                        case "2":
                            {
                                ChPCurvePlot();
                                break;
                            }

                        case "3":
                            {
                                PlotInlet();
                                break;
                            }

                        case "4":
                            {
                                PlotHyd();
                                break;
                            }

                        case "5":
                            {
                                PlotWeir();
                                break;
                            }
                    }

                    ErrorHGL = false;
                }
                else if (Conversions.ToDouble(Task) == 4)
                {
                    GridCR.Row = 0;
                    PlotHyd();
                }
            }
        }

        /// <summary>
        /// Returns to the full, unzoomed view by clearing ZoomOn and ImZoomed and then redrawing.
        /// Hydrology and weir rebuild their report before they plot.
        /// </summary>
        private void ProfBut_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            ZoomOn = false;
            ImZoomed = false;
            Cursor = Cursors.Default;
            switch (Task ?? "")
            {
                case "1":
                    {
                        PlotCulv();
                        break;
                    }

                case "2":
                    {
                        PlotChannel();
                        break;
                    }

                case "3":
                    {
                        PlotInlet();
                        break;
                    }

                case "4":
                    {
                        HydReport();
                        PlotHyd();
                        break;
                    }

                case "5":
                    {
                        WeirReport();
                        PlotWeir();
                        break;
                    }
            }
        }

        /// <summary>
        /// Resets both plot scale factors to 1 and leaves zoom mode. It then disables the REDO
        /// control itself and redraws the inlet plot.
        /// </summary>
        private void REDO_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            int i;
            YScaleFactor = 1f;
            XScaleFactor = 1f;
            ZoomOn = false;
            i = 0;
            switch (Module1.InlType[i])
            {
                case ExpressEnums.EnumInlType.ExpressApp_Slotted:
                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                case ExpressEnums.EnumInlType.ExpressApp_Grate:
                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                    {
                        PFactorX = 0.55f;
                        PFactorY = 0.65f;
                        break;
                    }

                case ExpressEnums.EnumInlType.ExpressApp_Drop_Curb:
                    {
                        PFactorX = 0.7f;
                        PFactorY = 0.85f;
                        break;
                    }

                case ExpressEnums.EnumInlType.ExpressApp_Drop_Grate:
                    {
                        if (Module1.INLSAG[i] == ExpressEnums.EnumINLSAG.MainMenu_On_grade)
                        {
                            PFactorX = 0.5f;
                            PFactorY = 0.5f;
                        }
                        else
                        {
                            PFactorX = 0.7f;
                            PFactorY = 0.85f;
                        }

                        break;
                    }
            }

            PFactorX = 0f;
            PFactorY = 0f;
            REDO.Enabled = false;
            PlotInlet();
        }
    }
}
