/*
 * Event handlers of the main control. OnLoad fills TaskBut, SectionBut and BUTTON from the
 * designer's controls, lays the buttons out when the designer left them at the top left, and
 * selects the first task. Task holds the chosen task as text, and several handlers switch on it.
 * Choosing a section clears the matching CurrentCalc flag, and both task and section changes
 * refresh through MainMenu_Activated. SetScreen derives the plot window SX1 to SY2 from the data
 * extents, while the zoom, pan, scroll and spin handlers move that window and set ImZoomed so
 * later redraws keep it. The save, print and export handlers write the file, the plot bitmap or
 * the results grid GridCR.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Express
{
    public partial class MainMenu : UserControl
    {
        internal System.Windows.Forms.ImageList ImageList0;
        internal System.Windows.Forms.ImageList ImageList2;
        internal System.Windows.Forms.ImageList ImageList3;
        internal System.Windows.Forms.ImageList ImageList4;

        /// <summary>Lets the user pick the printer used for reports.</summary>
        private readonly PrinterSelectDialog PrinterSelect = new PrinterSelectDialog();

        /// <summary>
        /// Set once the arrays are filled, so the section Click handlers are never hooked twice.
        /// </summary>
        private bool controlArraysSet;

        /// <summary>Fills the control arrays, hooks the section buttons and opens on the culvert task.</summary>
        protected override void OnLoad(EventArgs e)
        {
            // The arrays are filled before base.OnLoad raises Load, so Load handlers already find
            // them.
            SetControlArrays();
            SetDefaultLayout();
            base.OnLoad(e);
            if (Task == null)
            {
                ((RadioButton)TaskBut[0]).Checked = true;
                // Checking the button sets Task only through TaskBut_CheckedChanged. If that event
                // is not raised, for instance because the button was already checked, the handler
                // is called directly.
                if (Task == null)
                {
                    TaskBut_CheckedChanged(TaskBut[0], EventArgs.Empty);
                }
            }
        }

        private void SetControlArrays()
        {
            if (controlArraysSet)
            {
                return;
            }
            controlArraysSet = true;
            TaskBut[0] = TaskBut0;
            TaskBut[1] = TaskBut1;
            TaskBut[2] = TaskBut2;
            TaskBut[3] = TaskBut3;
            TaskBut[4] = TaskBut4;
            TaskBut[5] = TaskBut5;
            RadioButton[] sections =
            {
                RadioButton0, RadioButton1, RadioButton2, RadioButton3, RadioButton4, RadioButton5, RadioButton6,
                RadioButton7, RadioButton8, RadioButton9, RadioButton10, RadioButton11, RadioButton12, RadioButton13,
                RadioButton14, RadioButton15, RadioButton16, RadioButton17, RadioButton18, RadioButton19, RadioButton20,
            };
            for (int i = 0; i < sections.Length; i++)
            {
                SectionBut[i] = sections[i];
                if (sections[i] != null)
                {
                    sections[i].Click += SectionBut_Click;
                }
            }
            BUTTON[1] = Button1;
            BUTTON[2] = Button2;
            BUTTON[3] = Button3;
            BUTTON[4] = Button4;
            BUTTON[5] = Button5;
        }

        /// <summary>
        /// Places the task, section and tool buttons and sizes the plot when the designer gave them no place of
        /// their own (every control still at the top left corner).
        /// </summary>
        private void SetDefaultLayout()
        {
            if (Pic1Ht <= 0)
            {
                // Pic1Ht is kept in twips: 45% of the control height in pixels, at least 200
                // pixels, then converted.
                Pic1Ht = (float)VB6Compatability.PixelsToTwipsY(Math.Max(200, Height * 0.45));
            }
            if (GridRowHt <= 0)
            {
                GridRowHt = 300f;
            }
            // If the designer placed either of the first two task buttons, its own layout is kept,
            // and only the plot and grid defaults above apply.
            if (TaskBut0.Location != Point.Empty || TaskBut1.Location != Point.Empty)
            {
                return;
            }
            foreach (Control control in new Control[] { TopPanel, ChPanelGrid, InlPanelGrid, HydPanelGrid, WeirPanelGrid, this })
            {
                foreach (Control child in control.Controls)
                {
                    // Buttons with an image list but no image chosen show the list's first image.
                    if (child is ButtonBase button && button.ImageList != null && button.ImageIndex < 0 && string.IsNullOrEmpty(button.ImageKey))
                    {
                        button.ImageIndex = 0;
                    }
                }
            }
            TopPanel.SetBounds(0, MainMenu1.Bottom, Width, 34);
            TopPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Button[] tools = { Button1, Button2, Button3, Button4, Button5, ButtonUnits };
            for (int i = 0; i < tools.Length; i++)
            {
                // Tool buttons sit 34 pixels apart and are 30 wide, inside the 34-pixel top panel.
                tools[i].SetBounds(4 + 34 * i, 3, 30, 28);
            }
            ButtonUnits.Width = 60;
            ButtonUnits.Text = UnitConvertersManager.IsSI ? "SI" : "US";
            Button4.Text = "S";
            Button5.Text = "P";
            string[] tasks = { "Culvert", My.Resources.Resources.MainMenu_Channel, My.Resources.Resources.MainMenu_Inlet, "Hydrograph", My.Resources.Resources.MainMenu_Weir };
            for (int i = 0; i < tasks.Length; i++)
            {
                var button = (RadioButton)TaskBut[i];
                // Five task buttons sit 112 pixels apart below the top panel, drawn as push
                // buttons; the sixth, TaskBut5, is shrunk to nothing.
                button.SetBounds(4 + 112 * i, TopPanel.Bottom + 4, 108, 26);
                button.Appearance = Appearance.Button;
                button.TextAlign = ContentAlignment.MiddleCenter;
                button.Text = tasks[i];
            }
            TaskBut5.SetBounds(0, 0, 0, 0);
            // This order must match the indices SectionBut_Click maps: 0 to 5 channel, 6 to 11
            // inlet, 12, 13 and 20 hydrograph, and 14 to 19 weir.
            string[] sections =
            {
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), ExpressEnums.EnumChType.ExpressApp_Rectangular, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), ExpressEnums.EnumChType.ExpressApp_Triangular, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), ExpressEnums.EnumChType.ExpressApp_Trapezoidal, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), ExpressEnums.EnumChType.ExpressApp_Gutter, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), ExpressEnums.EnumChType.ExpressApp_Circular, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), ExpressEnums.EnumChType.ExpressApp_User_defined, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), ExpressEnums.EnumInlType.ExpressApp_Curb, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), ExpressEnums.EnumInlType.ExpressApp_Grate, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), ExpressEnums.EnumInlType.ExpressApp_Combination, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), ExpressEnums.EnumInlType.ExpressApp_Drop_Curb, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), ExpressEnums.EnumInlType.ExpressApp_Drop_Grate, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumInlType), ExpressEnums.EnumInlType.ExpressApp_Slotted, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumHydType), ExpressEnums.EnumHydType.ExpressApp_Rational, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumHydType), ExpressEnums.EnumHydType.ExpressApp_SCS, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), ExpressEnums.EnumWeirType.ExpressApp_Rectangular, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), ExpressEnums.EnumWeirType.ExpressApp_Compound, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), ExpressEnums.EnumWeirType.ExpressApp_Circular, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), ExpressEnums.EnumWeirType.ExpressApp_V_Notch, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), ExpressEnums.EnumWeirType.ExpressApp_Proportional, true),
                EnumFuncs.EnumToString(typeof(ExpressEnums.EnumHydType), ExpressEnums.EnumHydType.ExpressApp_Mod_Rational, true),
            };
            for (int i = 0; i < sections.Length; i++)
            {
                SectionBut[i].Text = sections[i];
                SectionBut[i].Appearance = Appearance.Button;
                SectionBut[i].TextAlign = ContentAlignment.MiddleCenter;
                // first is the index of the first button in i's group, and place is i's position
                // within that group; rows hold three buttons, 28 pixels apart. The hydrograph
                // group is split, so 12 gets place 0, 20 place 1 and 13 place 2, all in the first
                // row.
                int first = i >= 14 && i < 20 ? 14 : i >= 6 && i < 12 ? 6 : i >= 12 ? 12 : 0;
                int place = first == 12 ? (i == 20 ? 1 : i - 12 == 1 ? 2 : 0) : i - first;
                SectionBut[i].Top = 4 + 28 * (place / 3);
                SectionBut[i].Height = 26;
            }
            foreach (var panel in new[] { ChPanelGrid, InlPanelGrid, HydPanelGrid, WeirPanelGrid })
            {
                panel.Height = 62;
            }
            Panel.Height = 34;
            ScrollPanel.Visible = false;
            RunBut.Text = "Run";
            ClearBut.Text = "Clear";
        }

        private void TaskBut_CheckedChanged(object eventSender, EventArgs eventArgs)
        {
            // Radio buttons raise this for both the button losing the check and the one gaining
            // it, and only the checked one is acted on.
            if (!(eventSender is RadioButton button) || !button.Checked)
            {
                return;
            }
            int index = Array.IndexOf(TaskBut, button);
            if (index < 0)
            {
                return;
            }
            // Task is the 1-based button index as text, "1" to "6".
            Task = (index + 1).ToString();
            // A run belongs to the task it was made on; the task shown now has not been run.
            Module1.RunButClicked = false;
            DiagBut.Checked = false;
            SetSectionBut();
            MainMenu_Activated(this, EventArgs.Empty);
        }

        private void TaskBut_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            Grid.Focus();
        }

        private void TaskBut_MouseMove(object eventSender, MouseEventArgs eventArgs)
        {
            if (eventSender is Control control)
            {
                Tips.Text = ToolTip1.GetToolTip(control);
            }
        }

        private void TaskBut_MouseLeave(object eventSender, EventArgs eventArgs)
        {
            Tips.Text = string.Empty;
        }

        /// <summary>A section button sets the section type of the current task and clears its results.</summary>
        private void SectionBut_Click(object eventSender, EventArgs eventArgs)
        {
            // Null, or a control outside SectionBut, gives -1 and is ignored.
            int index = Array.IndexOf(SectionBut, eventSender as RadioButton);
            int sc = Module1.Sc;
            if (index < 0)
            {
                return;
            }
            if (index <= 5)
            {
                ExpressEnums.EnumChType[] types =
                {
                    ExpressEnums.EnumChType.ExpressApp_Rectangular, ExpressEnums.EnumChType.ExpressApp_Triangular,
                    ExpressEnums.EnumChType.ExpressApp_Trapezoidal, ExpressEnums.EnumChType.ExpressApp_Gutter,
                    ExpressEnums.EnumChType.ExpressApp_Circular, ExpressEnums.EnumChType.ExpressApp_User_defined,
                };
                Module1.ChType[sc] = types[index];
                // Clearing the matching CurrentCalc flag marks the scenario's results for that
                // task as not current.
                Module1.ChCurrentCalc[sc] = false;
            }
            else if (index <= 11)
            {
                ExpressEnums.EnumInlType[] types =
                {
                    ExpressEnums.EnumInlType.ExpressApp_Curb, ExpressEnums.EnumInlType.ExpressApp_Grate,
                    ExpressEnums.EnumInlType.ExpressApp_Combination, ExpressEnums.EnumInlType.ExpressApp_Drop_Curb,
                    ExpressEnums.EnumInlType.ExpressApp_Drop_Grate, ExpressEnums.EnumInlType.ExpressApp_Slotted,
                };
                Module1.InlType[sc] = types[index - 6];
                Module1.InCurrentCalc[sc] = false;
            }
            else if (index == 12 || index == 13 || index == 20)
            {
                Module1.HydType[sc] = index == 12 ? ExpressEnums.EnumHydType.ExpressApp_Rational
                    : index == 13 ? ExpressEnums.EnumHydType.ExpressApp_SCS : ExpressEnums.EnumHydType.ExpressApp_Mod_Rational;
                Module1.HydCurrentCalc[sc] = false;
            }
            else
            {
                ExpressEnums.EnumWeirType[] types =
                {
                    ExpressEnums.EnumWeirType.ExpressApp_Rectangular, ExpressEnums.EnumWeirType.ExpressApp_Compound,
                    ExpressEnums.EnumWeirType.ExpressApp_Circular, ExpressEnums.EnumWeirType.ExpressApp_V_Notch,
                    ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal, ExpressEnums.EnumWeirType.ExpressApp_Proportional,
                };
                Module1.WeirType[sc] = types[index - 14];
                // A weir type change also zeroes WeirCoeff, unlike the other groups.
                Module1.WeirCoeff[sc] = 0;
                Module1.WeirCurrentCalc[sc] = false;
            }
            Module1.INeedSaved = true;
            MainMenu_Activated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the plot axes and window for the extents found (XMINV to XMAXV across, DATUM to HT up): a round step SCX
        /// with one step of margin each side (LIMIT steps in all), and YScaleTicks steps of YSCALE from StartY.
        /// </summary>
        private void SetScreen()
        {
            // Extents narrower than 0.1 are widened to 0.1 so the steps stay positive. Example:
            // XMINV 0 and XMAXV 37 give SCX = NiceStep(4.625) = 5, LIMIT = 8 + 2 = 10 and PADX =
            // 50, so the window runs from -8 to 59.
            float range = Math.Max(XMAXV - XMINV, 0.1f);
            SCX = NiceStep(range / 8f);
            LIMIT = (short)(Math.Ceiling(range / SCX) + 2);
            StartY = DATUM;
            float height = Math.Max(HT - DATUM, 0.1f);
            // One tick per unit of height, clamped to 1 to 10: a height of 4.3 gives 4 ticks of
            // NiceStep(1.075) = 2.
            YScaleTicks = (short)Math.Max(1, Math.Min(10, Math.Round(height)));
            YSCALE = NiceStep(height / YScaleTicks);
            // NiceStep accepts a step up to 0.1% below its input, so the ticks can fall just short
            // of the height; ticks are added until they cover it.
            while (YSCALE * YScaleTicks < height)
            {
                YScaleTicks++;
            }
            InterYScale = YSCALE * 5f;
            IncV = YSCALE;
            PADX = LIMIT * SCX;
            Bottom_Renamed = StartY - 0.22f * YSCALE * YScaleTicks;
            // While zooming or zoomed, the window is left alone, so redraws keep the user's view.
            if (!ZoomOn && !ImZoomed)
            {
                SX1 = XMINV - 0.16f * PADX;
                // SY1 lies above StartY and SY2 below it, so Pic1.Scale gets a top larger than its
                // bottom and y grows upward.
                SY1 = StartY + 1.2f * YSCALE * YScaleTicks;
                SX2 = XMINV + 1.18f * PADX;
                SY2 = Bottom_Renamed;
                SetScroll();
            }
            Pic1.Width = Panel.Width;
            // Pic1Ht is in twips and is converted to pixels here.
            Pic1.Height = (int)Math.Round(VB6Compatability.TwipsToPixelsY(Pic1Ht));
            Pic1.Scale(SX1, SY1, SX2, SY2);
        }

        /// <summary>The smallest of 1, 2, 2.5 or 5 times a power of ten that is at least the value given.</summary>
        private static float NiceStep(float value)
        {
            // The value is floored at 1e-6 so the logarithm is never taken of zero or a negative.
            // power is the largest power of ten not above the value.
            double power = Math.Pow(10, Math.Floor(Math.Log10(Math.Max(value, 1e-6))));
            foreach (double m in new[] { 1d, 2d, 2.5d, 5d, 10d })
            {
                // The 0.999 tolerance keeps float noise from skipping a step: 5.0000005 still
                // gives 5 rather than 10.
                if (m * power >= value * 0.999)
                {
                    return (float)(m * power);
                }
            }
            return (float)(10 * power);
        }

        private void MainMenu_SizeChanged(object eventSender, EventArgs eventArgs)
        {
            // Resizes that happen before the task and controls exist are ignored.
            if (Task != null && TaskBut[0] != null && Grid != null && Pic1 != null)
            {
                MainMenu_Activated(this, EventArgs.Empty);
            }
        }

        /// <summary>The units button opens the unit menu, the print button the print menu, and the save button saves.</summary>
        private void BUTTON_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            if (eventSender == ButtonUnits)
            {
                // Each menu opens just below its button.
                ContextMenuUnits.Show(ButtonUnits, new Point(0, ButtonUnits.Height));
            }
            else if (eventSender == Button5)
            {
                ContextMenuPrint.Show(Button5, new Point(0, Button5.Height));
            }
            else if (eventSender == Button4)
            {
                MNUSave_Click(eventSender, eventArgs);
            }
        }

        private void Redraw(object eventSender, EventArgs eventArgs) => REDRAW_ClickEvent(eventSender, eventArgs);

        private void ThreeDBut_CheckedChanged(object eventSender, EventArgs eventArgs) => Redraw(eventSender, eventArgs);

        private void ThreeDBut_ClickEvent(object eventSender, EventArgs eventArgs) => Redraw(eventSender, eventArgs);

        private void VolBut_ClickEvent(object eventSender, EventArgs eventArgs) => Redraw(eventSender, eventArgs);

        private void EGLBUT_ClickEvent(object eventSender, EventArgs eventArgs) => Redraw(eventSender, eventArgs);

        private void DiagBut_ClickEvent(object eventSender, EventArgs eventArgs) => Redraw(eventSender, eventArgs);

        private void DiagBut_CheckedChanged(object eventSender, EventArgs eventArgs)
        {
            // While Activate_Renamed is set, a change of check does not redraw; the Click handler
            // redraws regardless.
            if (!Activate_Renamed)
            {
                Redraw(eventSender, eventArgs);
            }
        }

        /// <summary>The next drag on the plot picks the window to zoom to.</summary>
        private void ZOOMBUT_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            // ZoomOn also stops SetScreen from resetting the window.
            ZoomOn = true;
            Pic1.Cursor = Cursors.Cross;
        }

        private void ZOOMOUTBUT_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            ZoomOn = false;
            // Clearing both flags lets SetScreen compute the window afresh from the extents on the
            // redraw.
            ImZoomed = false;
            Pic1.Cursor = Cursors.Default;
            REDRAW_ClickEvent(eventSender, eventArgs);
        }

        /// <summary>Moves the plot window sideways by a tenth of its width.</summary>
        private void ShiftX(float fraction)
        {
            // A positive fraction moves the window to higher x; the SPINX handlers pass plus or
            // minus 0.1.
            float shift = (SX2 - SX1) * fraction;
            SX1 += shift;
            SX2 += shift;
            ReplotWindow();
        }

        /// <summary>Stretches the plot window vertically about its middle.</summary>
        private void ScaleY(float factor)
        {
            float middle = (SY1 + SY2) / 2f;
            // A factor below 1 narrows the window and so enlarges the plot: SY1 = 10, SY2 = 0 and
            // factor 0.8 give 9 and 1.
            SY1 = middle + (SY1 - middle) * factor;
            SY2 = middle + (SY2 - middle) * factor;
            ReplotWindow();
        }

        /// <summary>Redraws keeping the window set by zoom, pan or scale.</summary>
        private void ReplotWindow()
        {
            // ImZoomed makes SetScreen keep the moved window instead of recomputing it.
            ImZoomed = true;
            switch (Task)
            {
                case "1": PlotCulv(); break;
                case "2": PlotChannel(); break;
                case "3": PlotInlet(); break;
                case "4": PlotHyd(); break;
                case "5": PlotWeir(); break;
            }
        }

        private void SPINX_SpinUp(object eventSender, EventArgs eventArgs) => ShiftX(0.1f);

        private void SPINX_SpinDown(object eventSender, EventArgs eventArgs) => ShiftX(-0.1f);

        private void SPINSCALE_SpinUp(object eventSender, EventArgs eventArgs) => ScaleY(0.8f);

        private void SPINSCALE_SpinDown(object eventSender, EventArgs eventArgs) => ScaleY(1.25f);

        private int lastScrollX;
        private int lastScrollY;

        private void SCROLLX_Scroll(object eventSender, ScrollEventArgs eventArgs)
        {
            // Only the change since the last event is applied, at a hundredth of the window width
            // per unit. Across the full -100 to 100 range, the window moves twice its width.
            float step = (SX2 - SX1) * (eventArgs.NewValue - lastScrollX) / 100f;
            lastScrollX = eventArgs.NewValue;
            SX1 += step;
            SX2 += step;
            ReplotWindow();
        }

        private void SCROLLY_Scroll(object eventSender, ScrollEventArgs eventArgs)
        {
            // SY1 - SY2 is the window height; raising the value subtracts, which moves the view to
            // lower elevations.
            float step = (SY1 - SY2) * (eventArgs.NewValue - lastScrollY) / 100f;
            lastScrollY = eventArgs.NewValue;
            SY1 -= step;
            SY2 -= step;
            ReplotWindow();
        }

        /// <summary>Shows the scroll bars while the plot is zoomed.</summary>
        public void SetScroll()
        {
            SCROLLX.Visible = ImZoomed;
            SCROLLY.Visible = ImZoomed;
            ScrollPanel.Visible = ImZoomed;
            SCROLLX.Minimum = -100;
            SCROLLX.Maximum = 100;
            SCROLLY.Minimum = -100;
            SCROLLY.Maximum = 100;
            // Back at the full view, the bars and the last positions return to 0, so the next zoom
            // starts from the middle.
            if (!ImZoomed)
            {
                SCROLLX.Value = 0;
                SCROLLY.Value = 0;
                lastScrollX = 0;
                lastScrollY = 0;
            }
        }

        private void ScenarioName_Enter(object eventSender, EventArgs eventArgs)
        {
            // Selecting all lets typing replace the name.
            ScenarioName.SelectAll();
        }

        /// <summary>Keeps the name typed as the name of the current task's scenario.</summary>
        private void ScenarioName_Leave(object eventSender, EventArgs eventArgs)
        {
            switch (Task)
            {
                // Each task keeps its own scenario name.
                case "1": Module1.CulvName = ScenarioName.Text; break;
                case "2": Module1.ChannelName = ScenarioName.Text; break;
                case "3": Module1.InletName = ScenarioName.Text; break;
                case "4": Module1.HydName = ScenarioName.Text; break;
                case "5": Module1.WeirName = ScenarioName.Text; break;
            }
            Module1.INeedSaved = true;
        }

        private void Grid_AfterEdit(object eventSender, C1.Win.C1FlexGrid.RowColEventArgs eventArgs)
        {
            // Any edit in Grid marks the file as needing a save.
            Module1.INeedSaved = true;
        }

        /// <summary>Clears the current task's results and input cells.</summary>
        private void ClearBut_Click(object eventSender, EventArgs eventArgs)
        {
            int sc = Module1.Sc;
            switch (Task)
            {
                case "1": Module1.CurrentCalc[sc] = false; break;
                case "2": Module1.ChCurrentCalc[sc] = false; break;
                case "3": Module1.InCurrentCalc[sc] = false; break;
                case "4": Module1.HydCurrentCalc[sc] = false; break;
                case "5": Module1.WeirCurrentCalc[sc] = false; break;
            }
            // Only column 2 of the input grid is blanked, from the first non-fixed row down;
            // labels and headers stay.
            for (int r = Grid.FixedRows; r < Grid.Rows; r++)
            {
                Grid.SetCellText(r, 2, string.Empty);
            }
            GridCR.Clear();
            Pic1.Cls();
        }

        public void MNUSaveAs_Click(object eventSender, EventArgs eventArgs)
        {
            CMDialog1Save.Filter = "Express files (*.hxp)|*.hxp|All files (*.*)|*.*";
            CMDialog1Save.FileName = Module1.Title;
            if (CMDialog1Save.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // FILN keeps the full path and Title only the file name; a cancelled dialog leaves
            // both as they were.
            Module1.FILN = CMDialog1Save.FileName;
            Module1.Title = Path.GetFileName(Module1.FILN);
            FileModule.SaveFile();
        }

        /// <summary>Prints the plot fitted to a page.</summary>
        public void MNUPrintReport_Click(object eventSender, EventArgs eventArgs)
        {
            PrintPictureToFitPage();
            // Ending the document sends the printed page out.
            Printer.EndDoc();
        }

        /// <summary>Saves the plot as a bitmap.</summary>
        public void MNUExportBMP_Click(object eventSender, EventArgs eventArgs)
        {
            CMDialog1Save.Filter = "Bitmap (*.bmp)|*.bmp";
            if (CMDialog1Save.ShowDialog() == DialogResult.OK)
            {
                // Saves the whole canvas bitmap at the box's current pixel size.
                Pic1.Picture.Save(CMDialog1Save.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

        public void MNUExportTab_Click(object eventSender, EventArgs eventArgs) => ExportResults("\t", "Text (*.txt)|*.txt");

        public void MNUExportCom_Click(object eventSender, EventArgs eventArgs) => ExportResults(",", "CSV (*.csv)|*.csv");

        /// <summary>Writes the results table with the separator given.</summary>
        private void ExportResults(string separator, string filter)
        {
            CMDialog1Save.Filter = filter;
            if (CMDialog1Save.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Encoding.UTF8 writes a byte order mark at the start of the file.
            File.WriteAllText(CMDialog1Save.FileName, ResultsText(separator), Encoding.UTF8);
        }

        /// <summary>The results table as text, one line per row.</summary>
        internal string ResultsText(string separator)
        {
            var text = new StringBuilder();
            // Every row is written starting at row 0, so any fixed header rows are included.
            for (int r = 0; r < GridCR.Rows; r++)
            {
                var cells = new string[GridCR.Cols];
                for (int c = 0; c < GridCR.Cols; c++)
                {
                    cells[c] = GridCR.GetCellText(r, c);
                }
                text.AppendLine(string.Join(separator, cells));
            }
            return text.ToString();
        }
    }
}
