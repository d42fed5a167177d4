/*
 * Holds a snapshot of one block reference's values so that rows can be shown and sorted in a list
 * view without reading the drawing again. These values are name, insertion point, scale, rotation,
 * units, handle and property set count, plus a second group of "Compared" results. The constructor
 * sets neutral defaults and NaN compared values, and callers fill the properties afterwards.
 * ToArray turns the object into display strings by running the private indexer over the layout
 * style's applied column indexes. CompareTo and ToListViewItem both build on that array, so the
 * LayoutStyle, not this class, decides which values appear and in what order.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A wrapper class encapsulating relevant data from a BlockReference.
    /// This class may be used with UI tables and lists.
    /// It is designed to be efficient within sub-routines and requires caution when passed out of mid-level sub-routines.
    /// Because this class has no expensive objects, it will auto-garbage-collect when used locally.
    /// </summary>
    internal class CvxBlockReference : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call so that any later call returns at once and the reset runs
        /// only once.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The reset happens only when called from Dispose(); with disposing false the method just
        /// marks the object as disposed. The properties hold plain values, so the reset replaces
        /// them with defaults rather than releasing anything.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // After disposal the object no longer refers to a drawing entity; ObjectId.Null is
                // the unset id.
                ObjectId = ObjectId.Null;
                Coordinate = new Point3d();
                ScaleFactors = new Scale3d();
                ComparedXY = new Point2d();
            }

            disposed = true;
        }

        #region Properties
        internal string Name { get; set; }
        internal string AnonymousName { get; set; }
        internal Point3d Coordinate { get; set; }
        internal Scale3d ScaleFactors { get; set; }
        internal double Rotation { get; set; }
        internal double UnitFactor { get; set; }
        internal int BlockUnit { get; set; }
        internal string AutoCADHandle { get; set; }
        internal ObjectId ObjectId { get; set; }
        internal int PropertySetCount { get; set; }

        internal string ComparedName { get; set; }
        internal double ComparedStation { get; set; }
        internal string ComparedFormattedStationString { get; set; }
        internal Point2d ComparedXY { get; set; }
        internal double ComparedZ { get; set; }
        internal double ComparedOffsetXY { get; set; }
        internal double ComparedOffsetZ { get; set; }
        internal double ComparedSlope { get; set; }
        #endregion

        /// <summary>
        /// Only the ObjectId is known at construction; every other property gets a neutral default
        /// in initialize and must be filled in by the caller before the row is displayed.
        /// </summary>
        internal CvxBlockReference(ObjectId oId)
        {
            initialize(oId);
        }

        private void initialize(ObjectId oId)
        {
            ObjectId = oId;
            // Defaults to an unscaled block (1, 1, 1) and a unit factor of 1, so an object whose
            // values are never filled still shows an unscaled block.
            ScaleFactors = new Scale3d(1.0, 1.0, 1.0);
            UnitFactor = 1.0;
            // BlockUnit 0 is later cast to UnitsValue in indexer case 9.
            BlockUnit = 0;
            Name = string.Empty;
            AnonymousName = string.Empty;
            AutoCADHandle = string.Empty;

            InitializeComparedProperties();
        }

        /// <summary>
        /// Internal so the compared fields can be cleared again before a new comparison. Empty
        /// strings and NaN mark each value as not compared.
        /// </summary>
        internal void InitializeComparedProperties()
        {
            ComparedName = string.Empty;
            ComparedStation = double.NaN;
            ComparedFormattedStationString = string.Empty;
            ComparedXY = new Point2d(double.NaN, double.NaN);
            ComparedZ = double.NaN;
            ComparedOffsetXY = double.NaN;
            ComparedOffsetZ = double.NaN;
            ComparedSlope = double.NaN;
        }

        /// <summary>
        /// Performs an alphanumeric comparison between two blocks' particular property value.
        /// </summary>
        /// <param name="other">Another <see cref="CvxBlockReference"/> to use in the comparison.</param>
        /// <param name="columnIndex">Index of the column whose values are compared.</param>
        /// <returns>returns 0 if this string and strToCompare are equal, negative number if strB comes after strToCompare, 
        /// positive number if strB comes before strToCompare</returns>
        internal int CompareTo(CvxBlockReference other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex is a position in the array returned by ToArray, that is in the applied
            // columns, not an indexer case number. For example, with applied indexes {0, 3, 10},
            // columnIndex 1 compares the two Z texts. Both rows are formatted in full on every
            // call, and only formatted text is compared, so the display formats of lStyle affect
            // the order.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            // AppliedIndexes maps each output position to an indexer case. The returned array has
            // the same length and order, so a case missing from it is never produced.
            int[] dataColumnIndexes = lStyle.BlockReferenceDataColumns.AppliedIndexes;
            string[] retString = new string[dataColumnIndexes.Length];

            for (int i = 0; i < dataColumnIndexes.Length; i++)
                retString[i] = this[dataColumnIndexes[i], lStyle];

            return retString;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.BlockReferenceDataColumns;
            int[] indexes = dataColumns.GetParameterIndexes(isEditable);
            // The parameter indexes chosen by isEditable and the AutoCAD handle are passed to the
            // list item builder together with the strings.
            ListViewItem retListViewItem = CvxListViewTools.CreateListViewItemForBlockReference(ToArray(lStyle), pStyle, AutoCADHandle, dataColumns, indexes);

            return retListViewItem;
        }

        #region Internal Subroutines
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                // Case numbers are the fixed identifiers of each value, and the LayoutStyle column
                // definitions point at them, so renumbering a case changes which value every
                // configured column shows.
                switch (i)
                {
                    case 0:
                        return CvxUtilities.NameToStringWithEmptyReplacement(Name, lStyle.GenericLabelNone);
                    case 1:
                        // X and Y are formatted with InvariantCulture and the world format. Z goes
                        // through the NaN-aware helper with the elevation format and the whole
                        // lStyle.
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 2:
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 3:
                        return CvxUtilities.DoubleValueOrNaNToStringWithLabelNone(Coordinate.Z, lStyle.StrElevationDisplayFormat, lStyle);
                    case 4:
                        return ScaleFactors.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 5:
                        return ScaleFactors.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 6:
                        return CvxUtilities.DoubleValueOrNaNToStringWithLabelNone(ScaleFactors.Z, lStyle.StrElevationDisplayFormat, lStyle);
                    case 7:
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(Rotation, lStyle, false);
                    case 8:
                        return UnitFactor.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 9:
                        // The stored integer is cast to the AutoCAD UnitsValue enum before being
                        // localized; the default 0 from initialize is passed through unchanged.
                        return CvxLocalize.UnitsValueEnumToText((UnitsValue)BlockUnit);
                    case 10:
                        return AutoCADHandle;
                    case 11:
                        // int.ToString here gets no culture argument, unlike the coordinate cases
                        // above.
                        return PropertySetCount.ToString();

                    // Cases 12 to 19 read the Compared values, which stay empty or NaN until a
                    // comparison fills them.
                    case 12:
                        return ComparedName;
                    case 13:
                        return ComparedFormattedStationString;
                    case 14:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.X, lStyle.StrWorldDisplayFormat);
                    case 15:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.Y, lStyle.StrWorldDisplayFormat);
                    case 16:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 17:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetXY, lStyle.StrWorldDisplayFormat);
                    case 18:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 19:
                        return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);

                    case 20:
                        // AnonymousName sits at case 20, after the compared values, so it is shown
                        // only when a layout style applies that index.
                        return AnonymousName;

                    // Any index outside 0 to 20 gives an empty cell instead of an exception.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}
