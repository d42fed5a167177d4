/*
 * Holds one Civil 3D structure's values, with most dimensions already stored as text, and formats
 * them for list views and column sorting. initialize sets every text property to empty and
 * Violations to an empty array, while numeric values stay at their type defaults. The private
 * indexer turns a column number from 0 to 50 into text, and ToArray picks the columns listed in
 * StructureDataColumns. CompareTo and ToListViewItem build on that array. ToListViewItem also
 * chooses the row image from reference and violation state, and it edits the list of editable
 * parameters according to the surface adjustment mode.
 */
using System;
using System.Windows.Forms;

using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    // Used as a structure to contain Civil 3D structure data in a reusable class that has UI abilities.
    internal class CvxStructure : IDisposable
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
                // Only the coordinate, the violations and the ObjectId are reset; all other values
                // remain readable.
                Coordinate = default(Autodesk.AutoCAD.Geometry.Point2d);
                Violations = new string[0];
                ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            }
            disposed = true;
        }

        /* PROPERTIES
         * As indicated by ...(undefined), some properties cannot be obtained if the object has not been used at least once. 
         * It is difficult to know if the object has been placed prior to viewing the object in AEX. If the user clicks on FilterChanged button for example, one of 
         * the columns will be called which will evaluate a "never-been-placed" object for Station and will result to a "(undefined)" error string.
         * As a workaround, instead of a try/catch (which makes the program a little sluggish), the error strings are replaced by empty strings.
         */
        internal string StructureName { get; set; }
        internal string Description { get; set; }
        internal int PartType { get; set; }
        internal string PartSubType { get; set; }
        internal string Shape { get; set; }
        internal string StructureStyleName { get; set; }
        internal int ConnectedPipeCount { get; set; }
        internal Autodesk.AutoCAD.Geometry.Point2d Coordinate { get; set; }
        internal double RimElevation { get; set; }
        internal double SurfaceAdjustmentValue { get; set; }
        internal bool AutomaticSurfaceAdjustment { get; set; }
        internal double SurfaceElevation { get; set; }
        internal string ReferenceSurfaceName { get; set; }
        internal string ReferenceAlignmentName { get; set; }
        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }
        internal double Offset { get; set; }
        internal string RuleSetStyleName { get; set; }
        internal bool OverrideRuleSet { get; set; }
        internal string RenderMaterial { get; set; }
        /// <summary>
        /// Dimensions are kept as strings, so they are shown as given and sorted by the
        /// alphanumeric comparison rather than as numbers.
        /// </summary>
        internal string InnerWidth { get; set; }
        internal string InnerLength { get; set; }
        internal string OuterHeight { get; set; }
        internal string ConeHeight { get; set; }
        internal string RimToSumpHeight { get; set; }
        /// <summary>
        /// Held as an int and cast to StructureControlSumpType when column 23 is formatted.
        /// </summary>
        internal int ControlSumpBy { get; set; }
        internal double SumpDepth { get; set; }
        internal double SumpElevation { get; set; }
        internal string FloorThickness { get; set; }
        internal string WallThickness { get; set; }
        internal string HeadwallBaseThickness { get; set; }
        internal string HeadwallBaseWidth { get; set; }
        internal string Frame { get; set; }
        internal string FrameWidth { get; set; }
        internal string FrameHeight { get; set; }
        internal string FrameLength { get; set; }
        internal string Cover { get; set; }
        internal string Grate { get; set; }
        internal double RotationAngle { get; set; }
        internal string OuterLength { get; set; }
        internal string OuterWidth { get; set; }
        internal string VerticalPipeClearance { get; set; }
        internal string BarrelPipeClearance { get; set; }
        internal string BarrelHeight { get; set; }
        internal string SlabThickness { get; set; }
        internal string PartDescription { get; set; }
        internal string PartSizeName { get; set; }
        /// <summary>
        /// Derived from Violations, so it follows whatever array is currently assigned; it needs
        /// Violations to be non-null.
        /// </summary>
        internal int RuleViolationCount { get { return Violations.Length; } }
        internal string AutoCADHandle { get; set; }
        internal int PropertySetCount { get; set; }
        internal string[] Violations { get; set; }
        internal bool IsReferenceObject { get; set; }
        internal Autodesk.AutoCAD.DatabaseServices.ObjectId ObjectId { get; set; }
        /// <summary>
        /// Not set by initialize, so it stays null until the caller assigns the pipe names.
        /// </summary>
        internal string[] ConnectedPipeNames { get; set; }
        
        /// <summary>
        /// Only the ObjectId is given here; every other value is filled in by the caller after
        /// construction.
        /// </summary>
        internal CvxStructure(Autodesk.AutoCAD.DatabaseServices.ObjectId oId)
        {
            initialize(oId);
        }
        
        private void initialize(Autodesk.AutoCAD.DatabaseServices.ObjectId oId)
        {
            ObjectId = oId;
            // Starts empty rather than null, so RuleViolationCount and the image choice in
            // ToListViewItem can read its length straight away.
            Violations = new string[0];
            IsReferenceObject = false;
            StructureName = string.Empty;
            Description = string.Empty;
            PartSubType = string.Empty;
            Shape = string.Empty;
            StructureStyleName = string.Empty;
            ReferenceSurfaceName = string.Empty;
            ReferenceAlignmentName = string.Empty;
            FormattedStationString = string.Empty;
            RuleSetStyleName = string.Empty;
            RenderMaterial = string.Empty;
            InnerWidth = string.Empty;
            InnerLength = string.Empty;
            OuterHeight = string.Empty;
            ConeHeight = string.Empty;
            RimToSumpHeight = string.Empty;
            FloorThickness = string.Empty;
            WallThickness = string.Empty;
            HeadwallBaseThickness = string.Empty;
            HeadwallBaseWidth = string.Empty;
            Frame = string.Empty;
            FrameWidth = string.Empty;
            FrameHeight = string.Empty;
            FrameLength = string.Empty;
            Cover = string.Empty;
            Grate = string.Empty;
            OuterLength = string.Empty;
            OuterWidth = string.Empty;
            VerticalPipeClearance = string.Empty;
            BarrelPipeClearance = string.Empty;
            BarrelHeight = string.Empty;
            SlabThickness = string.Empty;
            PartDescription = string.Empty;
            PartSizeName = string.Empty;
            AutoCADHandle = string.Empty;
        }

        // these are the main logic methods of this class, used either by list sorting operations, and also multiple UI display methods
        internal int CompareTo(CvxStructure other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex is a position in the applied-column array. Both structures rebuild their
            // full arrays on every call, so the same lStyle must be passed for both.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // Result position i matches the i-th column applied in StructureDataColumns.
            int[] appliedIndexes = lStyle.StructureDataColumns.AppliedIndexes;
            string[] resultArray = new string[appliedIndexes.Length];
            for (int i = 0; i < appliedIndexes.Length; i++)
                resultArray[i] = this[appliedIndexes[i], lStyle];
            return resultArray;
        }
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, string acadHandle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.StructureDataColumns;
            int[] editableParameterIndexes = dataColumns.GetParameterIndexes(isEditable);
            // Image choice is 35 by default, 128 for a reference object, and 64 whenever there is
            // any violation. The violation check is applied last, so it wins over the reference
            // image; for example, a reference structure with two violations gets 64.
            int imgIndex = 35;
            imgIndex = IsReferenceObject == true ? 128 : imgIndex;
            imgIndex = Violations.Length == 0 ? imgIndex : 64;
            // Depending on the surface adjustment mode, one parameter index is turned into 0 in
            // the editable list before the item is built: 19 when automatic adjustment is on, and
            // 24 when it is off. For example, {5, 19, 24} becomes {5, 0, 24} with adjustment on
            // and {5, 19, 0} with it off.
            if (AutomaticSurfaceAdjustment == true)
            {
                for (int i = 0; i < editableParameterIndexes.Length; i++)
                    if (editableParameterIndexes[i] == 19) editableParameterIndexes[i] = 0;
            }
            else
            {
                for (int i = 0; i < editableParameterIndexes.Length; i++)
                    if (editableParameterIndexes[i] == 24) editableParameterIndexes[i] = 0;
            }
            // Uses the acadHandle argument, not the AutoCADHandle property, as the row's handle.
            return CvxListViewTools.CreateListViewItemForNetworkPart(ToArray(lStyle), pStyle, imgIndex, Violations, StructureName, acadHandle, IsReferenceObject, dataColumns, editableParameterIndexes);
        }
        
        /// <summary>
        /// Maps column numbers 0 to 50 to text, and any other number to an empty string. The
        /// numbering is fixed, while the layout decides which of these columns appear and in what
        /// order.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        return CvxUtilities.NameToStringWithEmptyReplacement(StructureName, lStyle.GenericLabelNoName);
                    case 1:
                        return Description;
                    case 2:
                        return StructureStyleName;
                    case 3:
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 4:
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 5:
                        return RimElevation.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 6:
                        // Connected pipe names are joined with a comma and a space into one cell.
                        return CvxUtilities.StringArrayToDelimitedStringForUI(ConnectedPipeNames, ", ");
                    case 7:
                        return ConnectedPipeCount.ToString();
                    case 8:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceSurfaceName, lStyle.GenericLabelNone);
                    case 9:
                        // Surface elevation is shown only when a reference surface is named;
                        // otherwise the cell is empty rather than showing the stored number.
                        return !string.IsNullOrEmpty(ReferenceSurfaceName) ? SurfaceElevation.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
                    case 10:
                        return CvxStringConversions.ConvertBooleanToString(AutomaticSurfaceAdjustment, lStyle);
                    case 11:
                        return SurfaceAdjustmentValue.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 12:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceAlignmentName, lStyle.GenericLabelNone);
                    case 13:
                        // Station and offset depend on a reference alignment in the same way:
                        // without one, both cells are empty.
                        return !string.IsNullOrEmpty(ReferenceAlignmentName) ? FormattedStationString : string.Empty;
                    case 14:
                        return !string.IsNullOrEmpty(ReferenceAlignmentName) ? Offset.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
                    case 15:
                        return RuleSetStyleName;
                    case 16:
                        return CvxStringConversions.ConvertBooleanToString(OverrideRuleSet, lStyle);
                    case 17:
                        return RenderMaterial;
                    case 18:
                        return InnerWidth;
                    case 19:
                        return InnerLength;
                    case 20:
                        return OuterHeight;
                    case 21:
                        return ConeHeight;
                    case 22:
                        return RimToSumpHeight;
                    case 23:
                        // The stored int is cast to StructureControlSumpType and turned into
                        // localized text.
                        return CvxLocalize.StructureControlSumpTypeEnumToText((StructureControlSumpType)ControlSumpBy);
                    case 24:
                        return SumpDepth.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 25:
                        return SumpElevation.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 26:
                        return FloorThickness;
                    case 27:
                        return WallThickness;
                    case 28:
                        return HeadwallBaseThickness;
                    case 29:
                        return HeadwallBaseWidth;
                    case 30:
                        return Frame;
                    case 31:
                        return FrameWidth;
                    case 32:
                        return FrameHeight;
                    case 33:
                        return FrameLength;
                    case 34:
                        return Cover;
                    case 35:
                        return Grate;
                    case 36:
                        // Rotation is formatted as a bearing from radians through the same
                        // converter the COGO point rotations use.
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(RotationAngle, lStyle, false);
                    case 37:
                        return OuterLength;
                    case 38:
                        return OuterWidth;
                    case 39:
                        return VerticalPipeClearance;
                    case 40:
                        return BarrelPipeClearance;
                    case 41:
                        return BarrelHeight;
                    case 42:
                        return SlabThickness;
                    case 43:
                        // PartType is cast to the Civil 3D PartType enum here, whereas the
                        // pressure class casts to PressurePartType.
                        return CvxLocalize.StructurePartTypeEnumToText((Autodesk.Civil.DatabaseServices.PartType)PartType);
                    case 44:
                        return PartSubType;
                    case 45:
                        return PartDescription;
                    case 46:
                        return PartSizeName;
                    case 47:
                        return Shape;
                    case 48:
                        // Shows the count of current violations, not their text.
                        return RuleViolationCount.ToString();
                    case 49:
                        return AutoCADHandle;
                    case 50:
                        return PropertySetCount.ToString();
                    // Unknown column numbers give an empty cell instead of an error.
                    default: return string.Empty;
                }
            }
        }
    }
}
