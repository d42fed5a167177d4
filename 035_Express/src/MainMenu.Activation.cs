using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Express
{
    using VB6 = VB6Compatability;

    public partial class MainMenu : UserControl
    {
        /// <summary>
        /// Re-lays out the controls for the current Task (1 culvert, 2 channel, 3 inlet, 4
        /// hydraulic structure, 5 weir), then redraws that task's report and plot. Any other Task
        /// value gets only the common steps before and after the switch.
        /// </summary>
        private void MainMenu_Activated(object eventSender, System.EventArgs eventArgs)
        {

            Text = string.Format(Express.My.Resources.Resources.MainMenu_Hydraflow_Express_Extension_for_AutoCAD_Civil_3D_____0_, Module1.Title);
            // The first activation after printing only clears the flag, so the layout and plot
            // stay as they were.
            if (ImPrinting)
            {
                ImPrinting = false;
                return;
            }

            // True only while this method lays out the controls; it is cleared at the end.
            Activate_Renamed = true;
            // The tip is cleared here, and only the culvert task fills it again.
            Tips.Text = string.Empty;
            // Plot width is what remains right of the grid, less a gap of 5% of the grid width and
            // 1.5 scrollbar widths. With a 1600-pixel width, grid left 10, grid width 400 and a
            // 17-pixel scrollbar, that is 1600 - 10 - 420 - 25.5 = 1144.5, which rounds to even as
            // 1144. Each task recomputes this once its Grid is placed.
            Pic1.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Width) - VB6.PixelsToTwipsX(Grid.Left) - VB6.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6.PixelsToTwipsX(SCROLLY.Width))));
            // The panel spans the plot plus the vertical scrollbar.
            Panel.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width))));
            // Pic1Ht is in twips.
            Pic1.Height = (int)Math.Round(VB6.TwipsToPixelsY(Pic1Ht));
            // The diagram button is reset on every activation.
            DiagBut.Checked = false;
            DiagBut.Enabled = false;
            // The unit menu follows the current unit system.
            USCustomaryToolStripMenuItem.Checked = !UnitConvertersManager.IsSI;
            SIToolStripMenuItem.Checked = UnitConvertersManager.IsSI;

            switch (Task)
            {
                case string number when number == Conversions.ToString(1):
                    {
                        // draw Culvert plot       
                        Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
                        // Records, for the current scenario, whether Run had been clicked.
                        if (Module1.RunButClicked)
                            Module1.CurrentCalc[Module1.Sc] = true;
                        else
                            Module1.CurrentCalc[Module1.Sc] = false;
                        ChPanelGrid.Visible = false;
                        InlPanelGrid.Visible = false;
                        HydPanelGrid.Visible = false;
                        WeirPanelGrid.Visible = false;
                        // The grid takes 27.8% of the primary screen width, not of this control. A
                        // 1920-pixel screen gives 533.76, which rounds to 534.
                        Grid.Width = (int)Math.Round(VB6.TwipsToPixelsX(0.278 * VB6.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width)));
                        Grid.Left = TaskBut[0].Left;
                        // The grid starts 1.25 task-button heights below the button's top, leaving
                        // a quarter-height gap.
                        Grid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(TaskBut[0].Top) + VB6.PixelsToTwipsY(TaskBut[0].Height) * 1.25));
                        Panel.Top = Grid.Top;
                        // The panel starts right of the grid, after a gap of 5% of the grid width.
                        Panel.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) * 1.05));
                        // The plot starts below the panel, after a gap of 10% of the panel height.
                        Pic1.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Panel.Top) + VB6.PixelsToTwipsY(Panel.Height) * 1.1));
                        Pic1.Left = Panel.Left;
                        CulvGridSet();
                        // Recomputed because Grid.Left and Grid.Width were set after the first
                        // computation above.
                        Pic1.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Width) - VB6.PixelsToTwipsX(Grid.Left) - VB6.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6.PixelsToTwipsX(SCROLLY.Width))));
                        Panel.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width))));
                        // The scrollbars sit against the plot's right and bottom edges and match
                        // its height and width.
                        SCROLLY.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Left) + VB6.PixelsToTwipsX(Pic1.Width)));
                        SCROLLY.Top = Pic1.Top;
                        SCROLLY.Height = Pic1.Height;
                        SCROLLX.Left = Pic1.Left;
                        SCROLLX.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height)));
                        SCROLLX.Width = Pic1.Width;
                        // Measured from Panel.Width alone, not from Panel.Left, with a margin of
                        // 10% of its own width.
                        REDRAW.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Panel.Width) - VB6.PixelsToTwipsX(REDRAW.Width) * 1.1));
                        // Run is 1/2.75 of the grid width and right-aligned under the grid. Clear
                        // has the same width and is left-aligned. Both sit 0.3 Run heights below
                        // the grid.
                        RunBut.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Width) / 2.75));
                        RunBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        RunBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) - VB6.PixelsToTwipsX(RunBut.Width)));
                        ClearBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        ClearBut.Left = Grid.Left;
                        ClearBut.Width = RunBut.Width;
                        GridCR.Left = Pic1.Left;
                        GridCR.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.5));
                        GridCR.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width)));
                        // Takes 80% of the space between the plot's bottom and this control's
                        // Bottom.
                        GridCR.Height = (int)Math.Round((Bottom - Pic1.Bottom) * 0.8);
                        // The toolbar chains right to left from REDRAW, each button leaving a gap
                        // of 5% of its width. Each line reads the Left set on the line before, so
                        // the order matters.
                        ZOOMOUTBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(REDRAW.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        ZOOMBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMOUTBUT.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        EGLBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMBUT.Left) - VB6.PixelsToTwipsX(EGLBUT.Width) * 1.05));
                        OutlineBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(EGLBUT.Left) - VB6.PixelsToTwipsX(OutlineBut.Width) * 1.05));
                        REDO.Visible = false;
                        SPINXLEFT.Visible = false;
                        SPINXRIGHT.Visible = false;
                        SPINSCALEUP.Visible = false;
                        SPINSCALEDOWN.Visible = false;
                        ThreeDBut.Visible = false;
                        VolBut.Visible = false;
                        EGLBUT.Visible = true;
                        OutlineBut.Visible = true;
                        ScenarioName.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(DiagBut.Left) + VB6.PixelsToTwipsX(DiagBut.Width) * 1.2));
                        // The scenario name runs from just right of DiagBut to half a button width
                        // before the leftmost toolbar button shown.
                        ScenarioName.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(OutlineBut.Left) - 0.5 * VB6.PixelsToTwipsX(OutlineBut.Width) - VB6.PixelsToTwipsX(ScenarioName.Left)));
                        ProgressBar.Left = Grid.Left;
                        // The progress bar's bottom lines up with GridCR's bottom, and its
                        // horizontal span matches the grid.
                        ProgressBar.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(GridCR.Top) + VB6.PixelsToTwipsY(GridCR.Height) - VB6.PixelsToTwipsY(ProgressBar.Height)));
                        ProgressBar.Width = Grid.Width;
                        // A scenario outside 1..Max falls back to 1 before the report and plot
                        // read it.
                        if (Module1.Sc <= 0 | Module1.Sc > Module1.Max)
                            Module1.Sc = 1;
                        // An empty name is replaced by the resource default and stored back.
                        if (Operators.CompareString(Module1.CulvName, string.Empty, false) == 0)
                            Module1.CulvName = Express.My.Resources.Resources.MainMenu__Name_;
                        ScenarioName.Text = Module1.CulvName;
                        CulvReport();
                        PlotCulv();
                        Grid.Focus();
                        Grid.Focus();
                        // Selects row 1 and shows its tip. GetTips takes the row by ref as a
                        // short.
                        Grid.Row = 1;
                        {
                            var x = Tips;
                            var o = (short)Grid.Row;
                            x.Text = GetTips(ref o);
                        }

                        Tips.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(ProgressBar.Top) - VB6.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6.PixelsToTwipsY(Tips.Height)));
                        break;
                    }
                case string number when number == Conversions.ToString(2):
                    {
                        // 'draw Channel plot
                        Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexNotEditable;
                        if (Module1.RunButClicked)
                            Module1.ChCurrentCalc[Module1.Sc] = true;
                        else
                            Module1.ChCurrentCalc[Module1.Sc] = false;
                        ChPanelGrid.Visible = true;
                        InlPanelGrid.Visible = false;
                        HydPanelGrid.Visible = false;
                        WeirPanelGrid.Visible = false;
                        // The panel grid takes the grid's place under the task buttons. This case
                        // sets Grid.Left but not Grid.Top.
                        ChPanelGrid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(TaskBut[0].Top) + VB6.PixelsToTwipsY(TaskBut[0].Height) * 1.25));
                        Grid.Width = (int)Math.Round(VB6.TwipsToPixelsX(0.278 * VB6.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width)));
                        ChPanelGrid.Width = Grid.Width;
                        ChPanelGrid.Left = TaskBut[0].Left;
                        // Section buttons 0..5 form two rows of three, 0-1-2 and 3-4-5. Each is a
                        // third of the panel width less 30 twips, with 30-twip gaps. For a
                        // 6000-twip panel, each is 1950 wide with lefts at 30, 2010 and 3990.
                        for (short j = 0, loopTo = 5; j <= loopTo; j++)
                            SectionBut[j].Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ChPanelGrid.Width) * 0.33 - 30d));
                        // 30d is in twips. Only Left and Width are set here; Top comes from
                        // elsewhere.
                        SectionBut[0].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[3].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[1].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[0].Left) + VB6.PixelsToTwipsX(SectionBut[0].Width) + 30d));
                        SectionBut[4].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[3].Left) + VB6.PixelsToTwipsX(SectionBut[3].Width) + 30d));
                        SectionBut[2].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[1].Left) + VB6.PixelsToTwipsX(SectionBut[1].Width) + 30d));
                        SectionBut[5].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[4].Left) + VB6.PixelsToTwipsX(SectionBut[4].Width) + 30d));
                        Grid.Left = ChPanelGrid.Left;
                        Panel.Top = ChPanelGrid.Top;
                        Panel.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) * 1.05));
                        Pic1.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Panel.Top) + VB6.PixelsToTwipsY(Panel.Height) * 1.1));
                        Pic1.Left = Panel.Left;
                        ChannelGridSet();
                        Pic1.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Width) - VB6.PixelsToTwipsX(Grid.Left) - VB6.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6.PixelsToTwipsX(SCROLLY.Width))));
                        Panel.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width))));
                        SCROLLY.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Left) + VB6.PixelsToTwipsX(Pic1.Width)));
                        SCROLLY.Top = Pic1.Top;
                        SCROLLY.Height = Pic1.Height;
                        SCROLLX.Left = Pic1.Left;
                        SCROLLX.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height)));
                        SCROLLX.Width = Pic1.Width;
                        REDRAW.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Panel.Width) - VB6.PixelsToTwipsX(REDRAW.Width) * 1.1));
                        RunBut.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Width) / 2.75));
                        RunBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        RunBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) - VB6.PixelsToTwipsX(RunBut.Width)));
                        ClearBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        ClearBut.Left = Grid.Left;
                        ClearBut.Width = RunBut.Width;
                        GridCR.Left = Pic1.Left;
                        GridCR.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.5));
                        GridCR.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width)));
                        GridCR.Height = (int)Math.Round((Bottom - Pic1.Bottom) * 0.8);
                        ZOOMOUTBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(REDRAW.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        ZOOMBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMOUTBUT.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        EGLBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMBUT.Left) - VB6.PixelsToTwipsX(EGLBUT.Width) * 1.05));
                        OutlineBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(EGLBUT.Left) - VB6.PixelsToTwipsX(OutlineBut.Width) * 1.05));
                        VolBut.Visible = false;
                        ScenarioName.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(DiagBut.Left) + VB6.PixelsToTwipsX(DiagBut.Width) * 1.2));
                        ScenarioName.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(OutlineBut.Left) - 0.5 * VB6.PixelsToTwipsX(OutlineBut.Width) - VB6.PixelsToTwipsX(ScenarioName.Left)));
                        REDO.Visible = false;
                        SPINXLEFT.Visible = false;
                        SPINXRIGHT.Visible = false;
                        SPINSCALEUP.Visible = false;
                        SPINSCALEDOWN.Visible = false;
                        ThreeDBut.Visible = false;
                        EGLBUT.Visible = true;
                        OutlineBut.Visible = true;
                        ProgressBar.Left = Grid.Left;
                        ProgressBar.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(GridCR.Top) + VB6.PixelsToTwipsY(GridCR.Height) - VB6.PixelsToTwipsY(ProgressBar.Height)));
                        ProgressBar.Width = Grid.Width;
                        if (Module1.Sc <= 0 | Module1.Sc > Module1.Max)
                            Module1.Sc = 1;
                        if (Operators.CompareString(Module1.ChannelName, string.Empty, false) == 0)
                            Module1.ChannelName = Express.My.Resources.Resources.MainMenu__Name_;
                        ScenarioName.Text = Module1.ChannelName;
                        ChannelReport();
                        PlotChannel();
                        break;
                    }
                case string number when number == Conversions.ToString(3):
                    {
                        // inlet
                        Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexNotEditable;
                        if (Module1.RunButClicked)
                            Module1.InCurrentCalc[Module1.Sc] = true;
                        else
                            Module1.InCurrentCalc[Module1.Sc] = false;
                        InlPanelGrid.Visible = true;
                        ChPanelGrid.Visible = false;
                        HydPanelGrid.Visible = false;
                        WeirPanelGrid.Visible = false;
                        InlPanelGrid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(TaskBut[0].Top) + VB6.PixelsToTwipsY(TaskBut[0].Height) * 1.25));
                        InlPanelGrid.Left = TaskBut[0].Left;
                        Grid.Width = (int)Math.Round(VB6.TwipsToPixelsX(0.278 * VB6.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width)));
                        Grid.Left = InlPanelGrid.Left;
                        // The grid sits directly below the inlet panel grid.
                        Grid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(InlPanelGrid.Top) + VB6.PixelsToTwipsY(InlPanelGrid.Height)));
                        InlPanelGrid.Width = Grid.Width;
                        // Inlet uses section buttons 6..11 in the same two rows of three.
                        for (short i = 6, loopTo1 = 11; i <= loopTo1; i++)
                            SectionBut[i].Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(InlPanelGrid.Width) * 0.33 - 30d));
                        SectionBut[6].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[9].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[7].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[6].Left) + VB6.PixelsToTwipsX(SectionBut[6].Width) + 30d));
                        SectionBut[10].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[9].Left) + VB6.PixelsToTwipsX(SectionBut[9].Width) + 30d));
                        SectionBut[8].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[7].Left) + VB6.PixelsToTwipsX(SectionBut[7].Width) + 30d));
                        SectionBut[11].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[10].Left) + VB6.PixelsToTwipsX(SectionBut[10].Width) + 30d));
                        Panel.Top = InlPanelGrid.Top;
                        Panel.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) * 1.05));
                        Pic1.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Panel.Top) + VB6.PixelsToTwipsY(Panel.Height) * 1.1));
                        Pic1.Left = Panel.Left;
                        InletGridSet();
                        Pic1.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Width) - VB6.PixelsToTwipsX(Grid.Left) - VB6.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6.PixelsToTwipsX(SCROLLY.Width))));
                        Panel.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width))));
                        SCROLLY.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Left) + VB6.PixelsToTwipsX(Pic1.Width)));
                        SCROLLY.Top = Pic1.Top;
                        SCROLLY.Height = Pic1.Height;
                        SCROLLX.Left = Pic1.Left;
                        SCROLLX.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height)));
                        SCROLLX.Width = Pic1.Width;
                        REDRAW.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Panel.Width) - VB6.PixelsToTwipsX(REDRAW.Width) * 1.1));
                        GridCR.Left = Pic1.Left;
                        GridCR.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.5));
                        GridCR.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width)));
                        GridCR.Height = (int)Math.Round((Bottom - Pic1.Bottom) * 0.8);
                        ZOOMOUTBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(REDRAW.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        ZOOMBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMOUTBUT.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        EGLBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMBUT.Left) - VB6.PixelsToTwipsX(EGLBUT.Width) * 1.05));
                        OutlineBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(EGLBUT.Left) - VB6.PixelsToTwipsX(OutlineBut.Width) * 1.05));
                        VolBut.Visible = false;
                        // EGL and Outline are disabled and hidden for inlets. Their place goes to
                        // the redo, spin and 3D buttons.
                        EGLBUT.Enabled = false;
                        OutlineBut.Enabled = false;
                        REDO.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMBUT.Left) - VB6.PixelsToTwipsX(REDO.Width) * 1.05));
                        SPINXRIGHT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(REDO.Left) - VB6.PixelsToTwipsX(SPINXRIGHT.Width) * 1.05));
                        // SPINXLEFT sits right against SPINXRIGHT, with no gap.
                        SPINXLEFT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SPINXRIGHT.Left) - VB6.PixelsToTwipsX(SPINXLEFT.Width)));
                        // Both scale spinners take the same Left, just left of SPINXLEFT.
                        SPINSCALEUP.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SPINXLEFT.Left) - VB6.PixelsToTwipsX(SPINSCALEUP.Width) * 1.05));
                        SPINSCALEDOWN.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SPINXLEFT.Left) - VB6.PixelsToTwipsX(SPINSCALEDOWN.Width) * 1.05));
                        ThreeDBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SPINSCALEUP.Left) - VB6.PixelsToTwipsX(ThreeDBut.Width) * 1.05));
                        ScenarioName.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(DiagBut.Left) + VB6.PixelsToTwipsX(DiagBut.Width) * 1.2));
                        // For inlets the name ends before ThreeDBut.
                        ScenarioName.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ThreeDBut.Left) - 0.5 * VB6.PixelsToTwipsX(ThreeDBut.Width) - VB6.PixelsToTwipsX(ScenarioName.Left)));
                        REDO.Visible = true;
                        SPINXLEFT.Visible = true;
                        SPINXRIGHT.Visible = true;
                        SPINSCALEUP.Visible = true;
                        SPINSCALEDOWN.Visible = true;
                        ThreeDBut.Visible = true;
                        EGLBUT.Visible = false;
                        OutlineBut.Visible = false;
                        RunBut.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Width) / 2.75));
                        RunBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        RunBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) - VB6.PixelsToTwipsX(RunBut.Width)));
                        ClearBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        ClearBut.Left = Grid.Left;
                        ClearBut.Width = RunBut.Width;
                        ProgressBar.Left = Grid.Left;
                        ProgressBar.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(GridCR.Top) + VB6.PixelsToTwipsY(GridCR.Height) - VB6.PixelsToTwipsY(ProgressBar.Height)));
                        ProgressBar.Width = Grid.Width;
                        if (Module1.Sc <= 0 | Module1.Sc > Module1.Max)
                            Module1.Sc = 1;
                        if (Operators.CompareString(Module1.InletName, string.Empty, false) == 0)
                            Module1.InletName = Express.My.Resources.Resources.MainMenu__Name_;
                        ScenarioName.Text = Module1.InletName;
                        InletReport();
                        PlotInlet();
                        break;
                    }
                case string number when number == Conversions.ToString(4):
                    {
                        // draw hyd structure plot
                        Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexNotEditable;
                        if (Module1.RunButClicked)
                            Module1.HydCurrentCalc[Module1.Sc] = true;
                        else
                            Module1.HydCurrentCalc[Module1.Sc] = false;
                        InlPanelGrid.Visible = false;
                        ChPanelGrid.Visible = false;
                        HydPanelGrid.Visible = true;
                        WeirPanelGrid.Visible = false;
                        HydPanelGrid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(TaskBut[0].Top) + VB6.PixelsToTwipsY(TaskBut[0].Height) * 1.25));
                        HydPanelGrid.Left = TaskBut[0].Left;
                        Grid.Width = (int)Math.Round(VB6.TwipsToPixelsX(0.278 * VB6.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width)));
                        Grid.Left = HydPanelGrid.Left;
                        // The grid sits directly below the structure panel grid.
                        Grid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(HydPanelGrid.Top) + VB6.PixelsToTwipsY(HydPanelGrid.Height)));
                        HydPanelGrid.Width = Grid.Width;
                        // Only three section buttons are used here, in one row in the order 12,
                        // 20, 13.
                        SectionBut[12].Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(HydPanelGrid.Width) * 0.33 - 30d));
                        SectionBut[20].Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(HydPanelGrid.Width) * 0.33 - 30d));
                        SectionBut[13].Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(HydPanelGrid.Width) * 0.33 - 30d));
                        SectionBut[12].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[20].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[12].Left) + VB6.PixelsToTwipsX(SectionBut[12].Width) + 30d));
                        SectionBut[13].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[20].Left) + VB6.PixelsToTwipsX(SectionBut[20].Width) + 30d));
                        Panel.Top = HydPanelGrid.Top;
                        Panel.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) * 1.05));
                        Pic1.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Panel.Top) + VB6.PixelsToTwipsY(Panel.Height) * 1.1));
                        Pic1.Left = Panel.Left;
                        HydGridSet();
                        Pic1.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Width) - VB6.PixelsToTwipsX(Grid.Left) - VB6.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6.PixelsToTwipsX(SCROLLY.Width))));
                        Panel.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width))));
                        SCROLLY.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Left) + VB6.PixelsToTwipsX(Pic1.Width)));
                        SCROLLY.Top = Pic1.Top;
                        SCROLLY.Height = Pic1.Height;
                        SCROLLX.Left = Pic1.Left;
                        SCROLLX.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height)));
                        SCROLLX.Width = Pic1.Width;
                        REDRAW.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Panel.Width) - VB6.PixelsToTwipsX(REDRAW.Width) * 1.1));
                        GridCR.Left = Pic1.Left;
                        GridCR.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.5));
                        GridCR.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width)));
                        GridCR.Height = (int)Math.Round((Bottom - Pic1.Bottom) * 0.8);
                        ZOOMOUTBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(REDRAW.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        ZOOMBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMOUTBUT.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        EGLBUT.Visible = false;
                        OutlineBut.Visible = false;
                        REDO.Visible = false;
                        SPINXLEFT.Visible = false;
                        SPINXRIGHT.Visible = false;
                        SPINSCALEUP.Visible = false;
                        SPINSCALEDOWN.Visible = false;
                        ThreeDBut.Visible = false;
                        // VolBut leaves a 10% gap before ZOOMBUT. VolumeOn follows the button's
                        // state.
                        VolBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMBUT.Left) - VB6.PixelsToTwipsX(VolBut.Width) * 1.1));
                        VolBut.Visible = true;
                        VolumeOn = VolBut.Checked;
                        ScenarioName.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(DiagBut.Left) + VB6.PixelsToTwipsX(DiagBut.Width) * 1.2));
                        // For structures the name ends before VolBut.
                        ScenarioName.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(VolBut.Left) - 0.5 * VB6.PixelsToTwipsX(VolBut.Width) - VB6.PixelsToTwipsX(ScenarioName.Left)));
                        RunBut.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Width) / 2.75));
                        RunBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        RunBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) - VB6.PixelsToTwipsX(RunBut.Width)));
                        ClearBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        ClearBut.Left = Grid.Left;
                        ClearBut.Width = RunBut.Width;
                        ProgressBar.Left = Grid.Left;
                        ProgressBar.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(GridCR.Top) + VB6.PixelsToTwipsY(GridCR.Height) - VB6.PixelsToTwipsY(ProgressBar.Height)));
                        ProgressBar.Width = Grid.Width;
                        if (Module1.Sc <= 0 | Module1.Sc > Module1.Max)
                            Module1.Sc = 1;
                        if (Operators.CompareString(Module1.HydName, string.Empty, false) == 0)
                            Module1.HydName = Express.My.Resources.Resources.MainMenu__Name_;
                        ScenarioName.Text = Module1.HydName;
                        HydReport();
                        PlotHyd();
                        break;
                    }
                case string number when number == Conversions.ToString(5):
                    {
                        // draw Weir plot       
                        Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexNotEditable;
                        if (Module1.RunButClicked)
                            Module1.WeirCurrentCalc[Module1.Sc] = true;
                        else
                            Module1.WeirCurrentCalc[Module1.Sc] = false;
                        ChPanelGrid.Visible = false;
                        InlPanelGrid.Visible = false;
                        HydPanelGrid.Visible = false;
                        WeirPanelGrid.Visible = true;
                        WeirPanelGrid.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(TaskBut[0].Top) + VB6.PixelsToTwipsY(TaskBut[0].Height) * 1.25));
                        Grid.Width = (int)Math.Round(VB6.TwipsToPixelsX(0.278 * VB6.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width)));
                        WeirPanelGrid.Width = Grid.Width;
                        WeirPanelGrid.Left = TaskBut[0].Left;
                        // Weir uses section buttons 14..19 in two rows of three, the same way as
                        // the channel.
                        for (short k = 14, loopTo2 = 19; k <= loopTo2; k++)
                            SectionBut[k].Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(WeirPanelGrid.Width) * 0.33 - 30d));
                        SectionBut[14].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[17].Left = (int)Math.Round(VB6.TwipsToPixelsX(30d));
                        SectionBut[15].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[14].Left) + VB6.PixelsToTwipsX(SectionBut[14].Width) + 30d));
                        SectionBut[18].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[17].Left) + VB6.PixelsToTwipsX(SectionBut[17].Width) + 30d));
                        SectionBut[16].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[15].Left) + VB6.PixelsToTwipsX(SectionBut[15].Width) + 30d));
                        SectionBut[19].Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(SectionBut[18].Left) + VB6.PixelsToTwipsX(SectionBut[18].Width) + 30d));
                        Grid.Left = WeirPanelGrid.Left;
                        Panel.Top = WeirPanelGrid.Top;
                        Panel.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) * 1.05));
                        Pic1.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Panel.Top) + VB6.PixelsToTwipsY(Panel.Height) * 1.1));
                        Pic1.Left = Panel.Left;
                        WeirGridSet();
                        Pic1.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Width) - VB6.PixelsToTwipsX(Grid.Left) - VB6.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6.PixelsToTwipsX(SCROLLY.Width))));
                        Panel.Width = (int)Math.Round((VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Width) + VB6.PixelsToTwipsX(SCROLLY.Width))));
                        SCROLLY.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Pic1.Left) + VB6.PixelsToTwipsX(Pic1.Width)));
                        SCROLLY.Top = Pic1.Top;
                        SCROLLY.Height = Pic1.Height;
                        SCROLLX.Left = Pic1.Left;
                        SCROLLX.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height)));
                        SCROLLX.Width = Pic1.Width;
                        REDRAW.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Panel.Width) - VB6.PixelsToTwipsX(REDRAW.Width) * 1.1));
                        RunBut.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Width) / 2.75));
                        RunBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        RunBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(Grid.Left) + VB6.PixelsToTwipsX(Grid.Width) - VB6.PixelsToTwipsX(RunBut.Width)));
                        ClearBut.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Grid.Top) + VB6.PixelsToTwipsY(Grid.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.3));
                        ClearBut.Left = Grid.Left;
                        ClearBut.Width = RunBut.Width;
                        GridCR.Left = Pic1.Left;
                        GridCR.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(Pic1.Top) + VB6.PixelsToTwipsY(Pic1.Height) + VB6.PixelsToTwipsY(RunBut.Height) * 0.5));
                        // This case leaves GridCR.Width as it was.
                        GridCR.Height = (int)Math.Round((Bottom - Pic1.Bottom) * 0.8);
                        ZOOMOUTBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(REDRAW.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        ZOOMBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMOUTBUT.Left) - VB6.PixelsToTwipsX(ZOOMOUTBUT.Width) * 1.05));
                        EGLBUT.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(ZOOMBUT.Left) - VB6.PixelsToTwipsX(EGLBUT.Width) * 1.05));
                        OutlineBut.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(EGLBUT.Left) - VB6.PixelsToTwipsX(OutlineBut.Width) * 1.05));
                        VolBut.Visible = false;
                        ScenarioName.Left = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(DiagBut.Left) + VB6.PixelsToTwipsX(DiagBut.Width) * 1.2));
                        ScenarioName.Width = (int)Math.Round(VB6.TwipsToPixelsX(VB6.PixelsToTwipsX(OutlineBut.Left) - 0.5 * VB6.PixelsToTwipsX(OutlineBut.Width) - VB6.PixelsToTwipsX(ScenarioName.Left)));
                        REDO.Visible = false;
                        SPINXLEFT.Visible = false;
                        SPINXRIGHT.Visible = false;
                        SPINSCALEUP.Visible = false;
                        SPINSCALEDOWN.Visible = false;
                        ThreeDBut.Visible = false;
                        EGLBUT.Visible = true;
                        OutlineBut.Visible = true;
                        ProgressBar.Left = Grid.Left;
                        ProgressBar.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(GridCR.Top) + VB6.PixelsToTwipsY(GridCR.Height) - VB6.PixelsToTwipsY(ProgressBar.Height)));
                        ProgressBar.Width = Grid.Width;
                        if (Module1.Sc <= 0 | Module1.Sc > Module1.Max)
                            Module1.Sc = 1;
                        if (Operators.CompareString(Module1.WeirName, string.Empty, false) == 0)
                            Module1.WeirName = Express.My.Resources.Resources.MainMenu__Name_;
                        ScenarioName.Text = Module1.WeirName;
                        WeirReport();
                        PlotWeir();
                        break;
                    }
            }

            // For every task, the tip sits just above the progress bar, with a quarter of its
            // height as a gap, and spans the grid width.
            Tips.Top = (int)Math.Round(VB6.TwipsToPixelsY(VB6.PixelsToTwipsY(ProgressBar.Top) - VB6.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6.PixelsToTwipsY(Tips.Height)));
            Tips.Left = Grid.Left;
            Tips.Width = Grid.Width;
            Tips.BorderStyle = BorderStyle.None;
            // Layout done; see the flag set above.
            Activate_Renamed = false;
            Grid.Focus();
        }
    }
}
