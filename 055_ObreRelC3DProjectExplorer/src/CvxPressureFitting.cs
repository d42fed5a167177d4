/*
 * Holds display-ready data for one pressure-network fitting and turns it into list-view rows. A
 * caller builds an instance from an object id and a part type. The constructor fills every text
 * field with an empty string and sets station, offset and both angles to NaN, and the caller then
 * sets the properties it has read. ToArray sends the layout style's selected column indexes
 * through the private indexer to get strings. CompareTo and ToListViewItem both use that array, so
 * column order, sorting and the displayed row share one mapping.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressureFitting : IDisposable
    {
        #region Miscellaneous ======================================================================

        /// <summary>
        /// Set by the first Dispose call, so any later call returns at once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// After this call the instance holds a null object id, no violations and an origin
        /// insertion point; its other properties keep their values.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Follows the standard dispose pattern: the state reset runs only when disposing is true,
        /// and with false only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                Violations = new string[0];
                ObjectId = ObjectId.Null;
                InsertionCoordinate = new Point3d();
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal string Name { get; set; }
        internal string Description { get; set; }
        internal string ObjectStyleName { get; set; }
        internal string RenderMaterial { get; set; }
        internal string NominalDiameterDescription { get; set; }
        /// <summary>
        /// Stored as an int and cast to PressurePartType only when the part type column is
        /// rendered.
        /// </summary>
        internal int PartType { get; set; }
        internal Point3d InsertionCoordinate { get; set; }
        internal string ReferenceSurfaceName { get; set; }
        internal string ReferenceAlignmentName { get; set; }
        /// <summary>
        /// The station column shows FormattedStationString, not this numeric value.
        /// </summary>
        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }
        internal double Offset { get; set; }
        internal double HorizontalAngle { get; set; }
        internal double VerticalAngle { get; set; }
        internal string PartDescription { get; set; }
        internal int Connections { get; set; }
        internal string AutoCADHandle { get; set; }
        internal int PropertySetCount { get; set; }
        /// <summary>
        /// Only the count appears as a column; the full array is passed to the list view helper for
        /// the row.
        /// </summary>
        internal string[] Violations { get; set; }
        internal ObjectId ObjectId { get; set; }
        internal bool IsReferenceObject { get; set; }

        #endregion

        #region Constructor, initializer ===========================================================

        /// <summary>
        /// Starts the fitting with the given id and part type; every other property gets its
        /// default from initialize.
        /// </summary>
        internal CvxPressureFitting(ObjectId oId, int partType)
        {
            initialize(oId, partType);
        }

        /// <summary>
        /// InsertionCoordinate and PropertySetCount are not set here, so they stay at their type
        /// defaults: the origin and zero.
        /// </summary>
        private void initialize(ObjectId oId, int partType)
        {
            ObjectId = oId;
            PartType = partType;
            Violations = new string[0];
            IsReferenceObject = false;
            FormattedStationString = string.Empty;
            Name = string.Empty;
            Description = string.Empty;
            ObjectStyleName = string.Empty;
            RenderMaterial = string.Empty;
            NominalDiameterDescription = string.Empty;
            PartDescription = string.Empty;
            ReferenceAlignmentName = string.Empty;
            ReferenceSurfaceName = string.Empty;
            AutoCADHandle = string.Empty;
            Connections = 0;
            // NaN marks a value that has not been read yet. The offset cell passes it through
            // DoubleValueOrNaNToString.
            Station = double.NaN;
            Offset = double.NaN;
            HorizontalAngle = double.NaN;
            VerticalAngle = double.NaN;
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// Compares this object with another object, specifying on which property comparison should occur.
        /// </summary>
        /// <param name="other">Other object for comparison.</param>
        /// <param name="columnIndex">Index of property for comparison.</param>
        /// <param name="lStyle">User configurations.</param>
        internal int CompareTo(CvxPressureFitting other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex is a position in the applied-column array, not a property index. With
            // AppliedIndexes {0, 9, 17}, columnIndex 1 compares the two X coordinates as strings.
            // Both full arrays are rebuilt on every call. An index at or past the applied count
            // throws IndexOutOfRangeException.
            return CvxUtilities.AlphanumericCompare(this.ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        /// <summary>
        /// Returns an array of string values based on which columns are selected for display by the user.
        /// </summary>
        /// <param name="lStyle">User configurations.</param>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // The output has one entry per applied index, in the same order. An index the indexer
            // does not handle gives an empty string, not an error.
            int[] appliedIndexes = lStyle.PressureFittingDataColumns.AppliedIndexes;
            string[] array = new string[appliedIndexes.Length];
            for (int i = 0; i < appliedIndexes.Length; i++)
                array[i] = this[appliedIndexes[i], lStyle];

            return array;
        }

        /// <summary>
        /// Returns a ListViewItem constructed from this part properties.
        /// </summary>
        /// <param name="pStyle">Extension configurations.</param>
        /// <param name="lStyle">User configurations.</param>
        /// <param name="isEditable">Indicates whether this PI type can accept changes.</param>
        /// <returns>An instance of ListViewItem containing column data relevant to an individual pressure fitting.</returns>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection lColumns = lStyle.PressureFittingDataColumns;
            // Which columns count as parameters depends on whether the row may be edited.
            int[] paramsArray = lColumns.GetParameterIndexes(isEditable);
            // Reference objects and local objects get different row type codes. The pipe run
            // sample rows use the same pair for fittings.
            int rowType = (IsReferenceObject) ? 159 : 155;

            return CvxListViewTools.CreateListViewItemForNetworkPart(ToArray(lStyle), pStyle, rowType, Violations,
                Name, AutoCADHandle, IsReferenceObject, lColumns, paramsArray);
        }

        #endregion

        #region Private properties =================================================================

        /// <summary>
        /// Maps a fixed property index from 0 to 19 to display text. These numbers are the values
        /// held in AppliedIndexes, so renumbering a case changes which property any layout listing
        /// that index shows.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // An empty name is replaced with the layout's no-name label; empty style,
                        // alignment, surface and material names get its none label instead.
                        return CvxUtilities.NameToStringWithEmptyReplacement(Name, lStyle.GenericLabelNoName);
                    case 1:
                        return Description;
                    case 2:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ObjectStyleName, lStyle.GenericLabelNone);
                    case 3:
                        return CvxLocalize.PressurePartTypeEnumToText((PressurePartType)PartType);
                    case 4:
                        return NominalDiameterDescription;
                    case 5:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceAlignmentName, lStyle.GenericLabelNone);
                    case 6:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceSurfaceName, lStyle.GenericLabelNone);
                    case 7:
                        return FormattedStationString;
                    case 8:
                        return CvxUtilities.DoubleValueOrNaNToString(Offset, lStyle.StrWorldDisplayFormat);
                    case 9:
                        // Coordinates are formatted directly with the invariant culture, so the
                        // decimal separator does not follow the user's locale. X and Y use the
                        // world format and Z uses the elevation format.
                        return InsertionCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 10:
                        return InsertionCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 11:
                        return InsertionCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 12:
                        // Angles are stored in radians and converted to text by the shared helper
                        // according to the layout style.
                        return CvxUtilities.ConvertLocalAngleInRadiansToFormattedString(HorizontalAngle, lStyle);
                    case 13:
                        return CvxUtilities.ConvertLocalAngleInRadiansToFormattedString(VerticalAngle, lStyle);
                    case 14:
                        return Connections.ToString();
                    case 15:
                        return CvxUtilities.NameToStringWithEmptyReplacement(RenderMaterial, lStyle.GenericLabelNone);
                    case 16:
                        return PartDescription;
                    case 17:
                        return Violations.Length.ToString();
                    case 18:
                        return PropertySetCount.ToString();
                    case 19:
                        return AutoCADHandle;
                }

                // Any index outside 0 to 19 gives an empty cell.
                return string.Empty;
            }
        }

        #endregion
    }
}
