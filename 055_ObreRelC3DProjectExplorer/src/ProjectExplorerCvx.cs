/*
 * Holds the data for one cell or one triangle of a surface and turns it into text rows for a list
 * view. Which columns appear, and in what order, comes from the column set in the LayoutStyle
 * passed in. ToArray sends each applied column number through the private indexer. CompareTo and
 * ToListViewItem both build on that array, so sorting and display always see the same formatted
 * text. A record flagged as not valid keeps only its index column, and every other column is
 * blank.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using acApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using acAppServ = Autodesk.AutoCAD.ApplicationServices;
using acDbServ = Autodesk.AutoCAD.DatabaseServices;
using acRunTime = Autodesk.AutoCAD.Runtime;
using C3DApp = Autodesk.Civil.ApplicationServices;
using C3DCmd = Autodesk.Civil.DatabaseServices;
using geom = Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Describes one surface cell by four corner points, four edge slopes, a zero-based index, a
    /// validity flag and a filter status; the values are set by the caller and only formatted here.
    /// </summary>
    internal class CvxSurfaceCell : IDisposable
    {
        /// <summary>
        /// Makes a second Dispose call return at once.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When called through Dispose, resets the corner points to the default Point3d; the flag
        /// is set on either path, so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                VertexTlCoordinate = new geom.Point3d();
                VertexTrCoordinate = new geom.Point3d();
                VertexBlCoordinate = new geom.Point3d();
                VertexBrCoordinate = new geom.Point3d();
            }

            disposed = true;
        }

        /// <summary>
        /// Zero-based: column 0 shows CellIndex + 1, so a cell with index 0 is listed as "1".
        /// </summary>
        internal uint CellIndex { get; set; }
        internal geom.Point3d VertexTlCoordinate { get; set; }
        internal geom.Point3d VertexTrCoordinate { get; set; }
        internal geom.Point3d VertexBrCoordinate { get; set; }
        internal geom.Point3d VertexBlCoordinate { get; set; }
        internal double EdgeSlopeTop { get; set; }
        internal double EdgeSlopeRight { get; set; }
        internal double EdgeSlopeBottom { get; set; }
        internal double EdgeSlopeLeft { get; set; }
        /// <summary>
        /// When false, the indexer yields the index column only, and every other requested column
        /// comes back as an empty string.
        /// </summary>
        internal bool IsValid { get; set; }
        internal CvxFilterStatus FilterStatus { get; set; }

        /// <summary>
        /// Starts valid with the filter not applied; corners and slopes stay at their defaults
        /// until assigned.
        /// </summary>
        internal CvxSurfaceCell(uint index)
        {
            initialize(index);
        }

        private void initialize(uint index)
        {
            CellIndex = index;
            IsValid = true;
            FilterStatus = CvxFilterStatus.NotApplied;
        }

        /// <summary>
        /// Formats the full row of both cells on every call and compares the text at columnIndex
        /// with AlphanumericCompare. columnIndex is a position in the applied-column array, not a
        /// raw column number. An index past the array end throws IndexOutOfRangeException.
        /// </summary>
        internal int CompareTo(CvxSurfaceCell other, int columnIndex, LayoutStyle lStyle)
        {
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        /// <summary>
        /// The result has one entry per applied index, in the order AppliedIndexes gives. For
        /// example, {0, 5, 6} for cell 3 gives ["4", top-left X, top-left Y].
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] columns = lStyle.SurfaceCellDataColumns.AppliedIndexes;
            string[] items = new string[columns.Length];

            for (int i = 0; i < columns.Length; i++)
            {
                items[i] = this[columns[i], lStyle];
            }
            return items;
        }

        /// <summary>
        /// Passes the formatted row, the filter status, the greyed-out colour and the parameter
        /// indexes for the chosen edit mode to the shared list-view builder.
        /// </summary>
        internal ListViewItem ToListViewItem(LayoutStyle lStyle, PreferencesStyle pStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.SurfaceCellDataColumns;
            int[] paramsIndex = dataColumns.GetParameterIndexes(isEditable);
            return CvxListViewTools.CreateListViewItemForSurfaceCell(ToArray(lStyle), FilterStatus,
                pStyle.clrGrayedOut, pStyle, dataColumns, paramsIndex);
        }

        /// <summary>
        /// Maps raw column numbers 0–16 as follows: 0 is the index; 1–4 are the top, right, bottom
        /// and left slopes; 5–16 are X, Y, Z of the top-left, top-right, bottom-right and
        /// bottom-left corners. X and Y use the world format and Z the elevation format.
        /// InvariantCulture keeps the same decimal separator under any system locale, and numbers
        /// outside 0–16 give an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                if (IsValid)
                {
                    switch (i)
                    {
                        case 0:
                            return (CellIndex + 1).ToString();
                        case 1:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopeTop, lStyle);
                        case 2:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopeRight, lStyle);
                        case 3:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopeBottom, lStyle);
                        case 4:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopeLeft, lStyle);
                        case 5:
                            return VertexTlCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 6:
                            return VertexTlCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 7:
                            return VertexTlCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        case 8:
                            return VertexTrCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 9:
                            return VertexTrCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 10:
                            return VertexTrCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        case 11:
                            return VertexBrCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 12:
                            return VertexBrCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 13:
                            return VertexBrCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        case 14:
                            return VertexBlCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 15:
                            return VertexBlCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 16:
                            return VertexBlCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        default:
                            return string.Empty;
                    }
                }
                else
                {
                    // Even an invalid cell keeps its number, so it can still be identified and
                    // sorted in the list.
                    if (i == 0)
                        return (CellIndex + 1).ToString();
                    else
                        return string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Describes one surface triangle by three vertices, with per-edge values packed one edge per
    /// component into Point3d X, Y and Z.
    /// </summary>
    internal class CvxSurfaceTriangle : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                Vertex1Coordinate = new geom.Point3d();
                Vertex2Coordinate = new geom.Point3d();
                Vertex3Coordinate = new geom.Point3d();
                Edge2DLengths = new geom.Point3d();
                Edge3DLengths = new geom.Point3d();
                EdgeSlopes = new geom.Point3d(); ;
            }

            disposed = true;
        }

        /// <summary>
        /// Shown exactly as stored, with no +1 as cells use. It starts at 0, so the caller sets the
        /// number to display.
        /// </summary>
        internal uint TriangleDisplayedIndex { get; set; }
        internal geom.Point3d Vertex1Coordinate { get; set; }
        internal geom.Point3d Vertex2Coordinate { get; set; }
        internal geom.Point3d Vertex3Coordinate { get; set; }
        /// <summary>
        /// X, Y and Z hold the plan lengths of the three edges; Edge3DLengths and EdgeSlopes follow
        /// the same component-per-edge layout.
        /// </summary>
        internal geom.Point3d Edge2DLengths { get; set; }
        internal geom.Point3d Edge3DLengths { get; set; }
        internal geom.Point3d EdgeSlopes { get; set; }
        internal bool IsValid { get; set; }
        internal CvxFilterStatus FilterStatus { get; set; }

        /// <summary>
        /// Starts valid with displayed index 0 and the filter not applied.
        /// </summary>
        internal CvxSurfaceTriangle()
        {
            initialize();
        }

        private void initialize()
        {
            TriangleDisplayedIndex = 0;
            IsValid = true;
            FilterStatus = CvxFilterStatus.NotApplied;
        }

        /// <summary>
        /// Same text-based comparison as for cells. columnIndex is a position in this triangle's
        /// applied-column array.
        /// </summary>
        internal int CompareTo(CvxSurfaceTriangle other, int columnIndex, LayoutStyle lStyle)
        {
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        /// <summary>
        /// Uses the triangle column set, so its column numbers are independent of the cell
        /// numbering.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] columns = lStyle.SurfaceTriangleDataColumns.AppliedIndexes;
            string[] items = new string[columns.Length];

            for (int i = 0; i < columns.Length; i++)
            {
                items[i] = this[columns[i], lStyle];
            }
            return items;
        }

        internal ListViewItem ToListViewItem(LayoutStyle lStyle, PreferencesStyle pStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.SurfaceTriangleDataColumns;
            int[] paramsIndex = dataColumns.GetParameterIndexes(isEditable);
            return CvxListViewTools.CreateListViewItemForSurfaceTriangle(ToArray(lStyle), FilterStatus,
                pStyle.clrGrayedOut, pStyle, dataColumns, paramsIndex);
        }

        /// <summary>
        /// Maps raw column numbers 0–18 as follows: 0 is the index; 1–3 are the edge slopes; 4–12
        /// are X, Y, Z of vertices 1, 2 and 3; 13–15 are the 2D edge lengths; 16–18 are the 3D edge
        /// lengths. Lengths use the world format, not the elevation format. Any other number gives
        /// an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                if (IsValid)
                {
                    switch (i)
                    {
                        case 0:
                            return (TriangleDisplayedIndex).ToString();
                        case 1:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopes.X, lStyle);
                        case 2:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopes.Y, lStyle);
                        case 3:
                            return CvxUtilities.ConvertGradeToFormattedString(EdgeSlopes.Z, lStyle);
                        case 4:
                            return Vertex1Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 5:
                            return Vertex1Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 6:
                            return Vertex1Coordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        case 7:
                            return Vertex2Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 8:
                            return Vertex2Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 9:
                            return Vertex2Coordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        case 10:
                            return Vertex3Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 11:
                            return Vertex3Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 12:
                            return Vertex3Coordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                        case 13:
                            return Edge2DLengths.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 14:
                            return Edge2DLengths.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 15:
                            return Edge2DLengths.Z.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 16:
                            return Edge3DLengths.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 17:
                            return Edge3DLengths.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        case 18:
                            return Edge3DLengths.Z.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        default:
                            return string.Empty;
                    }
                }
                else
                {
                    // An invalid triangle still shows its displayed index, and every other column
                    // is blank.
                    if (i == 0)
                        return TriangleDisplayedIndex.ToString();
                    else
                        return string.Empty;
                }
            }
        }
    }
}
