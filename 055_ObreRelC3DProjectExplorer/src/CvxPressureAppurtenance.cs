/*
 * Holds one Civil 3D pressure appurtenance's values and formats them as text for list views and
 * column sorting. initialize gives each string property an empty value, Violations an empty array,
 * and Station and Offset NaN, so a new object can be displayed before it is filled in. The private
 * indexer turns a column number from 0 to 17 into text, and ToArray picks the columns listed in
 * PressureAppurtenanceDataColumns. CompareTo and ToListViewItem both work from that array.
 */
using System;
using System.Windows.Forms;

using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    // Used as a structure to contain Civil 3D pressure appurtenance data in a reusable class that has UI abilities.
    internal class CvxPressureAppurtenance : IDisposable
    {
        /// <summary>
        /// Guards Dispose so the reset runs only on the first call.
        /// </summary>
        private bool disposed;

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
                // Violations goes back to an empty array rather than null, so column 15 reads 0
                // after disposal.
                Violations = new string[0];
                ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                InsertionCoordinate = default(Autodesk.AutoCAD.Geometry.Point3d);
            }
            disposed = true;
        }

        internal string Name { get; set; }
        internal string Description { get; set; }
        internal string ObjectStyleName { get; set; }
        internal string RenderMaterial { get; set; }
        internal string NominalDiameterDescription { get; set; }
        /// <summary>
        /// Held as an int and cast to PressurePartType only when column 3 is formatted.
        /// </summary>
        internal int PartType { get; set; }
        internal Autodesk.AutoCAD.Geometry.Point3d InsertionCoordinate { get; set; }
        internal string ReferenceSurfaceName { get; set; }
        internal string ReferenceAlignmentName { get; set; }
        /// <summary>
        /// Station is not shown by any column; column 7 shows FormattedStationString instead.
        /// </summary>
        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }
        internal double Offset { get; set; }
        internal string PartDescription { get; set; }
        internal int Connections { get; set; }
        internal string AutoCADHandle { get; set; }
        internal int PropertySetCount { get; set; }
        /// <summary>
        /// Starts as an empty array. Its length is shown as column 15, and the array itself is
        /// passed to the list-view builder.
        /// </summary>
        internal string[] Violations { get; set; }
        internal Autodesk.AutoCAD.DatabaseServices.ObjectId ObjectId { get; set; }
        internal bool IsReferenceObject { get; set; }

        /// <summary>
        /// partType is stored as given; it is not checked against PressurePartType here.
        /// </summary>
        internal CvxPressureAppurtenance(Autodesk.AutoCAD.DatabaseServices.ObjectId oId, int partType)
        {
            initialize(oId, partType);
        }

        private void initialize(Autodesk.AutoCAD.DatabaseServices.ObjectId oId, int partType)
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
            Station = double.NaN;
            Offset = double.NaN;
        }

        // these are the main logic methods of this class, used either by list sorting operations, and also multiple UI display methods
        internal int CompareTo(CvxPressureAppurtenance other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex counts applied columns, not raw property numbers, and both sides rebuild
            // their full arrays on every call.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // Result position i matches the i-th column applied in the layout's
            // PressureAppurtenanceDataColumns.
            int[] appliedIndexes = lStyle.PressureAppurtenanceDataColumns.AppliedIndexes;
            string[] resultArray = new string[appliedIndexes.Length];
            for (int i = 0; i < appliedIndexes.Length; i++)
                resultArray[i] = this[appliedIndexes[i], lStyle];
            return resultArray;
        }
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.PressureAppurtenanceDataColumns;
            int[] editableParameterIndexes = dataColumns.GetParameterIndexes(isEditable);
            // Chooses one of two image indexes by IsReferenceObject alone. Unlike structures,
            // violations do not change the image here.
            int imgIndex = IsReferenceObject == true ? 160 : 156;
            // Uses the shared network-part builder, passing the name, handle, violations and
            // reference flag with the row values.
            return CvxListViewTools.CreateListViewItemForNetworkPart(ToArray(lStyle), pStyle, imgIndex, Violations, Name, AutoCADHandle, IsReferenceObject, dataColumns, editableParameterIndexes);
        }

        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // An empty name, style, alignment, surface or render material is shown
                        // with one of the layout's placeholder labels.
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
                        // Offset starts as NaN, so it goes through DoubleValueOrNaNToString, while
                        // the insertion coordinate is formatted directly with InvariantCulture.
                        return CvxUtilities.DoubleValueOrNaNToString(Offset, lStyle.StrWorldDisplayFormat);
                    case 9:
                        return InsertionCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 10:
                        return InsertionCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 11:
                        return InsertionCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 12:
                        return Connections.ToString();
                    case 13:
                        return CvxUtilities.NameToStringWithEmptyReplacement(RenderMaterial, lStyle.GenericLabelNone);
                    case 14:
                        return PartDescription;
                    case 15:
                        return Violations.Length.ToString();
                    case 16:
                        return PropertySetCount.ToString();
                    case 17:
                        return AutoCADHandle;
                    // Column numbers outside 0 to 17 give an empty cell.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
