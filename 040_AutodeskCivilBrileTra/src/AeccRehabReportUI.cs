using System.Windows.Forms;

namespace Autodesk.Civil.BrileTra
{
    using Autodesk.Civil.BrileTra.View;
    using Autodesk.Civil.BrileTra.ViewModel;

    /// <summary>
    /// The page the rehab palette shows for one drawing: the cross-slope correction grid with the
    /// section preview, and the mill-and-level grid, both for RehabManager's current region.
    /// </summary>
    public class AeccRehabReportUI : UserControl
    {
        private readonly TabControl _tabs = new TabControl();
        private readonly AeccReportCSCorrectionGrid _crossSlopeGrid = new AeccReportCSCorrectionGrid();
        private readonly AeccReportMillLevelGrid _millLevelGrid = new AeccReportMillLevelGrid();
        private readonly AeccRehabCSVCanvas _canvas = new AeccRehabCSVCanvas();

        public AeccRehabReportUI()
        {
            SplitContainer crossSlopeSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            _crossSlopeGrid.Dock = DockStyle.Fill;
            _canvas.Dock = DockStyle.Fill;
            crossSlopeSplit.Panel1.Controls.Add(_crossSlopeGrid);
            crossSlopeSplit.Panel2.Controls.Add(_canvas);

            TabPage crossSlopePage = new TabPage("Cross-Slope Correction");
            crossSlopePage.Controls.Add(crossSlopeSplit);
            TabPage millLevelPage = new TabPage("Mill and Level");
            _millLevelGrid.Dock = DockStyle.Fill;
            millLevelPage.Controls.Add(_millLevelGrid);

            _tabs.Dock = DockStyle.Fill;
            _tabs.TabPages.Add(crossSlopePage);
            _tabs.TabPages.Add(millLevelPage);
            Controls.Add(_tabs);
        }

        public AeccReportCSCorrectionGrid CrossSlopeGrid => _crossSlopeGrid;

        public AeccReportMillLevelGrid MillLevelGrid => _millLevelGrid;

        /// <summary>Reads both reports of the current region and shows them; with no current region the grids are emptied.</summary>
        public void UIReloadAfterChangeRegion()
        {
            RehabReportRegion region = RehabManager.Instance.CurrentRegionHasRehab;
            if (region == null)
            {
                _crossSlopeGrid.LoadReport(null);
                _millLevelGrid.LoadReport(null);
                return;
            }

            RegionReportBase crossSlope = region.GetRegionReport(ReportType.CrossSlopeCorrection);
            crossSlope.ReadData();
            _crossSlopeGrid.LoadReport(crossSlope);

            RegionReportBase millLevel = region.GetRegionReport(ReportType.MillingAndLeveling);
            millLevel.ReadData();
            _millLevelGrid.LoadReport(millLevel);

            _canvas.LoadData();
        }

        /// <summary>An accepted slope was edited in the cross-slope grid: the mill-and-level row of that station follows.</summary>
        public void AcceptedSlopeChangedAtStation(double station)
        {
            if (_millLevelGrid.ReportDataSource != null)
            {
                _millLevelGrid.AcceptedSlopeChangedAtStation(station);
            }
        }
    }
}
