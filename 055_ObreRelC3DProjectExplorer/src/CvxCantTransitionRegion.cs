/*
 * Holds one cant transition region and turns it into display rows, list view items, JSON and XML.
 * The constructor fills every value with a placeholder, and the caller sets the stations, points
 * and critical stations afterwards. Output goes through the private indexer, which maps a column
 * index from the layout style's cant curve data columns to a string. ToArray builds one row in the
 * order of the applied column indexes. ToJson and ToXml write that row and then the critical
 * stations sorted by station, but only when at least one critical station exists.
 */
using Autodesk.AutoCAD.Geometry;

using System;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxCantTransitionRegion : IDisposable
    {
        #region IDisposable Members
        private bool disposed = false;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call returns at once because of the disposed flag. The managed branch resets
        /// both points to the default zero Point2d and replaces CriticalStations with a new empty
        /// list, so ToJson and ToXml write nothing for a disposed region.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                // free managed resources
                this.StartPoint = default;
                this.EndPoint = default;
                this.CriticalStations = new();
            }

            this.disposed = true;
        }

        #endregion

        internal double StartStation { get; set; }
        internal double EndStation { get; set; }
        internal string FormattedStartStationString { get; set; }
        internal string FormattedEndStationString { get; set; }
        /// <summary>
        /// The absolute difference makes the order of the stations irrelevant: start 120.5 and end
        /// 80.5 give 40. The result is NaN while either station still holds its NaN placeholder.
        /// </summary>
        internal double Length { get { return (double.IsNaN(this.StartStation) || double.IsNaN(this.EndStation)) ? double.NaN : Math.Abs(this.EndStation - this.StartStation); } }
        internal Point2d StartPoint { get; set; }
        internal Point2d EndPoint { get; set; }
        internal CvxSuperelevationTransitionRegionType TransitionRegionType { get; set; }
        internal System.Collections.Generic.List<CvxCantCriticalStation> CriticalStations { get; set; }

        internal CvxCantTransitionRegion(CvxSuperelevationTransitionRegionType cvxTransitionRegionType)
        {
            this.initialize(cvxTransitionRegionType);
        }
        private void initialize(CvxSuperelevationTransitionRegionType cvxTransitionRegionType)
        {
            this.TransitionRegionType = cvxTransitionRegionType;

            // The stations start as NaN so that Length, and the length column built from it, stays
            // NaN until both ends are assigned.
            this.StartStation = double.NaN;
            this.EndStation = double.NaN;
            this.FormattedStartStationString = string.Empty;
            this.FormattedEndStationString = string.Empty;
            this.StartPoint = new Point2d(double.NaN, double.NaN);
            this.EndPoint = new Point2d(double.NaN, double.NaN);
            this.CriticalStations = new();
        }
        internal string[] ToArray(LayoutStyle lStyle, bool isIndented)
        {
            // The output array has one slot per applied column, in the style's order. For example,
            // applied indexes [0, 3] give the region type text followed by the formatted length.
            int[] dataFields = lStyle.CantCurveDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];

            for (int i = 0; i < dataFields.Length; i++)
            {
                strArr[i] = this[dataFields[i], lStyle, isIndented];
            }

            return strArr;
        }
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataCollection = lStyle.CantCurveDataColumns;
            int[] editableParameters = dataCollection.GetParameterIndexes(isEditable);

            return CvxListViewTools.CreateListViewItemForCantTransitionRegion(this, pStyle, lStyle, dataCollection, editableParameters);
        }
        /// <summary>
        /// Maps a cant curve column index to its text. isIndented affects only column 0. Columns 4
        /// to 10, 15 to 22 and any index outside the listed cases return an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle, bool isIndented]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // Indented rows get a single leading space. ToJson and ToXml pass false,
                        // so exported values carry no prefix.
                        string prefix = (isIndented == true) ? " " : string.Empty;
                        string tmp = CvxStringConversions.ConvertSuperelevationTransitionRegionType(this.TransitionRegionType, lStyle);
                        return prefix + tmp;
                    case 1:
                        return this.FormattedStartStationString;
                    case 2:
                        return this.FormattedEndStationString;
                    case 3:
                        return CvxUtilities.DoubleValueOrNaNToString(this.Length, lStyle.StrWorldDisplayFormat);
                    case 4:
                        return string.Empty;
                    case 5:
                        return string.Empty;                    
                    case 6:
                        return string.Empty;
                    case 7:
                        return string.Empty;
                    case 8:
                        return string.Empty;
                    case 9:
                        return string.Empty;
                    case 10:
                        return string.Empty;
                    case 11:
                        return CvxUtilities.DoubleValueOrNaNToString(this.StartPoint.X, lStyle.StrWorldDisplayFormat);
                    case 12:
                        return CvxUtilities.DoubleValueOrNaNToString(this.StartPoint.Y, lStyle.StrWorldDisplayFormat);
                    case 13:
                        return CvxUtilities.DoubleValueOrNaNToString(this.EndPoint.X, lStyle.StrWorldDisplayFormat);
                    case 14:
                        return CvxUtilities.DoubleValueOrNaNToString(this.EndPoint.Y, lStyle.StrWorldDisplayFormat);
                    case 15:
                        return string.Empty;
                    case 16:
                        return string.Empty;
                    case 17:
                        return string.Empty;
                    case 18:
                        return string.Empty;
                    case 19:
                        return string.Empty;
                    case 20:
                        return string.Empty;
                    case 21:
                        return string.Empty;
                    case 22:
                        return string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }
        internal void ToJson(Utf8JsonWriter jsonWriter, LayoutStyle lStyle, ReportStyle rStyle, string jsonTag)
        {
            // The property name is written only after this check. A region without critical
            // stations therefore leaves no key at all in the caller's JSON object, rather than an
            // empty object.
            if (this.CriticalStations.Count == 0)
                return;

            jsonWriter.WritePropertyName(jsonTag);
            jsonWriter.WriteStartObject();
            CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.CantCurveDataColumns, this.ToArray(lStyle, false), rStyle, lStyle);


            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.CantCriticalStations));
            jsonWriter.WriteStartArray();

            // OrderBy yields a sorted sequence without reordering CriticalStations itself.
            // Stations with equal values keep their list order because the LINQ sort is stable.
            foreach (var x in this.CriticalStations.OrderBy(x => x.Station))
                x.ToJson(jsonWriter, lStyle, rStyle);

            jsonWriter.WriteEndArray();

            jsonWriter.WriteEndObject();
        }

        internal void ToXml(XmlWriter xmlWriter, LayoutStyle lStyle, ReportStyle rStyle, CvxXmlKey xmlTag)
        {
            // Mirrors ToJson: an empty region writes no element, and otherwise the data row comes
            // before the sorted array of critical stations.
            if (this.CriticalStations.Count == 0)
                return;

            CvxXmlTools.WriteStartElement(xmlWriter, xmlTag);
            CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.CantCurveDataColumns, this.ToArray(lStyle, false), rStyle, lStyle);
            
            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.CantCriticalStations);
            foreach (var x in this.CriticalStations.OrderBy(x => x.Station))
                x.ToXml(xmlWriter, lStyle, rStyle);

            CvxXmlTools.WriteArrayEndElement(xmlWriter);

            CvxXmlTools.WriteEndElement(xmlWriter);
        }
    }
}
