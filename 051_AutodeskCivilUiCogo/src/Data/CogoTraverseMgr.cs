/*
 * Loads a traverse from a trv2 file into input rows and lets the caller pick a contiguous subset
 * of those rows. It can run an angular balance on the subset and then every adjustment rule on it.
 * From the results it builds the rows shown on screen and the closure summaries, and it can also
 * move drawing COGO points or write an HTML report. Shared state is the input row list, the subset
 * copy, the angular balance results, one result set per rule and the adjust options stored by
 * BuildAdjustedResultsCollection. Calls must come in order: a successful load sets the first
 * subset, then BuildAdjustedResultsCollection runs before InputAndAdjustedResults or either
 * closure summary builder, since those read the stored options.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo;
using Autodesk.Civil.Cogo.Traverse;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.UiCogo.TrvxFile;
using Autodesk.Civil.UiCogo.ViewModel;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.UiCogo.Properties;
using CivApp = Autodesk.Civil.ApplicationServices.CivilApplication;
namespace Autodesk.Civil.UiCogo.Data
{
    /// <summary>
    /// Holds the traverse state for one BalanceViewModel, and all calls on an instance share it.
    /// The static members are shared by every instance.
    /// </summary>
    public class CogoTraverseMgr
    {
        #region Member Variables
        /* From option dialog and reg.*/
        public static bool g_ARC_PI = true;
        /// <summary>
        /// These two static flags are copied from the option data by SetAdjustCurveParameters.
        /// LoadTrv2FileAndBuildInputResults reads them when it calls HandleArcItems, so a change on
        /// one instance affects the next load on any instance.
        /// </summary>
        public static bool g_ARC_PI_EXTENSION = true;

        /// <summary>
        /// The lowest count of non-side-shot rows accepted by SetSubSet, the load path,
        /// BuildAdjustedResultsCollection and the closed closure summary. The open closure summary
        /// only requires more than zero points.
        /// </summary>
        public static readonly int MIN_VALID_POINTS_NUM = 3;

        /// <summary>
        /// Static, so it is shared across instances. ConvertCogo2DataToAdjustedResult fills it with
        /// the point numbers that do not exist in the drawing, and BuildInputResults clears it
        /// before it converts rows and again after it reports them.
        /// </summary>
        private static HashSet<uint> notExistingPointNumSet = new HashSet<uint>();

        /// <summary>
        /// Stays null until BuildAdjustedResultsCollection stores it. InputAndAdjustedResults and
        /// both closure summary builders read its options to decide which rules are included.
        /// </summary>
        private AdjustOptionViewModel _adjustOptionViewModel;
        #endregion

        #region ViewModel
        /// <summary>
        /// Supplies the arc flags read by SetAdjustCurveParameters, the angular balance row colour
        /// and the IsOpenTraverse flag that a load resets.
        /// </summary>
        private BalanceViewModel balanceViewModel = null;
        /// <summary>
        /// ViewModel, Each time set the subset, recalculate
        /// </summary>
        private List<AdjustedResultViewModel> _ssInputResults = null;
        /// <summary>
        /// ViewModel, Each time set the subset, recalculate
        /// </summary>
        private CogoAngularBalanceResults _angularBalanceResults = null;
        /// <summary>
        /// ViewModel, original order as input. Use it to calculate distance , angle, etc...
        /// </summary>
        private CogoAdjustResults _inputResults = new CogoAdjustResults(null);
        /// <summary>
        /// ViewModel, Each time set the subset, recalculate
        /// </summary>
        private List<CogoAdjustResults> _ssAdjustedResultsCollection = new List<CogoAdjustResults>();
        /// <summary>
        /// ClosureSummary view model,
        /// </summary>
        private ObservableCollection<ClosureSummaryViewModel> _closureSummaries = null;


        /* From trv2 xml file, calculation type is provided. */
        private List<CogoTrvxItemBase> _lstRawTrvxItems = null;
        #endregion

        #region Member Funcs
        /// <summary>
        /// Copies the curve flags into the static fields, then creates one empty result set per
        /// rule, in the order CogoAdjustmentRuleManager.Rules lists them.
        /// </summary>
        public CogoTraverseMgr(BalanceViewModel balanceViewModelInput)
        {
            balanceViewModel = balanceViewModelInput;
            SetAdjustCurveParameters();

            _ssAdjustedResultsCollection.Clear();
            foreach (var rule in CogoAdjustmentRuleManager.Rules)
            {
                _ssAdjustedResultsCollection.Add(new CogoAdjustResults(rule));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Written only by the InputAndAdjustedResults getter. It holds the index in InputResults
        /// of the first subset row.
        /// </summary>
        public int SubsetStartIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Written only by the InputAndAdjustedResults getter. It holds the index in InputResults
        /// of the last subset row.
        /// </summary>
        public int SubsetEndIndex
        {
            get;
            set;
        }
        /// <summary>
        /// For scene UI view
        /// </summary>
        public ObservableCollection<AdjustedResultViewModel> InputAndAdjustedResults
        {
            // Builds the on-screen list by side. Each input row comes first, and for rows after
            // the subset start it is followed by the angular balance row and one row per included
            // rule. For example, with 5 input rows, a subset starting at index 1, angular balance
            // on and two rules included, rows 0 and 1 add one entry each and rows 2 to 4 add four
            // each, 14 entries in all.
            get
            {
                var result = new ObservableCollection<AdjustedResultViewModel>();
                var inputCount = InputResults.Count;
                if (inputCount == 0)
                {
                    return new ObservableCollection<AdjustedResultViewModel>();
                }
                // If the angular list or any rule list does not match the input length, the
                // indexes would not line up, so an empty list is returned.
                if (AngularBalanceResults != null && AngularBalanceResults.Count != inputCount)
                {
                    return result;
                }
                var adjustedResultSets = AdjustedResultsCollection.ToList();
                foreach (var adjustedResult in adjustedResultSets)
                {
                    if (adjustedResult.AdjustedResults.Count != inputCount)
                    {
                        return result;
                    }
                }
                // Needs a non-empty subset, because First and Last on a null or empty subset
                // cannot give a row.
                this.SubsetStartIndex = InputResults.IndexOf(SubSetInputResults.First());
                this.SubsetEndIndex = InputResults.IndexOf(SubSetInputResults.Last());
                for (int i = 0; i < inputCount; i++)
                {
                    result.Add(InputResults[i]);
                    // Side numbers are 1-based in input order and are copied onto the matching
                    // angular and rule rows, so all rows of one side carry the same number.
                    InputResults[i].SideNumber = (i + 1).ToString();
                    if (i <= SubsetStartIndex)
                    {// un-selected should be the same as input
                        continue;
                    }
                    if (AngularBalanceResults != null)
                    {
                        AngularBalanceResults[i].SideNumber = InputResults[i].SideNumber;
                        result.Add(AngularBalanceResults[i]);
                    }
                    // Keeps only the rules whose option is ticked. Single requires exactly one
                    // option whose rule name matches each result set's rule name.
                    foreach (var results in adjustedResultSets.Where(j => _adjustOptionViewModel.AdjustOptions.Single(k => k.Rule.Name == j.AdjustRuleName).Included))
                    {
                        results.AdjustedResults[i].SideNumber = InputResults[i].SideNumber;
                        result.Add(results.AdjustedResults[i]);
                    }
                }
                // Distinct drops entries that compare equal under the view model's equality,
                // keeping the first occurrence.
                return new ObservableCollection<AdjustedResultViewModel>(result.Distinct());
            }
        }

        /// <summary>
        /// Returns the live list. When BuildAdjustedResultsCollection finds the subset too small,
        /// the list object stays the same but its items are replaced by new empty result sets.
        /// </summary>
        public List<CogoAdjustResults> AdjustedResultsCollection
        {
            get
            {
                return _ssAdjustedResultsCollection;
            }
        }

        /// <summary>
        /// Rows in file order, built by BuildInputResults. The result set behind them was created
        /// with a null rule.
        /// </summary>
        public ObservableCollection<AdjustedResultViewModel> InputResults
        {
            get
            {
                return _inputResults.AdjustedResults;
            }
        }

        /// <summary>
        /// A copy of a range of InputResults. It is null until the first successful SetSubSet.
        /// </summary>
        internal List<AdjustedResultViewModel> SubSetInputResults
        {
            get
            {
                return _ssInputResults;
            }
        }

        /// <summary>
        /// Finds both rows by position in InputResults and takes the inclusive range between them,
        /// side shots included. For example, start at index 2 and end at index 6 gives 5 rows. If
        /// one of them is a side shot, 4 rows count, which passes the minimum of 3. On any failure
        /// the previous subset is kept.
        /// </summary>
        internal bool SetSubSet(AdjustedResultViewModel start, AdjustedResultViewModel end)
        {
            if (start == null || end == null)
            {
                return false;
            }

            if (InputResults == null || InputResults.Count == 0)
            {
                return false;
            }

            int st = InputResults.IndexOf(start);
            int ed = InputResults.IndexOf(end);
            if (st < 0 || ed < 0)
            {
                return false;
            }
            if (st > ed)
            {
                return false;
            }

            var newAverageList = InputResults.ToList().GetRange(st, ed - st + 1);
            if (CogoAdjustResults.ItemsCountWithoutSideShot(newAverageList) < MIN_VALID_POINTS_NUM)
            {
                return false;
            }

            _ssInputResults = newAverageList;

            return true;
        }

        /// <summary>
        /// should be input view model.
        /// </summary>
        internal AdjustedResultViewModel GetInputResultItem(Point2d pt, bool excludeSideShot = true, double tolerance = 0.0001)
        {
            if (InputResults == null || !InputResults.Any())
            {
                return null;
            }

            // Both the vector and the point tolerance of the AutoCAD Tolerance take the same
            // value.
            var tol = new Tolerance(tolerance, tolerance);
            IEnumerable<AdjustedResultViewModel> lstToFind = excludeSideShot
                    ? InputResults.Where(i => !(i.IsSideShot))
                    : InputResults;
            return lstToFind.FirstOrDefault(i => i.LocationPoint2d.IsEqualTo(pt, tol));
        }

        /// <summary>
        /// should be input view model.
        /// </summary>
        internal AdjustedResultViewModel GetNearestInputResultItem(Point2d pt, bool excludeSideShot = true)
        {
            if (InputResults == null || !InputResults.Any())
            {
                return null;
            }

            IEnumerable<AdjustedResultViewModel> lstToFind = excludeSideShot
                    ? InputResults.Where(i => !(i.IsSideShot))
                    : InputResults;
            return lstToFind.OrderBy(i => pt.GetDistanceTo(i.LocationPoint2d)).First();
        }

        /// <summary>
        /// Turns two picked locations into rows and then applies the same checks as the row
        /// overload. It fails if either location matches no non-side-shot row.
        /// </summary>
        internal bool SetSubSet(Point2d ptStart, Point2d ptEnd, double tolerance = 0.0001)
        {
            // Get view model item to meet orginal order here.
            AdjustedResultViewModel st = this.GetInputResultItem(ptStart, excludeSideShot: true, tolerance: tolerance);
            AdjustedResultViewModel ed = this.GetInputResultItem(ptEnd, excludeSideShot: true, tolerance: tolerance);
            if (st == null || ed == null)
            {
                return false;
            }

            return this.SetSubSet(st, ed);
        }

        /// <summary>
        /// The guard is true when InputResults exists but is empty, or when no subset has been set.
        /// The current subset end is kept and only the start moves. A start location that matches
        /// no row gives null, and SetSubSet rejects null.
        /// </summary>
        internal bool SetSubSetStart(Point2d ptStart, double tolerance = 0.0001)
        {
            if (!this.InputResults?.Any() == true || this.SubSetInputResults?.Any() != true)
            {
                return false;
            }

            AdjustedResultViewModel st = this.GetInputResultItem(ptStart, excludeSideShot: true, tolerance: tolerance);
            AdjustedResultViewModel ed = this.SubSetInputResults.Last();
            return this.SetSubSet(st, ed);
        }

        /// <summary>
        /// Keeps the current subset end and replaces the start with the given row. The result then
        /// goes through the checks in SetSubSet.
        /// </summary>
        internal bool SetSubSetStart(AdjustedResultViewModel start)
        {
            if (!this.InputResults?.Any() == true || this.SubSetInputResults?.Any() != true)
            {
                return false;
            }

            AdjustedResultViewModel ed = this.SubSetInputResults.Last();
            return this.SetSubSet(start, ed);
        }

        /// <summary>
        /// Keeps the current subset start and moves the end to the non-side-shot row at the picked
        /// location.
        /// </summary>
        internal bool SetSubSetEnd(Point2d ptEnd, double tolerance = 0.0001)
        {
            if (!this.InputResults?.Any() == true || this.SubSetInputResults?.Any() != true)
            {
                return false;
            }

            AdjustedResultViewModel st = this.SubSetInputResults.First();
            AdjustedResultViewModel ed = this.GetInputResultItem(ptEnd, excludeSideShot: true, tolerance: tolerance);
            return this.SetSubSet(st, ed);
        }

        /// <summary>
        /// Keeps the current subset start and uses the given row as the end.
        /// </summary>
        internal bool SetSubSetEnd(AdjustedResultViewModel end)
        {
            if (!this.InputResults?.Any() == true || this.SubSetInputResults?.Any() != true)
            {
                return false;
            }

            AdjustedResultViewModel st = this.SubSetInputResults.First();
            AdjustedResultViewModel ed = end;
            return this.SetSubSet(st, ed);
        }

        /// <summary>
        /// Spans the subset from the first non-side-shot row to the last one, so leading and
        /// trailing side shots are left out. This needs at least one non-side-shot row.
        /// </summary>
        public bool ResetSubset()
        {
            if (InputResults == null || !InputResults.Any())
            {
                return false;
            }

            List<AdjustedResultViewModel> lstVMsWithoutSideShot = InputResults.Where(i => !(i.IsSideShot)).ToList();
            var first = lstVMsWithoutSideShot.First();
            var last = lstVMsWithoutSideShot.Last();
            return this.SetSubSet(first, last);
        }

        /// <summary>
        /// View Model
        /// </summary>
        public ObservableCollection<AdjustedResultViewModel> AngularBalanceResults
        {
            // Null when angular balance was not requested, or was cleared by
            // BuildAdjustedResultsCollection.
            get
            {
                if (_angularBalanceResults == null)
                {
                    return null;
                }

                return _angularBalanceResults.AdjustedResults;
            }
        }

        /// <summary>
        /// Slices the angular rows at the same indexes as the subset. The start is the subset's
        /// first row index in InputResults and the count is the subset size, so a subset of input
        /// rows 2 to 5 gives angular rows 2 to 5. It assumes angular results exist and have as many
        /// rows as the input.
        /// </summary>
        private List<AdjustedResultViewModel> SubSetAngularBalanceResults
        {
            get
            {
                return _angularBalanceResults.AdjustedResults.ToList().GetRange(
                    this.InputResults.IndexOf(this.SubSetInputResults.First()),
                    this.SubSetInputResults.Count()).ToList();
            }
        }

        /// <summary>
        /// First, do angular balance if necessary
        ///     View model, used to show on UI
        /// Then, calculate according selected Adjust Rule.
        /// </summary>
        /// <param name="observeDirection"></param> OP "Direction"
        /// <param name="closureDirection"></param> To "Direction"
        public void BuildAdjustedResultsCollection(bool needAngularBalance, Point2d pob, Point2d poc, double observeDirection, double closureDirection, AdjustOptionViewModel adjustOp)
        {
            // Stored so that later calls to the display and closure summary builders see the same
            // included rules.
            _adjustOptionViewModel = adjustOp;
            // Cleared first, so that after the early return below AngularBalanceResults reads as
            // null.
            _angularBalanceResults = null;
            // When the subset is too small, the input list and every adjusted list are cleared,
            // and the rule collection is rebuilt with one empty result list per rule.
            if (CogoAdjustResults.ItemsCountWithoutSideShot(SubSetInputResults) < MIN_VALID_POINTS_NUM)
            {
                this.InputResults.Clear();
                foreach (var adjustedResults in _ssAdjustedResultsCollection)
                {
                    adjustedResults.AdjustedResults.Clear();
                }

                _ssAdjustedResultsCollection.Clear();
                foreach (var rule in CogoAdjustmentRuleManager.Rules)
                {
                    _ssAdjustedResultsCollection.Add(new CogoAdjustResults(rule));
                }
                return;
            }

            // Runs before the rules, because when it runs each rule adjusts the balanced rows
            // rather than the raw input.
            this.DoAngularBalance(needAngularBalance, pob, poc, observeDirection, closureDirection);

            foreach (var adjustedResult in _ssAdjustedResultsCollection)
            {
                // Without angular balance, each rule gets every input row, the subset, the
                // subset's non-side-shot locations and the closing point.
                if (_angularBalanceResults == null)
                {
                    List<Point2d> ptsToAdjust = GetPointsToBeAdjusted(SubSetInputResults);
                    adjustedResult.DoAdjust(InputResults, SubSetInputResults, ptsToAdjust, poc);
                }
                else
                {
                    // With angular balance, each rule works on the balanced rows, sliced at the
                    // same indexes as the subset.
                    List<AdjustedResultViewModel> angularBalanceResultSubset = SubSetAngularBalanceResults;
                    List<Point2d> ptsToAdjust = GetPointsAngularBalanced(angularBalanceResultSubset);
                    adjustedResult.DoAdjust(_angularBalanceResults.AdjustedResults, angularBalanceResultSubset, ptsToAdjust, poc);
                }
            }
        }

        public ObservableCollection<ClosureSummaryViewModel> ClosureSummaries
        {
            get
            {
                return _closureSummaries;
            }
        }

        /// <summary>
        /// Replaces the summaries on each call. The first is for the raw input, then the angular
        /// balance if any, then each included rule. If the subset has fewer than 3 non-side-shot
        /// points the collection stays empty. The rules are run again here through Adjust on plain
        /// points, not taken from AdjustedResultsCollection.
        /// </summary>
        public void BuildClosedClosureSummaryCollection(Point2d pob, Point2d poc)
        {
            _closureSummaries = new ObservableCollection<ClosureSummaryViewModel>();
            var lst2dInput = GetPointsToBeAdjusted(this._ssInputResults);
            if (lst2dInput == null || lst2dInput.Count < MIN_VALID_POINTS_NUM)
            {
                return;
            }

            //input, angular, default
            var closureCA = new ClosureSummaryViewModel(
                    Resources.STR_INPUT,
                    CogoClosureSummary.CalculateClosedClosureSummary(lst2dInput, poc));
            this._closureSummaries.Add(closureCA);

            if (this._angularBalanceResults != null)
            {
                var lst2dAngularBalance = this.GetPointsAngularBalanced(SubSetAngularBalanceResults);
                var closureCB = new ClosureSummaryViewModel(
                        Resources.STR_ANGULARBALANCE,
                        CogoClosureSummary.CalculateClosedClosureSummary(lst2dAngularBalance, poc)
                        );
                // The angular entry uses the colour from the option data, while each rule entry
                // below uses the colour of its own option.
                closureCB.BackgroundBrush = new System.Windows.Media.SolidColorBrush(this.balanceViewModel.AdjustOptionData.AngularColor);
                this._closureSummaries.Add(closureCB);
            }

            foreach (AdjustOption b in this._adjustOptionViewModel.AdjustOptions.Where(i => i.Included))
            {
                // With angular balance, the rules adjust the balanced points, not the raw ones.
                // The same list is rebuilt on each pass.
                if (this._angularBalanceResults != null)
                    lst2dInput = this.GetPointsAngularBalanced(SubSetAngularBalanceResults);
                var adjustRule = b.Rule;
                var lstX2dCalculated = adjustRule.Adjust(pob, poc, lst2dInput);
                // A rule that yields no result or fewer than 3 points gets no summary entry. The
                // loop goes on to the next rule.
                if (lstX2dCalculated == null || lstX2dCalculated.Count < MIN_VALID_POINTS_NUM)
                {
                    continue;
                }

                var closureCC = new ClosureSummaryViewModel(
                    adjustRule.Name,
                    CogoClosureSummary.CalculateClosedClosureSummary(lstX2dCalculated, poc)
                    );
                closureCC.BackgroundBrush = new System.Windows.Media.SolidColorBrush(b.Color);
                this._closureSummaries.Add(closureCC);
            }
        }

        /// <summary>
        /// Works like the closed version but uses the open-traverse summary, which also takes the
        /// observed and closing directions. Any non-empty point list is accepted, not only lists of
        /// 3 or more.
        /// </summary>
        public void BuildOpenClosureSummaryCollection(Point2d pob, Point2d poc, double ObserveDirection, double ClosureDirection)
        {
            _closureSummaries = new ObservableCollection<ClosureSummaryViewModel>();

            var lst2dInput = GetPointsToBeAdjusted(this._ssInputResults);
            if (lst2dInput == null || lst2dInput.Count <= 0)
            {
                return;
            }

            //input, angular, default
            var closureCA = new ClosureSummaryViewModel(Resources.STR_INPUT, CogoClosureSummary.CalculateOpenClosureSummary(lst2dInput, poc, ObserveDirection, ClosureDirection));
            this._closureSummaries.Add(closureCA);

            if (this.AngularBalanceResults != null)
            {
                var lst2dAngularBalance = this.GetPointsAngularBalanced(this.SubSetAngularBalanceResults);
                var closureCB = new ClosureSummaryViewModel(
                        Resources.STR_ANGULARBALANCE,
                        CogoClosureSummary.CalculateOpenClosureSummary(lst2dAngularBalance, poc, ObserveDirection, ClosureDirection)
                        );
                closureCB.BackgroundBrush = new System.Windows.Media.SolidColorBrush(this.balanceViewModel.AdjustOptionData.AngularColor);
                this._closureSummaries.Add(closureCB);
            }

            foreach (AdjustOption b in this._adjustOptionViewModel.AdjustOptions.Where(i => i.Included))
            {
                if (this._angularBalanceResults != null)
                    lst2dInput = this.GetPointsAngularBalanced(SubSetAngularBalanceResults);
                var adjustRule = b.Rule;
                var lstX2dCalculated = adjustRule.Adjust(pob, poc, lst2dInput);
                if (lstX2dCalculated == null || lstX2dCalculated.Count <= 0)
                {
                    continue;
                }

                var closure2dcc = new ClosureSummaryViewModel(adjustRule.Name, CogoClosureSummary.CalculateOpenClosureSummary(lstX2dCalculated, poc, ObserveDirection, ClosureDirection));

                // Only the rule with this exact name gets scale and rotation strings.
                if (adjustRule.Name == "Grant Line")
                {
                    CivilDocument doc = CivilApplication.ActiveDocument;
                    // The format string is built from the drawing's distance precision. A
                    // precision of 3 gives "{0:f3}", so a scale factor of 1.0002347 shows as
                    // 1.000.
                    closure2dcc.Scale = string.Format("{0:f" + doc.Settings.DrawingSettings.AmbientSettings.Distance.Precision.Value.ToString() + "}", adjustRule.ScaleFactor);
                    // Converts the rotation from radians to degrees at the drawing's angle
                    // precision. For example, 0.01 rad at precision 4 gives 0.5730 followed by "
                    // (d)".
                    closure2dcc.Rotation = string.Format("{0:f" + doc.Settings.DrawingSettings.AmbientSettings.Angle.Precision.Value.ToString() + "} (d)", adjustRule.DeltaRotation * 180 / Math.PI);
                }
                closure2dcc.BackgroundBrush = new System.Windows.Media.SolidColorBrush(b.Color);
                this._closureSummaries.Add(closure2dcc);
            }
        }

        /// <summary>
        /// Creates a fresh angular balance from the two directions on every call and adjusts the
        /// subset's non-side-shot locations toward the closing point. When no balance is wanted,
        /// the field is set to null.
        /// </summary>
        private void DoAngularBalance(bool needAngularBalance, Point2d pob, Point2d poc, double observeDirection, double closureDirection)
        {
            if (!needAngularBalance)
            {
                _angularBalanceResults = null;
                return;
            }

            this._angularBalanceResults = new CogoAngularBalanceResults(observeDirection, closureDirection);
            List<Point2d> ptsToAdjust = GetPointsToBeAdjusted(this.SubSetInputResults);
            this._angularBalanceResults.DoAdjust(this.InputResults, this.SubSetInputResults, ptsToAdjust, poc);
        }

        /// <summary>
        /// Returns false without a message if the file is missing or the import fails. Each load
        /// first marks the traverse as closed.
        /// </summary>
        public bool LoadTrv2FileAndBuildInputResults(string trv2File)
        {
            if (File.Exists(trv2File) == false)
                return false;

            this.balanceViewModel.IsOpenTraverse = false;
            var importer = new Cogo2Trv2FileImporter(trv2File);
            if (importer.DoImport())
            {
                // Raw items, arcs included, are kept in the field because
                // CalculateCurveClosureSummary works on them rather than on the arc-handled list.
                _lstRawTrvxItems = CogoTrvxItemBase.BuildTrvxListAndDoCalculation(importer.Cogo2Data);
                // The point count is checked before arc handling. BuildInputResults checks it
                // again afterwards, because splitting arcs and merging lines changes the count.
                if (ItemsCountWithoutSideShot(_lstRawTrvxItems) < MIN_VALID_POINTS_NUM)
                {
                    string msg = string.Format(Resources.TRVS_LESS_POINTS, trv2File);
                    MessageBox.Show(msg, Resources.TITLE_IMPORT_TRVX_FILE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                var lstModify_RawTrvxItems = HandleArcItems(_lstRawTrvxItems, g_ARC_PI, g_ARC_PI_EXTENSION);
                return this.BuildInputResults(lstModify_RawTrvxItems, trv2File);
            }
            return false;
        }

        /// <summary>
        /// With PI handling off, the input list is returned unchanged and the items are not
        /// relinked. Otherwise each arc is replaced by the lines from GetArcPILines, and every item
        /// is relinked to its predecessor in the new list. The optional second pass merges a line
        /// into the line before it when either line comes from an arc, both point the same way and
        /// neither is a side shot.
        /// </summary>
        private static List<CogoTrvxItemBase> HandleArcItems(List<CogoTrvxItemBase> lstRawTrvxItems, bool use_arc_pi, bool arc_pi_extension)
        {
            if (!use_arc_pi)
                return lstRawTrvxItems;
            var lstModify_TrvxItems = new List<CogoTrvxItemBase>();
            CogoTrvxItemBase previousTrvxItem = null;
            foreach (var trvxItem in lstRawTrvxItems)
            {
                var arc = trvxItem as CogoTrvxItemArc;
                if (arc != null)
                {
                    var lines = arc.GetArcPILines();    //PI-Start, End-PI
                    foreach (var line in lines)
                    {
                        line.SetPreviousTrvxItem(previousTrvxItem);
                        lstModify_TrvxItems.Add(line);
                        previousTrvxItem = line;
                    }
                    continue;
                }

                trvxItem.SetPreviousTrvxItem(previousTrvxItem);
                lstModify_TrvxItems.Add(trvxItem);
                previousTrvxItem = trvxItem;
            }
            if (!arc_pi_extension)
            {
                return lstModify_TrvxItems;
            }

            List<CogoTrvxItemBase> lstModify_ExtendLine = new List<CogoTrvxItemBase>();
            // The first item is copied unchanged. Merging starts with item 1 held as the pending
            // line and item 2 as the first candidate.
            lstModify_ExtendLine.Add(lstModify_TrvxItems[0]);

            var previousLine = lstModify_TrvxItems[1] as CogoTrvxItemLine;
            int count = lstModify_TrvxItems.Count;
            bool bIsSideShot = previousLine.IsSideShot; //Side shot's PreviousIsArc should always be false
            for (int i = 2; i < count; i++)
            {
                CogoTrvxItemLine currentExtendLine = null;
                var currentLine = lstModify_TrvxItems[i] as CogoTrvxItemLine;
                if (currentLine != null && !bIsSideShot && !currentLine.IsSideShot
                    && (previousLine.IsFromArc || currentLine.IsFromArc))
                {
                    // The two lines merge only when their start-to-end angles are equal under
                    // AngleEquals. For example, an arc's End-PI line at 45° followed by a 45° line
                    // becomes a single extended line.
                    if (DoubleExtensionClass.AngleEquals(previousLine.AngleFromStartToEnd, currentLine.AngleFromStartToEnd))
                    {
                        currentExtendLine = previousLine.Extend(currentLine);
                    }
                }

                // Keeps the side-shot flag in step with whichever line is held next, so a side
                // shot never merges with the line after it.
                bIsSideShot = currentLine.IsSideShot;

                // When there is no merge, the held line is written out and the current line
                // becomes the held one. After a merge the extended line stays held, so a third
                // line in the same direction can also merge into it.
                if (currentExtendLine == null)
                {
                    lstModify_ExtendLine.Add(previousLine);
                    previousLine = currentLine;
                }
                else
                {
                    previousLine = currentExtendLine;
                }

                // Writes out the line still held once the last item has been processed.
                if (i == count - 1)
                {
                    lstModify_ExtendLine.Add(previousLine);
                }
            }

            return lstModify_ExtendLine;
        }
        /// <summary>
        /// Counts only items that are not side shots. A null list counts as zero.
        /// </summary>
        public static int ItemsCountWithoutSideShot(IList<CogoTrvxItemBase> inputResults)
        {
            if (inputResults == null)
            {
                return 0;
            }

            return inputResults.Count(i => !(i.IsSideShot));
        }

        /// <summary>
        /// Creates one row per item, each linked to the row before it. The loop runs through every
        /// item even after one is invalid, so that all missing point numbers are collected. Missing
        /// points take priority over invalid data: the rows are cleared, a warning is shown and
        /// false is returned.
        /// </summary>
        private bool BuildInputResults(List<CogoTrvxItemBase> trvxItems, string trv2File)
        {
            if (ItemsCountWithoutSideShot(trvxItems) < MIN_VALID_POINTS_NUM)
            {
                string msg = string.Format(Resources.TRVS_LESS_POINTS, trv2File);
                MessageBox.Show(msg, Resources.TITLE_IMPORT_TRVX_FILE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            bool bDataValid = true;
            this.InputResults.Clear();
            notExistingPointNumSet.Clear();
            AdjustedResultViewModel previous = null;
            foreach (var item in trvxItems)
            {
                AdjustedResultViewModel rstVM = new AdjustedResultViewModel(previous);
                previous = rstVM;
                this.InputResults.Add(rstVM);
                ConvertCogo2DataToAdjustedResult(item, rstVM);

                if (!item.IsDataValid())
                {
                    bDataValid = false;
                }
            }
            if (notExistingPointNumSet.Count > 0)
            {
                // Lists the missing numbers in the set's enumeration order: six at most, then "
                // ...". For example, the eight numbers 5, 8, 9, 12, 15, 20, 21, 30 give "5, 8, 9,
                // 12, 15, 20 ...". With exactly seven numbers the seventh is also replaced by "
                // ...".
                int count = 1;
                string lostPointsNumString = string.Empty;
                foreach (var num in notExistingPointNumSet)
                {
                    if (count <= 7)
                    {
                        if (string.IsNullOrEmpty(lostPointsNumString))
                        {
                            lostPointsNumString += num.ToString();
                        }
                        else
                        {
                            if (count <= 6)
                                lostPointsNumString += ", " + num.ToString();
                            else
                                lostPointsNumString += " ...";
                        }

                        count++;
                    }
                    else
                    {
                        break;
                    }
                }
                this.InputResults.Clear();
                string msg = string.Format(Resources.NO_POINT_NUM_IN_DRAWING, lostPointsNumString);
                MessageBox.Show(msg, Resources.TITLE_IMPORT_TRVX_FILE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                notExistingPointNumSet.Clear();
                return false;
            }
            if (bDataValid)
            {
                // The first subset runs from the first row to the last one, side shots included,
                // unlike ResetSubset. If SetSubSet fails, the load reports false.
                bDataValid &= this.SetSubSet(this.InputResults.First(), this.InputResults.Last());
            }
            else
            {
                // The existing subset list is emptied in place rather than replaced.
                this.InputResults.Clear();
                if (this.SubSetInputResults != null)
                    this.SubSetInputResults.Clear();
                string msg = string.Format(Resources.MSG_INVALID_TRVX_FILE, trv2File);
                MessageBox.Show(msg, Resources.TITLE_IMPORT_TRVX_FILE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bDataValid;
        }

        /// <summary>
        /// Copies the item's display fields onto the row and blanks the four delta strings.
        /// Northing and easting are formatted only when the point number exists. Otherwise the
        /// number is added to the shared missing set for BuildInputResults to report.
        /// </summary>
        private static void ConvertCogo2DataToAdjustedResult(CogoTrvxItemBase cogo2item, AdjustedResultViewModel adjustedResult)
        {
            adjustedResult.Type = cogo2item._type;
            adjustedResult.Bearing = cogo2item.Bearing;
            adjustedResult.Distance = cogo2item.Distance;
            adjustedResult.Location = cogo2item.Location;
            adjustedResult.LocationPoint2d = cogo2item._calculatedPoint;
            adjustedResult.DeltaX = string.Empty;
            adjustedResult.DeltaY = string.Empty;
            adjustedResult.DeltaAngle = string.Empty;
            adjustedResult.DeltaDistance = string.Empty;
            adjustedResult.seIoPointDescription = cogo2item._cogoPaletteData.seIoPointDescription;
            adjustedResult.seIoPointNumOrName = cogo2item._cogoPaletteData.seIoPointNumOrName;
            adjustedResult.seIoTBD = cogo2item._cogoPaletteData.seIoTBD;

            if (cogo2item._existingPointNumber)
            {
                string northing = string.Empty;
                string easting = string.Empty;
                // The formatter takes X and Y and fills the easting first, then the northing.
                Autodesk.Civil.Cogo.AeccCogoOpUtils.FormatNorthingEasting(cogo2item._calculatedPoint.X, cogo2item._calculatedPoint.Y, ref easting, ref northing);
                adjustedResult.Northing = northing;
                adjustedResult.Easting = easting;
                adjustedResult.LocationPoint2d = cogo2item._calculatedPoint;
            }
            else
            {
                notExistingPointNumSet.Add(cogo2item._pointNumber);
            }
            // These are called last, after every field including LocationPoint2d has been set.
            adjustedResult.getOccupiedPoint();
            adjustedResult.getEndingPoint();
        }

        /// <summary>
        /// Returns the locations of the non-side-shot rows in list order, or an empty list for null
        /// or empty input.
        /// </summary>
        private static List<Point2d> GetPointsToBeAdjusted(IList<AdjustedResultViewModel> vms)
        {
            if (vms == null || !vms.Any())
            {
                return new List<Point2d>();
            }

            return vms.Where(i => !(i.IsSideShot)).Select(j => j.LocationPoint2d).ToList();
        }

        /// <summary>
        /// Has the same body as GetPointsToBeAdjusted and is applied to angular balance rows.
        /// </summary>
        private List<Point2d> GetPointsAngularBalanced(IList<AdjustedResultViewModel> vms)
        {
            if (vms == null || !vms.Any())
            {
                return new List<Point2d>();
            }

            return vms.Where(i => !(i.IsSideShot)).Select(j => j.LocationPoint2d).ToList();
        }

        /// <summary>
        /// Writes the static flags, so they affect the next load on any instance.
        /// </summary>
        internal void SetAdjustCurveParameters()
        {
            g_ARC_PI = balanceViewModel.AdjustOptionData.IsAtPISet;
            g_ARC_PI_EXTENSION = balanceViewModel.AdjustOptionData.IsExtendToPI;
        }
        #region ClosureSummary

        /// <summary>
        /// Returns the traverse length and the enclosed area from pob to poe, or null when the raw
        /// list is empty, either point is missing, pob does not come before poe, or the range holds
        /// no arc. It matches points with Point2d's == operator on the raw items kept before arc
        /// handling.
        /// </summary>
        internal Tuple<double, double> CalculateCurveClosureSummary(Point2d pob, Point2d poe, Point2d poc)
        {
            if (_lstRawTrvxItems == null || !_lstRawTrvxItems.Any())
            {
                return null;
            }

            //Note: must based on trvx file to calculate
            var pobItem = _lstRawTrvxItems.FirstOrDefault(i => i._calculatedPoint == pob);
            if (pobItem == null)
            {
                return null;
            }

            var poeItem = _lstRawTrvxItems.FirstOrDefault(i => i._calculatedPoint == poe);
            if (poeItem == null)
            {
                return null;
            }

            int start = _lstRawTrvxItems.IndexOf(pobItem);
            int end = _lstRawTrvxItems.IndexOf(poeItem);
            if (start >= end)
            {
                return null;
            }

            var setItem = _lstRawTrvxItems.GetRange(start, end - start + 1)
                .Where(i => !(i is CogoTrvxItemSideShot))
                .ToList();

            if (!setItem.Any(i => i is CogoTrvxItemArc))
            {
                return null;
            }

            double distance = 0.0;
            // Items after pob up to and including poe are summed. A line adds the distance from
            // its previous item's point to its own, and an arc adds its arc length. For example,
            // lines of 10 and 5 with an arc of 15.7 between them give 30.7. Side shots are
            // skipped.
            for (int i = start + 1; i < end + 1; i++)
            {
                var item = _lstRawTrvxItems[i];
                if ((item is CogoTrvxItemLine) && !(item is CogoTrvxItemSideShot))
                {
                    CogoTrvxItemBase preItem = item._previousTrvxItem;
                    Point2d prePoint = preItem._calculatedPoint;
                    Point2d point = item._calculatedPoint;
                    distance += prePoint.GetDistanceTo(point);
                }
                else if (item is CogoTrvxItemArc)
                {
                    distance += ((CogoTrvxItemArc)item).arcLength;
                }
            }

            var polylineArea = double.NaN;
            // Area is computed only when the start point equals the closing point. Otherwise it
            // stays NaN.
            if (pob == poc)
            {
                using (var polyLine = new Polyline())
                {
                    int i = 0;
                    // A polyline bulge describes the segment leaving a vertex, so the bulge goes
                    // on the vertex before each arc item.
                    for (int j = 0; j < setItem.Count() - 1; j++)
                    {
                        var location = setItem[j];
                        var nextLocation = setItem[j + 1];
                        var bulge = 0.0;
                        if (nextLocation is CogoTrvxItemArc)
                        {
                            CogoTrvxItemArc arc = (CogoTrvxItemArc)nextLocation;
                            bulge = arc.GetBulge();
                        }
                        polyLine.AddVertexAt(i++, location._calculatedPoint, bulge, default(double), default(double));
                    }
                    polyLine.AddVertexAt(i++, setItem.Last()._calculatedPoint, default(double), default(double), default(double));
                    // Adds the first point again so that the area covers the closed loop. The
                    // polyline stays in memory and is disposed by the using block.
                    polyLine.AddVertexAt(i, setItem.First()._calculatedPoint, default(double), default(double), default(double));
                    polylineArea = polyLine.Area;
                }
            }

            return new Tuple<double, double>(distance, polylineArea);
        }
        #endregion

        /// <summary>
        /// Scans every COGO point in the active drawing and returns the first whose X and Y both
        /// lie within 1e-6 of pt. It returns null when there is no document, no collection or no
        /// match.
        /// </summary>
        internal static CogoPoint GetCogoPointByLocation(Point2d pt)
        {
            CogoPoint rst = null;
            var doc = CivilApplication.ActiveDocument;
            if (doc != null)
            {
                CogoPointCollection pointCollection = doc.CogoPoints;
                if (pointCollection != null)
                {
                    // GetObject on an ObjectId needs an open transaction. This one is only read
                    // through and is aborted afterwards.
                    Transaction ta = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();
                    foreach (ObjectId id in pointCollection)
                    {
                        CogoPoint point = id.GetObject(OpenMode.ForRead) as CogoPoint;
                        if (point != null)
                        {
                            if (Math.Abs(point.Location.X - pt.X) < 1e-6 && Math.Abs(point.Location.Y - pt.Y) < 1e-6)
                            {
                                rst = point;
                                break;
                            }
                        }
                    }
                    ta.Abort();
                }
            }
            return rst;
        }

        /// <summary>
        /// Moves the COGO point at each input row's location to the same row of the adjustment, and
        /// gives the message for the user. Every point is found before any is moved, so a point moved
        /// onto another's input location is not found twice.
        /// </summary>
        public static string ApplyAdjustment(IList<AdjustedResultViewModel> inputResults, CogoAdjustResults adjustment)
        {
            if (adjustment == null)
            {
                return Resources.APPLY_SELECT_AN_ADJUSTMENT;
            }

            // Adjusted rows are matched to input rows by index, so the two counts must be equal.
            if (inputResults == null || !inputResults.Any() || adjustment.AdjustedResults.Count != inputResults.Count)
            {
                return Resources.APPLY_NO_INTEM;
            }

            List<CogoPoint> points = inputResults.Select(i => GetCogoPointByLocation(i.LocationPoint2d)).ToList();
            // Fails only when no row matched any point. Rows without a point are skipped below.
            if (points.All(p => p == null))
            {
                return Resources.APPLY_FAIL;
            }

            var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The points are opened again for write by ObjectId, because the objects found earlier
            // came from a transaction that was aborted. Writing needs the document lock and a new
            // transaction.
            using (document.LockDocument())
            using (Transaction ta = document.Database.TransactionManager.StartTransaction())
            {
                for (int i = 0; i < points.Count; i++)
                {
                    if (points[i] == null)
                    {
                        continue;
                    }

                    var point = (CogoPoint)ta.GetObject(points[i].ObjectId, OpenMode.ForWrite);
                    // X of the adjusted location goes to Easting and Y goes to Northing.
                    point.Easting = adjustment.AdjustedResults[i].LocationPoint2d.X;
                    point.Northing = adjustment.AdjustedResults[i].LocationPoint2d.Y;
                }
                ta.Commit();
            }
            return Resources.APPLY_OK;
        }

        /// <summary>
        /// Writes the adjustment report as an HTML file: the client, prepared-by and checked-by
        /// lines, the closure summary of the traverse before adjustment, the method and the rows
        /// of the adjusted traverse.
        /// </summary>
        public static void WriteReport(string path, CogoClosureSummary summary, CogoAdjustResults adjustment)
        {
            // Filled into the client line as an empty space for writing by hand. The prepared-by
            // and checked-by lines get empty strings instead.
            const string blank = "____________";
            var html = new StringBuilder();
            html.AppendLine("<html><head><title>" + WebUtility.HtmlEncode(Resources.STR_REPORT_TITLE) + "</title></head><body>");
            html.AppendLine("<h1>" + WebUtility.HtmlEncode(Resources.STR_REPORT_H1) + "</h1>");
            html.AppendLine("<p>" + string.Format(Resources.STR_REPORT_CLIENT, string.Empty, blank) + "</p>");
            html.AppendLine("<p>" + string.Format(Resources.STR_REPORT_PREPARED_BY, string.Empty, string.Empty) + "</p>");
            html.AppendLine("<p>" + string.Format(Resources.STR_REPORT_CHECKED, string.Empty, string.Empty) + "</p>");

            html.AppendLine("<h2>" + WebUtility.HtmlEncode(Resources.STR_REPORT_H2_CLOSURE_SUMMARY) + "</h2>");
            html.AppendLine(ReportLine(Resources.STR_REPORT_ADJUSTMENT_METHOD, adjustment.AdjustRuleName));
            html.AppendLine("<table border=\"1\"><tr>" + ReportCells("th", Resources.STR_REPORT_ERROR_DISTANCE, Resources.STR_REPORT_ERROR_DIRECTION) + "</tr>");
            html.AppendLine("<tr>" + ReportCells("td", summary.ErrorDistance.FormatDistance(), DoubleExtensionClass.ToACADBearing(summary.ErrorDirection)) + "</tr></table>");
            html.AppendLine(ReportLine(Resources.STR_REPORT_ANGULAR_MISCLOSURE, summary.AngularMisclosure.FormatAngle()));
            // Infinite precision shows the infinity text. Otherwise the value is rounded with
            // group separators, so 12345.6 shows as "1 : 12,346" in a culture that uses commas.
            html.AppendLine(ReportLine(Resources.STR_REPORT_PRECISION, double.IsInfinity(summary.Precision) ? Resources.STR_INFINITY : string.Format(@"1 : {0:n0}", summary.Precision)));
            // A NaN area shows the not-applicable text instead of a number.
            html.AppendLine(ReportLine(Resources.STR_REPORT_AREA, double.IsNaN(summary.Area) ? Resources.STR_REPORT_NA : summary.Area.FormatArea()));
            html.AppendLine(ReportLine(Resources.STR_REPORT_PERIMETER, summary.Perimeter.FormatDistance()));

            html.AppendLine("<h2>" + WebUtility.HtmlEncode(string.Format(Resources.STR_REPORT_ADJUSTED_TRAVERSE, " (" + adjustment.AdjustRuleName + ")")) + "</h2>");
            html.AppendLine("<table border=\"1\"><tr>" + ReportCells("th", Resources.STR_REPORT_SIDE, Resources.STR_REPORT_START_POINT, Resources.STR_REPORT_END_POINT,
                Resources.STR_REPORT_BEARING, Resources.STR_REPORT_DISTANCE, Resources.STR_REPORT_NORTHING, Resources.STR_REPORT_EASTING) + "</tr>");
            for (int i = 0; i < adjustment.AdjustedResults.Count; i++)
            {
                AdjustedResultViewModel row = adjustment.AdjustedResults[i];
                // The side column shows the 1-based row index followed by the row type.
                html.AppendLine("<tr>" + ReportCells("td", (i + 1) + " " + row.Type, row.OccupiedPoint, row.EndingPoint,
                    row.Bearing, row.Distance, row.Northing, row.Easting) + "</tr>");
            }
            html.AppendLine("</table>");
            html.AppendLine("</body></html>");
            // Overwrites any existing file at the path and writes UTF-8 without a byte order mark.
            File.WriteAllText(path, html.ToString());
        }

        /// <summary>
        /// Formats first and then encodes the whole line, so any markup in the resource text or the
        /// value is escaped.
        /// </summary>
        private static string ReportLine(string format, string value)
        {
            return "<p>" + WebUtility.HtmlEncode(string.Format(format, value)) + "</p>";
        }

        /// <summary>
        /// Wraps each value in the given tag, in argument order, and encodes each one. A null value
        /// gives an empty cell.
        /// </summary>
        private static string ReportCells(string tag, params string[] values)
        {
            return string.Concat(values.Select(v => "<" + tag + ">" + WebUtility.HtmlEncode(v) + "</" + tag + ">"));
        }
        #endregion
    }
}
