/*
 * Holds the values sampled at one station along an alignment and turns them into a list-view row.
 * These include position, elevation, bearing, grade, cant figures and a group of values compared
 * against another named item. The constructor stores the alignment sub-entity and sets every other
 * value to NaN, empty or a "none" marker. A profile entity can be attached later through
 * SetProfileEntity, and HasProfileEntity decides whether the profile columns are filled. ToArray
 * and ToListViewItem choose their columns from the style according to AlignmentType, so different
 * alignment types can show different column sets.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using C3DCIVIL = Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxAlignmentStationSample : IDisposable
    {
        /// <summary>
        /// Set on the first Dispose(bool) call, so a repeated Dispose does nothing.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only resets the two points to their default value. Every other property keeps
        /// its value.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                ComparedXY = new Point2d();
                Coordinate = new Point2d();
            }
            disposed = true;
        }

        /// <summary>
        /// Zero-based; column 0 shows it plus one.
        /// </summary>
        internal int PointIndex { get; set; }
        internal Point2d Coordinate { get; set; }
        internal double Elevation { get; set; }
        internal double Station { get; set; }

        internal string FormattedDesignSpeed { get; set; }
        internal string FormattedStationString { get; set; }

        internal double InstantaneousAlignmentRadius { get; set; }
        internal double Bearing { get; set; }
        internal double Grade { get; set; }
        internal CvxAlignmentPointType AlignmentPointType { get; set; }
        internal CvxProfilePointType ProfilePointType { get; set; }

        internal string SampleLineGroupName { get; set; }
        internal string SampleLineName { get; set; }

        /// <summary>
        /// The indexer reads this sub-entity without a null check for ids 7, 8, 27 and 31–52, so it
        /// must be non-null whenever any of those columns is applied.
        /// </summary>
        internal CvxAlignmentSubEntity AlignmentSubEntity { get; set; }
        /// <summary>
        /// Private, and assigned only by SetProfileEntity. Outside code learns whether it is
        /// present through HasProfileEntity and ProfileEntityIndex.
        /// </summary>
        private CvxProfileEntity ProfileEntity { get; set; }
        /// <summary>
        /// The indexer reads ProfileEntity whenever this flag is true. It must therefore only be
        /// true after SetProfileEntity has stored a non-null entity, because setting it directly
        /// leaves ProfileEntity null.
        /// </summary>
        internal bool HasProfileEntity { get; set; }
        /// <summary>
        /// -1 means no profile entity. profileGradeToString tests this value, not HasProfileEntity,
        /// so the two must be kept in step.
        /// </summary>
        internal int ProfileEntityIndex { get; set; }
        internal CvxRailAlignmentPivotType RailAlignmentPivotType { get; set; }
        internal double AppliedCant { get; set; }
        internal double RailElevationDifferenceLeft { get; set; }
        internal double RailElevationDifferenceRight { get; set; }
        /// <summary>
        /// Selects which column collection the style returns in ToArray and ToListViewItem.
        /// </summary>
        internal C3DCIVIL.AlignmentType AlignmentType { get; set; }
        internal double LateralAcceleration { get; set; }
        internal double CantGradient { get; set; }
        internal double EquilibriumCant { get; set; }
        internal double EquilibriumCantGradient { get; set; }
        internal double EquilibriumCantVerticalSpeed { get; set; }
        internal double CantDeficiency { get; set; }
        internal double CantDeficiencyGradient { get; set; }
        internal double CantDeficiencyVerticalSpeed { get; set; }
        internal double CantRatio { get; set; }
        internal double CantJerk { get; set; }
        internal double VerticalSpeed { get; set; }

        /// <summary>
        /// The Compared* values form one group that InitializeComparedProperties resets together.
        /// </summary>
        internal string ComparedName { get; set; }
        internal double ComparedStation { get; set; }
        internal string ComparedFormattedStationString { get; set; }
        internal Point2d ComparedXY { get; set; }
        internal double ComparedZ { get; set; }
        internal double ComparedOffsetXY { get; set; }
        internal double ComparedOffsetZ { get; set; }
        internal double ComparedSlope { get; set; }

        internal CvxAlignmentStationSample(CvxAlignmentSubEntity alignmentSubEntity, C3DCIVIL.AlignmentType alignmentType)
        {
            Initialize(alignmentSubEntity, alignmentType);
        }

        /// <summary>
        /// NaN and empty strings mark values not yet computed. AlignmentSubEntity is the only value
        /// taken from outside here, so a new sample always starts with no profile entity and no
        /// comparison.
        /// </summary>
        private void Initialize(CvxAlignmentSubEntity alignmentSubEntity, C3DCIVIL.AlignmentType alignmentType)
        {
            AlignmentType = alignmentType;
            PointIndex = 0;
            Coordinate = new Point2d(double.NaN, double.NaN);
            Elevation = double.NaN;
            FormattedDesignSpeed = string.Empty;
            FormattedStationString = string.Empty;
            Grade = double.NaN;
            AlignmentPointType = CvxAlignmentPointType.None;
            ProfilePointType = CvxProfilePointType.None;
            SampleLineGroupName = string.Empty;
            SampleLineName = string.Empty;
            InstantaneousAlignmentRadius = double.NaN;
            AlignmentSubEntity = alignmentSubEntity;
            ProfileEntity = null;
            HasProfileEntity = false;
            // Matches HasProfileEntity false, so profileGradeToString returns empty until
            // SetProfileEntity runs.
            ProfileEntityIndex = -1;
            RailAlignmentPivotType = CvxRailAlignmentPivotType.None;
            AppliedCant = double.NaN;
            RailElevationDifferenceLeft = double.NaN;
            RailElevationDifferenceRight = double.NaN;
            LateralAcceleration = double.NaN;
            CantGradient = double.NaN;
            EquilibriumCant = double.NaN;
            EquilibriumCantGradient = double.NaN;
            EquilibriumCantVerticalSpeed = double.NaN;
            CantDeficiency = double.NaN;
            CantDeficiencyGradient = double.NaN;
            CantDeficiencyVerticalSpeed = double.NaN;
            CantRatio = double.NaN;
            CantJerk = double.NaN;
            VerticalSpeed = double.NaN;
            // Kept as a separate internal method so a caller can clear one comparison without
            // rebuilding the whole sample.
            InitializeComparedProperties();
        }

        /// <summary>
        /// Returns every Compared* value to its blank state: empty strings, NaN numbers and a NaN
        /// point.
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
        /// Keeps the entity, its index and the presence flag consistent in one call. The entity
        /// must be non-null: EntityIndex is read after ProfileEntity has already been assigned, so
        /// a null would throw with ProfileEntity overwritten and HasProfileEntity unchanged.
        /// </summary>
        internal void SetProfileEntity(CvxProfileEntity entity)
        {
            ProfileEntity = entity;
            ProfileEntityIndex = entity.EntityIndex;
            HasProfileEntity = true;
        }

        /// <summary>
        /// Shows Grade only when a profile entity index has been set. For example, with
        /// ProfileEntityIndex -1 the cell is empty even if Grade holds a number.
        /// </summary>
        private string profileGradeToString(LayoutStyle lStyle)
        {
            if (ProfileEntityIndex < 0) return string.Empty;
            return CvxUtilities.ConvertGradeToFormattedString(Grade, lStyle);
        }

        /// <summary>
        /// Has three outcomes: empty when there is no entity or its type is Unknown, the style's
        /// infinity label for a Tangent, and otherwise the entity's Radius in world format. The ||
        /// short-circuits, so ProfileEntity is never read when HasProfileEntity is false.
        /// </summary>
        private string profileRadiusToString(LayoutStyle lStyle)
        {
            if (!HasProfileEntity || ProfileEntity.EntityType == CvxProfileSubEntityType.Unknown)
                return string.Empty;

            if (ProfileEntity.EntityType == CvxProfileSubEntityType.Tangent)
                return lStyle.ProfileInfinityRadiusLabel;

            return CvxUtilities.DoubleValueOrNaNToString(ProfileEntity.Radius, lStyle.StrWorldDisplayFormat);
        }

        /// <summary>
        /// The column set comes from the style for this sample's AlignmentType. The array has one
        /// entry per applied id, in the style's order.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] iArray = lStyle.GetAlignmentStationDataColumns(AlignmentType).AppliedIndexes;
            string[] theArray = new string[iArray.Length];

            for (int i = 0; i < iArray.Length; i++)
            {
                theArray[i] = this[iArray[i], lStyle];
            }

            return theArray;
        }

        internal System.Windows.Forms.ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            // Looked up with the same AlignmentType as in ToArray, so the editable indexes match
            // the cells that ToArray produces.
            DataColumnCollection dataCols = lStyle.GetAlignmentStationDataColumns(AlignmentType);
            int[] editableIndexes = dataCols.GetParameterIndexes(isEditable);

            // The icon depends on both the alignment point type and the profile point type.
            int imageIndex = CvxListViewTools.SetAlignmentPointImageIndex(AlignmentPointType, ProfilePointType);
            // A row is bold for any alignment point type other than None or SampleLineStation. A
            // plain sampled station or a sample-line station therefore stays in normal weight,
            // while any other marked geometry point stands out.
            bool isBold = (AlignmentPointType != CvxAlignmentPointType.None &&
                           AlignmentPointType != CvxAlignmentPointType.SampleLineStation);

            return CvxListViewTools.CreateListViewItemForAlignmentStationSample(ToArray(lStyle), pStyle, imageIndex, isBold,
                dataCols, editableIndexes);
        }

        /// <summary>
        /// Maps column ids 0–72 to display text, and any other id returns an empty string.
        /// Profile-entity columns return empty when HasProfileEntity is false. Alignment sub-entity
        /// columns are read with no guard.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0: return (PointIndex + 1).ToString();
                    case 1: return FormattedStationString;
                    // X and Y are formatted directly with the world format and the invariant
                    // culture, not through a NaN helper like the other coordinates. The decimal
                    // separator therefore does not depend on the user's locale.
                    case 2: return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 3: return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    // Elevation, ComparedZ and ComparedOffsetZ use the elevation format.
                    // Horizontal lengths and offsets use the world format.
                    case 4: return CvxUtilities.DoubleValueOrNaNToString(Elevation, lStyle.StrElevationDisplayFormat);
                    case 5: return CvxUtilities.ConvertBearingInRadiansToFormattedString(Bearing, lStyle, false);
                    case 6: return CvxStringConversions.ConvertRadiusValueToString(InstantaneousAlignmentRadius, lStyle);
                    case 7: return CvxStringConversions.ConvertAlignmentEntityTypeToString(AlignmentSubEntity.ParentEntityType, lStyle);
                    case 8: return CvxStringConversions.ConvertAlignmentSubEntityTypeToString(AlignmentSubEntity.SubEntityType, lStyle);
                    case 9: return profileGradeToString(lStyle);
                    case 10: return profileRadiusToString(lStyle);
                    // With no profile entity the cell is left empty rather than showing a type
                    // name.
                    case 11: return HasProfileEntity ? CvxStringConversions.ConvertProfileEntityTypeToString(ProfileEntity.EntityType, lStyle) : string.Empty;
                    case 12: return CvxStringConversions.ConvertAlignmentPointCodeToString(AlignmentPointType, lStyle);
                    case 13: return CvxStringConversions.ConvertProfilePointCodeToString(ProfilePointType, lStyle);
                    case 14: return FormattedDesignSpeed;
                    case 15: return ComparedName;
                    case 16: return ComparedFormattedStationString;
                    case 17: return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.X, lStyle.StrWorldDisplayFormat);
                    case 18: return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.Y, lStyle.StrWorldDisplayFormat);
                    case 19: return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 20: return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetXY, lStyle.StrWorldDisplayFormat);
                    case 21: return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 22: return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);
                    case 23: return CvxStringConversions.ConvertRailAlignmentPivotType(RailAlignmentPivotType, lStyle);
                    // Cant amounts use the cant display format, which is separate from the world
                    // and elevation formats.
                    case 24: return CvxUtilities.CantDoubleValueOrNaNToString(AppliedCant, lStyle.StrCantDisplayFormat);
                    case 25: return CvxUtilities.CantDoubleValueOrNaNToString(RailElevationDifferenceLeft, lStyle.StrCantDisplayFormat);
                    case 26: return CvxUtilities.CantDoubleValueOrNaNToString(RailElevationDifferenceRight, lStyle.StrCantDisplayFormat);
                    case 27: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.Length, lStyle.StrWorldDisplayFormat);
                    case 28: return HasProfileEntity ? CvxUtilities.DoubleValueOrNaNToString(ProfileEntity.Length, lStyle.StrWorldDisplayFormat) : string.Empty;
                    case 29: return SampleLineGroupName;
                    case 30: return SampleLineName;
                    case 31: return AlignmentSubEntity.EntityIndexToString();
                    case 32: return CvxStringConversions.ConvertAlignmentEntityConstraintType(AlignmentSubEntity.ParentEntityConstraintType, lStyle);
                    case 33: return CvxStringConversions.ConvertAlignmentEntityParameterConstraintToString(
                        AlignmentSubEntity.ParentEntityParameterConstraintType, lStyle);
                    case 34: return CvxStringConversions.ConvertAlignmentSpiralTypeToString(AlignmentSubEntity.SpiralDefinition, lStyle);
                    case 35: return CvxStringConversions.ConvertAlignmentSpiralCurveTypeToString(AlignmentSubEntity.SpiralCurveType, lStyle);
                    case 36: return CvxUtilities.LocalRadiansValueOrNaNToString(AlignmentSubEntity.DeltaAngle, lStyle);
                    case 37: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.ChordLength, lStyle.StrWorldDisplayFormat);
                    case 38: return CvxUtilities.BearingValueOrNaNToString(AlignmentSubEntity.ChordDirection, lStyle);
                    case 39: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.MidOrdinate, lStyle.StrWorldDisplayFormat);
                    case 40: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.ExternalTangent, lStyle.StrWorldDisplayFormat);
                    case 41: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.ExternalSecant, lStyle.StrWorldDisplayFormat);
                    case 42: return CvxStringConversions.ConvertAlignmentSubEntityCompoundTypeToString(AlignmentSubEntity.Compound, lStyle);
                    case 43: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.ShortTan, lStyle.StrWorldDisplayFormat);
                    case 44: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.LongTan, lStyle.StrWorldDisplayFormat);
                    case 45: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.A, lStyle.StrWorldDisplayFormat);
                    case 46: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.P, lStyle.StrWorldDisplayFormat);
                    case 47: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.K, lStyle.StrWorldDisplayFormat);
                    case 48: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.A1_A2, lStyle.StrWorldDisplayFormat);
                    case 49: return CvxUtilities.DoubleValueOrNaNToString(AlignmentSubEntity.L1_L2, lStyle.StrWorldDisplayFormat);
                    case 50: return CvxUtilities.LocalDegreesValueOrNaNToString(AlignmentSubEntity.DegreeOfCurvature, lStyle);
                    // Ids 51 and 52 return the sub-entity's curve-group index strings as they are,
                    // with no formatting.
                    case 51: return AlignmentSubEntity.CurveGroupEntityIndex;
                    case 52: return AlignmentSubEntity.CurveGroupSubEntityIndex;
                    case 53: return HasProfileEntity ? ProfileEntity.EntityIndexToString() : string.Empty;
                    case 54: return HasProfileEntity ? CvxStringConversions.ConvertProfileEntityConstraintType(ProfileEntity.EntityConstraintType1, lStyle)
                        : string.Empty;
                    case 55: return HasProfileEntity ? CvxStringConversions.ConvertProfileEntityVerticalConstraintType(
                        ProfileEntity.EntityConstraintType2, lStyle)
                        : string.Empty;
                    case 56: return HasProfileEntity ? CvxUtilities.GradeValueOrNaNToString(ProfileEntity.GradeChange, lStyle) : string.Empty;
                    case 57: return HasProfileEntity ? CvxStringConversions.ConvertProfileCurveType(ProfileEntity.CurveType, lStyle) : string.Empty;
                    case 58: return HasProfileEntity ? CvxUtilities.DoubleValueOrNaNToString(ProfileEntity.K, lStyle.StrWorldDisplayFormat) : string.Empty;
                    case 59: return HasProfileEntity ? CvxUtilities.DoubleValueOrNaNToString(ProfileEntity.M, lStyle.StrWorldDisplayFormat) : string.Empty;
                    // The asymmetric lengths use the station display format, unlike the other
                    // profile lengths, which use the world format.
                    case 60: return HasProfileEntity ? CvxUtilities.DoubleValueOrNaNToString(ProfileEntity.AsymmetricLength1, lStyle.StrStationDisplayFormat)
                        : string.Empty;
                    case 61: return HasProfileEntity ? CvxUtilities.DoubleValueOrNaNToString(ProfileEntity.AsymmetricLength2, lStyle.StrStationDisplayFormat)
                        : string.Empty;
                    case 62: return CvxUtilities.CantAccelerationValueOrNaNToString(LateralAcceleration, lStyle.StrCantDisplayFormat);
                    case 63: return CvxUtilities.CantGradientValueOrNaNToString(CantGradient, lStyle);
                    case 64: return CvxUtilities.CantDoubleValueOrNaNToString(EquilibriumCant, lStyle.StrCantDisplayFormat);
                    case 65: return CvxUtilities.CantGradientValueOrNaNToString(EquilibriumCantGradient, lStyle);
                    case 66: return CvxUtilities.CantSpeedValueOrNaNToString(EquilibriumCantVerticalSpeed, lStyle.StrCantDisplayFormat);
                    case 67: return CvxUtilities.CantDoubleValueOrNaNToString(CantDeficiency, lStyle.StrCantDisplayFormat);
                    case 68: return CvxUtilities.CantGradientValueOrNaNToString(CantDeficiencyGradient, lStyle);
                    case 69: return CvxUtilities.CantSpeedValueOrNaNToString(CantDeficiencyVerticalSpeed, lStyle.StrCantDisplayFormat);
                    // The cant ratio is the one column formatted through NetApi, not through
                    // CvxUtilities or CvxStringConversions.
                    case 70: return NetApi.GetCantRatioString(CantRatio, lStyle);
                    case 71: return CvxUtilities.DoubleValueOrNaNToString(CantJerk, lStyle.StrCantDisplayFormat);
                    case 72: return CvxUtilities.CantSpeedValueOrNaNToString(VerticalSpeed, lStyle.StrCantDisplayFormat);
                    default: return string.Empty;
                }
            }
        }
    }
}
