/*
 * View model behind BalanceWindow for traverse adjustment. It exposes the begin, end and closure
 * points, the names of the included adjustment rules with a selected index, the closure summaries
 * and the results of the selected adjustment. The traverse data lives in a CogoTraverseMgr that is
 * created on first use and given this view model, and POB and POE are re-read from its
 * SubSetInputResults on every get, skipping side shots. The selected index counts included options
 * only, and GetRealIndex maps it back to a position in the full option list, which also indexes
 * AdjustedResultsCollection. The direction and angular-balance setters call back into the window,
 * so a window must be set before they run.
 */
using Autodesk.Civil.UiCogo.TransientPreview;
using Autodesk.Civil.UiCogo.View;

using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Cogo;
using Autodesk.Civil.Cogo.Traverse;
using System.Data;
using Autodesk.AutoCAD.DatabaseServices;
using AcDbDb = Autodesk.AutoCAD.DatabaseServices.Database;
using Autodesk.AutoCAD.Geometry;
using System.Collections.ObjectModel;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Windows;
using UserControl = System.Windows.Controls.UserControl;
using AeccUiCogoNet = Autodesk.Civil.UiCogo;
using CogoClosureSummary = Autodesk.Civil.Cogo.Traverse.CogoClosureSummary;
using Autodesk.Civil.UiCogo.Data;
using System.Windows;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class BalanceViewModel : CogoViewModelBase
    {
        

        /// <summary>
        /// The window is needed by setters that rebuild the grid and the closure summary;
        /// BalanceViewModelMgr swaps it through SetBalanceWindow when a new window is shown for the
        /// same document.
        /// </summary>
        public BalanceViewModel(BalanceWindow window)
        {
            _window = window;
        }

        private BalanceWindow _window;

        public AdjustPreview adjustPreview
        {
            get
            {
                return _adjustPreview;
            }
        }
        
        private string _traverseSource;
        /// <summary>
        /// The preview is created with the view model and redrawn through NotifyPreviewUpdate,
        /// which passes it this view model.
        /// </summary>
        private AdjustPreview _adjustPreview = new AdjustPreview();
        private AdjustOptionViewModel _adjustOptionViewModel = new AdjustOptionViewModel();
        private CogoPointInfo _poc = null;
        private List<string> _adjustmentsSelected = new List<string>();
        /// <summary>
        /// -1 means no selection has been made yet; the AdjustmentsSelectedIndex getter then
        /// computes the default's position.
        /// </summary>
        private int _adjustmentsSelectedIndex = -1;
        public bool _canApply = false;
        private CogoTraverseMgr _cogoTraverseMgr = null;
        private bool _isAngularBalance = false;
        /// <summary>
        /// Both directions start at angle 0 with display name "0"; their setters compare by
        /// reference, so assigning a new instance with the same angle still counts as a change.
        /// </summary>
        private CogoDirectionInfo _observedDirection = new CogoDirectionInfo("0", 0);
        private CogoDirectionInfo _closureDirection = new CogoDirectionInfo("0", 0);
        private bool _isOpenTraverse = false;

        public void SetBalanceWindow(BalanceWindow window)
        {
            _window = window;
        }
        /// <summary>
        /// POB and POE are computed on every read, so raising these notifications makes bound views
        /// re-read them after the traverse data changes.
        /// </summary>
        internal void NotifyPropertyChanged_All()
        {
            NotifyPropertyChanged_POB();
            NotifyPropertyChanged_POE();
            NotifyPropertyChanged_POC();
            NotifyPropertyChanged_ObservedDirection();
            NotifyPropertyChanged_ClosureDirection();
            NotifyPropertyChanged_AdjustmentsSelected();
            NotifyClosureSummariesChanged();
        }
        public void NotifyPreviewUpdate()
        {
            adjustPreview.UpdatePreview(this);
        }


        public AdjustOptionViewModel AdjustOptionData
        {
            get
            {
                return _adjustOptionViewModel;
            }
            set
            {
                _adjustOptionViewModel = value;
                NotifyPropertyChanged("AdjustOptionData");
            }
        }
        public CogoPointInfo POB
        {
            get
            {
                // With no results, a point with an empty name and NaN coordinates is returned;
                // when results exist but every entry is a side shot, First throws
                // InvalidOperationException.
                if (CogoTraverseManager != null && CogoTraverseManager.SubSetInputResults != null && CogoTraverseManager.SubSetInputResults.Any())
                {
                    AdjustedResultViewModel pob = CogoTraverseManager.SubSetInputResults.Where(i => i.IsSideShot == false).First();
                    // Validation may clear the entry's name and description before
                    // GetCogoPointInfo builds the returned point.
                    ValidateCogoPoint(pob);
                    return pob.GetCogoPointInfo();
                }
                else
                {
                    return new CogoPointInfo("", new Point2d(double.NaN, double.NaN));
                }
            }
        }


        /// <summary>
        /// Looks up the drawing point at the entry's location and clears the entry's name and
        /// description when no point is found, when the names differ, or when either coordinate
        /// differs by more than 1e-06; for example, a point renumbered from 12 to 15 at the same
        /// spot leaves "12" in the entry, so the entry is cleared.
        /// </summary>
        internal void ValidateCogoPoint(AdjustedResultViewModel vm)
        {

            //does the point still exist with the correct point number
            var cogoPoint = CogoTraverseMgr.GetCogoPointByLocation(vm.LocationPoint2d);
            if (cogoPoint == null)
            {
                vm.seIoPointNumOrName = string.Empty;
                vm.seIoPointDescription = string.Empty;
            }
            else
            {
                // A point with no name is compared by its number as text.
                string cogoPointName = string.IsNullOrEmpty(cogoPoint.PointName) ? cogoPoint.PointNumber.ToString() : cogoPoint.PointName;
                //did the point number or location change from the grid view
                if (cogoPointName != vm.seIoPointNumOrName
                    || Math.Abs(cogoPoint.Location.X - vm.LocationPoint2d.X) > 1e-06
                    || Math.Abs(cogoPoint.Location.Y - vm.LocationPoint2d.Y) > 1e-06)
                {
                    vm.seIoPointNumOrName = string.Empty;
                    vm.seIoPointDescription = string.Empty;
                    
                }
            }
        }


        internal void NotifyPropertyChanged_POC()
        {
            NotifyPropertyChanged("POC");
        }
        internal void NotifyPropertyChanged_POE()
        {
            NotifyPropertyChanged ("POE");        
        }
        internal void NotifyPropertyChanged_POB()
        {
            NotifyPropertyChanged ("POB");
        }
        public CogoPointInfo POC
        {
            get
            {
                return _poc;
            }
            set
            {
                _poc = value;
                NotifyPropertyChanged("POC");               
            }
        }

        public CogoPointInfo POE
        {
            get
            {
                if (CogoTraverseManager != null && CogoTraverseManager.SubSetInputResults != null && CogoTraverseManager.SubSetInputResults.Any())
                {
                    // The end point is the last non-side-shot entry, found and validated the same
                    // way as POB.
                    AdjustedResultViewModel poe = CogoTraverseManager.SubSetInputResults.Where(i => i.IsSideShot == false).Last();
                    ValidateCogoPoint(poe);
                    return poe.GetCogoPointInfo();
                }
                else
                {
                    return new CogoPointInfo("", new Point2d(double.NaN, double.NaN));
                }
            }
        }

        public List<string> AdjustmentsSelected
        {
            get
            {
                _adjustmentsSelected.Clear();
                // A new list of included rule names, in option order, is built on every read, so
                // _adjustmentsSelected is not what callers receive.
                return AdjustOptionData.AdjustOptions.ToList().Where(o => o.Included).Select(o => o.Rule.Name).ToList();
            }
        }
        /// <summary>
        /// The index and CanApply depend on which options are included, so they are notified
        /// together with the list.
        /// </summary>
        internal void NotifyPropertyChanged_AdjustmentsSelected()
        {
            NotifyPropertyChanged("AdjustmentsSelected");
            NotifyPropertyChanged("AdjustmentsSelectedIndex");
            NotifyPropertyChanged("CanApply");
        }

        public int AdjustmentsSelectedIndex
        {
            get
            {
                // When no selection is set, counts the included options before the first included
                // default; with Compass and Transit both included and Transit the default, the
                // index is 1. If no included option is the default, the count ends at the number
                // of included options, one past the last entry.
                if (_adjustmentsSelectedIndex == -1)
                {
                    _adjustmentsSelectedIndex = 0;
                    foreach (AdjustOption o in AdjustOptionData.AdjustOptions)
                    {
                        if (o.Included)
                        {
                            if (o.IsDefault)
                            {
                                break;
                            }
                            ++_adjustmentsSelectedIndex;
                        }
                    }
                }
                return _adjustmentsSelectedIndex;
            }
            set
            {
                if (_adjustmentsSelectedIndex != value)
                {
                    _adjustmentsSelectedIndex = value;
                    NotifyPropertyChanged("AdjustmentsSelectedIndex");
                    // A changed selection also redraws the transient preview.
                    NotifyPreviewUpdate();
                }
            }
        }

        public bool CanApply
        {
            get
            {
                // True only when the flag has been set to true and at least one option is
                // included.
                return (_canApply==true) && AdjustmentsSelected.Count>0;
            }
            set
            {
                _canApply = value;
                NotifyPropertyChanged("CanApply");
            }
        }

        /// <summary>
        /// Puts the selected adjustment's coordinates on the traverse's points in the drawing, and
        /// gives the message for the user.
        /// </summary>
        public string ApplyAdjustment()
        {
            if (!CanApply)
            {
                return Properties.Resources.APPLY_NO_INTEM;
            }

            // Uses the full InputResults together with the selected adjustment's results; when
            // nothing is selected, SelectedCogoAdjustResults is null.
            return CogoTraverseMgr.ApplyAdjustment(CogoTraverseManager.InputResults, SelectedCogoAdjustResults);
        }

        /// <summary>
        /// Writes the report of the selected adjustment, with the closure summary of the input
        /// stations, to the HTML file.
        /// </summary>
        public void WriteReport(string path)
        {
            // Stations are the non-side-shot locations in order; with no POC, the closure point is
            // POB's location. An open traverse also uses the observed and closure direction
            // angles.
            List<Point2d> stations = CogoTraverseManager.SubSetInputResults.Where(i => !i.IsSideShot).Select(i => i.LocationPoint2d).ToList();
            Point2d poc = POC == null ? POB.Location : POC.Location;
            CogoClosureSummary summary = IsOpenTraverse
                ? CogoClosureSummary.CalculateOpenClosureSummary(stations, poc, ObservedDirection.Angle, ClosureDirection.Angle)
                : CogoClosureSummary.CalculateClosedClosureSummary(stations, poc);
            CogoTraverseMgr.WriteReport(path, summary, SelectedCogoAdjustResults);
        }

        public ObservableCollection<AdjustedResultViewModel> InputResults
        {
            get
            {
                if (CogoTraverseManager == null)
                    return null;
                return CogoTraverseManager.InputResults;               
            }
        }

        public void NotifyClosureSummariesChanged()
        {
            NotifyPropertyChanged("ClosureSummaries");
        }

        public ObservableCollection<ClosureSummaryViewModel> ClosureSummaries
        {
            get
            {
                if (CogoTraverseManager == null)
                    return null;
                return CogoTraverseManager.ClosureSummaries;
            }
        }

        public CogoTraverseMgr CogoTraverseManager
        {
            get
            {
                if (_cogoTraverseMgr == null)
                {
                    // Created on first read with this view model, so the getter never returns
                    // null.
                    _cogoTraverseMgr = new CogoTraverseMgr(this);
                }
                return _cogoTraverseMgr;
            }
        }

        public void NewCogoTraverseMgr()
        {
            // Replaces the manager with a fresh one; no property change is raised here, so callers
            // refresh the bindings themselves.
            _cogoTraverseMgr = new CogoTraverseMgr(this);
        }
        
        
        /// <summary>
        /// Maps the position among included options to the position in the full option list, for
        /// example Compass (included), Transit (excluded), Crandall (included) with selected index
        /// 1 gives 2. Returns -1 when the selected index is past the last included option.
        /// </summary>
        private int GetRealIndex()
        {
            int nStartAt = AdjustmentsSelectedIndex;
            int nSelectedIndex = -1;
            int i = 0;
            var options = AdjustOptionData.AdjustOptions;
            for (int ii = 0; ii < options.Count; ii++)
            {
                if (options[ii].Included)
                {
                    if (i == nStartAt)
                    {
                        nSelectedIndex = ii;
                        break;
                    }
                    i++;
                }
            }
            return nSelectedIndex;
        }

        public CogoAdjustResults SelectedCogoAdjustResults
        {
            get
            {
                int nSelectedIndex = GetRealIndex();
                // The same real index addresses both AdjustedResultsCollection and AdjustOptions,
                // so both must hold one entry per rule in the same order.
                if (nSelectedIndex >= 0 && CogoTraverseManager != null && nSelectedIndex < CogoTraverseManager.AdjustedResultsCollection.Count)
                {
                    var realAdjustmentResults = CogoTraverseManager.AdjustedResultsCollection;
                    // Reading this property also colors the result with its option's color.
                    realAdjustmentResults[nSelectedIndex].BackgroudColor = AdjustOptionData.AdjustOptions[nSelectedIndex].Color;
                    return realAdjustmentResults[nSelectedIndex];
                }
                else
                {
                    return null;
                }
            }
        }

        public bool IsAngularBalance
        {
            get
            {
                return _isAngularBalance;
            }
            set
            {
                if (_isAngularBalance != value)
                {
                    _isAngularBalance = value;
                    NotifyPropertyChanged("IsAngularBalance");
                    // Toggling angular balance rebuilds the grid through the window, which must
                    // already be set.
                    _window.RefreshDataGridAfterInputChanged();
                }
            }
        }
        public string TraverseSource 
        {
            get
            {
                return _traverseSource;
            }
            set
            {
                if (_traverseSource != value)
                {
                    _traverseSource = value;
                    NotifyPropertyChanged("TraverseSource");
                }
            }
        }
                
        public void NotifyPropertyChanged_ObservedDirection()
        {
            NotifyPropertyChanged("ObservedDirection");
        }
        public CogoDirectionInfo ObservedDirection
        {
            get
            {
                return _observedDirection;
            }
            set
            {
                if (_observedDirection != value)
                {
                    _observedDirection = value;
                    // The grid is rebuilt only when angular balance is on, but the closure summary
                    // is rebuilt on every change.
                    if(IsAngularBalance)
                        _window.RefreshDataGridAfterInputChanged();
                    _window.BuildClosureSummary();
                    NotifyPropertyChanged("ObservedDirection");
                }
            }
        }
        public void NotifyPropertyChanged_ClosureDirection()
        {
            NotifyPropertyChanged("ClosureDirection");
        }
        public CogoDirectionInfo ClosureDirection
        {
            get
            {
                return _closureDirection;
            }
            set
            {
                if (_closureDirection != value)
                {
                    _closureDirection = value;
                    if(IsAngularBalance)
                    _window.RefreshDataGridAfterInputChanged();
                    _window.BuildClosureSummary();
                    NotifyPropertyChanged("ClosureDirection");
                }
            }
        }
        internal void ResetAdjustCurveParameters()
        {
            // Passes straight to the manager, which resets its curve adjustment parameters.
            CogoTraverseManager.SetAdjustCurveParameters();
        }

        public bool IsOpenTraverse
        {
            get
            {
                return _isOpenTraverse;
            }
            set
            {
                if (_isOpenTraverse != value)
                {
                    _isOpenTraverse = value;
                    NotifyPropertyChanged("IsOpenTraverse");
                }
            }
        }
    }
}
