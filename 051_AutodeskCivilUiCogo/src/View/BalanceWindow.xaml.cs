using System;
using System.Linq;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.UiCogo.ViewModel;

namespace Autodesk.Civil.UiCogo.View
{
    /// <summary>
    /// The balance window: the traverse file, its start, end and closure points, the angular
    /// balance and open traverse switches, the grid of input and adjusted rows and the closure
    /// summaries. Its data context is the view model of the active drawing.
    /// </summary>
    public partial class BalanceWindow : Window
    {
        private BalanceViewModel _viewModel;

        public BalanceWindow()
        {
            InitializeComponent();
            ApplyButton.Content = Properties.Resources.APPLY_ADJUSTMENT;
            Closed += BalanceWindow_Closed;
        }

        public void SetDataContext(BalanceViewModel viewModel)
        {
            _viewModel = viewModel;
            DataContext = viewModel;
        }

        /// <summary>
        /// Loads the traverse file into a new manager. The traverse is first taken as closed, so
        /// the closure point is its start point.
        /// </summary>
        public void UpdateUIWithFileNameChange(string fileName)
        {
            if (_viewModel == null)
            {
                return;
            }

            _viewModel.adjustPreview.ClearPreview();
            _viewModel.TraverseSource = fileName;
            _viewModel.NewCogoTraverseMgr();
            bool loaded = _viewModel.CogoTraverseManager.LoadTrv2FileAndBuildInputResults(fileName);
            _viewModel.POC = loaded ? _viewModel.POB.Clone() : null;
            _viewModel.CanApply = loaded;
            RefreshDataGridAfterInputChanged();
            ForceUpdateUI();
        }

        public void ForceUpdateUI()
        {
            if (_viewModel == null)
            {
                return;
            }

            _viewModel.NotifyPropertyChanged_All();
            ResultsGrid.Items.Refresh();
        }

        /// <summary>
        /// Balances and adjusts the traverse again from the current start, closure point and
        /// directions, then rebuilds the grid, the closure summaries and the preview.
        /// </summary>
        public void RefreshDataGridAfterInputChanged()
        {
            if (_viewModel == null)
            {
                return;
            }

            var traverseManager = _viewModel.CogoTraverseManager;
            if (traverseManager.SubSetInputResults == null || !traverseManager.SubSetInputResults.Any())
            {
                ResultsGrid.ItemsSource = null;
                _viewModel.adjustPreview.ClearPreview();
                return;
            }

            Point2d pob = _viewModel.POB.Location;
            Point2d poc = _viewModel.POC == null ? pob : _viewModel.POC.Location;
            traverseManager.BuildAdjustedResultsCollection(_viewModel.IsAngularBalance, pob, poc,
                _viewModel.ObservedDirection.Angle, _viewModel.ClosureDirection.Angle, _viewModel.AdjustOptionData);
            ResultsGrid.ItemsSource = traverseManager.InputAndAdjustedResults;
            BuildClosureSummary();
            _viewModel.NotifyPreviewUpdate();
        }

        /// <summary>
        /// Closure summaries of the input, the angular balance and each included adjustment.
        /// </summary>
        public void BuildClosureSummary()
        {
            if (_viewModel == null)
            {
                return;
            }

            var traverseManager = _viewModel.CogoTraverseManager;
            if (traverseManager.SubSetInputResults == null || !traverseManager.SubSetInputResults.Any())
            {
                return;
            }

            Point2d pob = _viewModel.POB.Location;
            Point2d poc = _viewModel.POC == null ? pob : _viewModel.POC.Location;
            if (_viewModel.IsOpenTraverse)
            {
                traverseManager.BuildOpenClosureSummaryCollection(pob, poc, _viewModel.ObservedDirection.Angle, _viewModel.ClosureDirection.Angle);
            }
            else
            {
                traverseManager.BuildClosedClosureSummaryCollection(pob, poc);
            }
            _viewModel.NotifyClosureSummariesChanged();
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(this, _viewModel.ApplyAdjustment(), Title);
        }

        private void ReportButton_Click(object sender, RoutedEventArgs e)
        {
            if (_viewModel.SelectedCogoAdjustResults == null)
            {
                MessageBox.Show(this, Properties.Resources.APPLY_SELECT_AN_ADJUSTMENT, Title);
                return;
            }

            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Title = Properties.Resources.STR_REPORT_DIALOG_TITLE,
                Filter = Properties.Resources.STR_REPORT_DIALOG_FILTER,
            };
            if (dialog.ShowDialog(this) == true)
            {
                _viewModel.WriteReport(dialog.FileName);
            }
        }

        private void BalanceWindow_Closed(object sender, EventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.adjustPreview.ClearPreview();
            }
            // Lets the command open the window again.
            TraverseAdjustmentCommands.TraverseAdjustmentWindow = null;
        }
    }
}
