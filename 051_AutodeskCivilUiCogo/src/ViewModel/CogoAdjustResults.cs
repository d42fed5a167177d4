using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo;
using Autodesk.Civil.Cogo.Traverse;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    /// <summary>
    /// One set of rows in the balance grid: the input rows (no rule), or the rows that one
    /// adjustment rule gives. The rows run in input order, one for each input row, so the grid can
    /// list them side by side.
    /// </summary>
    public class CogoAdjustResults
    {
        private readonly CogoAdjustmentRuleBase _rule;
        private readonly ObservableCollection<AdjustedResultViewModel> _adjustedResults = new ObservableCollection<AdjustedResultViewModel>();
        private System.Drawing.Color _backgroudColor = System.Drawing.Color.White;

        public CogoAdjustResults(CogoAdjustmentRuleBase rule)
        {
            _rule = rule;
        }

        public CogoAdjustmentRuleBase Rule
        {
            get { return _rule; }
        }

        /// <summary>
        /// The rule's name; the input rows carry the input caption.
        /// </summary>
        public virtual string AdjustRuleName
        {
            get { return _rule == null ? Properties.Resources.STR_INPUT : _rule.Name; }
        }

        public ObservableCollection<AdjustedResultViewModel> AdjustedResults
        {
            get { return _adjustedResults; }
        }

        /// <summary>
        /// Row colour of this method in the grid and the preview.
        /// </summary>
        public System.Windows.Media.Color BackgroudColor
        {
            get { return _backgroudColor.ToWpfColor(); }
            set { _backgroudColor = value.ToWinformColor(); }
        }

        public static int ItemsCountWithoutSideShot(IList<AdjustedResultViewModel> results)
        {
            if (results == null)
            {
                return 0;
            }

            return results.Count(i => !(i.IsSideShot));
        }

        /// <summary>
        /// The stations of the subset, adjusted from the first one towards the closure point.
        /// </summary>
        protected virtual List<Point2d> AdjustPoints(List<Point2d> ptsToAdjust, Point2d poc)
        {
            return _rule.Adjust(ptsToAdjust.First(), poc, ptsToAdjust);
        }

        /// <summary>
        /// Rebuilds the rows from the given rows. Rows outside the subset are copied unchanged.
        /// Inside it, the stations take the adjusted points in order, and a side shot keeps its
        /// bearing and distance from its moved station. Each leg in the subset then gets its
        /// bearing, distance and coordinates again, with its changes against the given row. When
        /// the rule gives no points, the stations keep their places.
        /// </summary>
        public void DoAdjust(IList<AdjustedResultViewModel> inputResults, List<AdjustedResultViewModel> subset, List<Point2d> ptsToAdjust, Point2d poc)
        {
            _adjustedResults.Clear();
            if (inputResults == null || subset == null || !subset.Any() || ptsToAdjust == null || !ptsToAdjust.Any())
            {
                return;
            }

            List<Point2d> adjustedPoints = AdjustPoints(ptsToAdjust, poc);
            if (adjustedPoints == null || adjustedPoints.Count != ptsToAdjust.Count)
            {
                adjustedPoints = ptsToAdjust;
            }

            int first = inputResults.IndexOf(subset.First());
            int last = inputResults.IndexOf(subset.Last());
            int station = 0;
            AdjustedResultViewModel previous = null;
            for (int i = 0; i < inputResults.Count; i++)
            {
                AdjustedResultViewModel input = inputResults[i];
                AdjustedResultViewModel row = input.Clone(previous);
                row.Method = AdjustRuleName;
                previous = row;
                _adjustedResults.Add(row);

                if (i < first || i > last)
                {
                    continue;
                }

                if (input.IsSideShot)
                {
                    row.LocationPoint2d = row.OccupiedPoint2d + input.GetVectorByBearingDistance();
                    row.UpdateLikeSideShot = true;
                }
                else
                {
                    row.LocationPoint2d = adjustedPoints[station++];
                }

                UpdateRow(row, input, i > first);
            }
        }

        private static void UpdateRow(AdjustedResultViewModel row, AdjustedResultViewModel input, bool hasLeg)
        {
            string easting = string.Empty;
            string northing = string.Empty;
            AeccCogoOpUtils.FormatNorthingEasting(row.LocationPoint2d.X, row.LocationPoint2d.Y, ref easting, ref northing);
            row.Easting = easting;
            row.Northing = northing;

            uint pointNumber = 0;
            if (string.IsNullOrEmpty(input.Location) || !AeccCogoOpUtils.ParsePointNumber(input.Location, ref pointNumber))
            {
                row.Location = AeccCogoOpUtils.FormatNorthingEasting(row.LocationPoint2d.X, row.LocationPoint2d.Y);
            }

            Vector2d move = row.LocationPoint2d - input.LocationPoint2d;
            row.DeltaX = move.X.FormatDistance();
            row.DeltaY = move.Y.FormatDistance();

            if (hasLeg)
            {
                Vector2d leg = row.LocationPoint2d - row.OccupiedPoint2d;
                Vector2d inputLeg = input.LocationPoint2d - input.OccupiedPoint2d;
                row.Bearing = DoubleExtensionClass.ToACADBearing(leg.Angle);
                row.Distance = leg.Length.FormatDistance();
                row.DeltaDistance = (leg.Length - inputLeg.Length).FormatDistance();
                row.DeltaAngle = (leg.Angle - inputLeg.Angle).NormalizePi().FormatAngle();
            }

            // The point texts are worked out again from the moved location.
            row.EndingPoint = null;
            row.OccupiedPoint = null;
        }
    }
}
