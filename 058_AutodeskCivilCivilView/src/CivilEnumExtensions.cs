/*
 * Converts the civil API's enumeration values into the model's Civ enums. Most overloads pass the
 * value to ByName, which matches it by name. The two switch-based overloads handle values whose
 * names differ or that merge into one. Several source enums share one target,
 * CivAlignmentEntityConstraintType, so only those of their names present there carry over.
 */
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.CVE.Data.Civil;

namespace Autodesk.Civil.CivilView;

/// <summary>
/// Maps the civil layer's enumerations onto the model's: a value carries over by its name, and a
/// name the model lacks becomes the model's first (undefined) value.
/// </summary>
public static class CivilEnumExtensions
{
    /// <summary>
    /// value.ToString() gives the member's name, and Enum.TryParse matches it case-sensitively in
    /// T. A value with no name prints as digits, such as "7", which TryParse accepts as the number
    /// 7 even if T defines no 7. A name that T lacks gives default, the zero value of T.
    /// </summary>
    private static T ByName<T>(Enum value) where T : struct
    {
        return Enum.TryParse(value.ToString(), out T result) ? result : default;
    }

    public static CivAlignmentType Civilize(this AlignmentType value) => ByName<CivAlignmentType>(value);

    public static CivProfileType Civilize(this ProfileType value) => ByName<CivProfileType>(value);

    public static CivSweptShapeType Civilize(this SweptShapeType value) => ByName<CivSweptShapeType>(value);

    public static CivBoundingShapeType Civilize(this BoundingShapeType value) => ByName<CivBoundingShapeType>(value);

    public static CivPartType Civilize(this PartType value) => ByName<CivPartType>(value);

    public static CivFlowDirectionType Civilize(this FlowDirectionType value) => ByName<CivFlowDirectionType>(value);

    public static CivPipeSubEntityType Civilize(this PipeSubEntityType value) => ByName<CivPipeSubEntityType>(value);

    public static CivHoldOnResizeType Civilize(this HoldOnResizeType value) => ByName<CivHoldOnResizeType>(value);

    public static CivFlowDirectionMethodType Civilize(this FlowDirectionMethodType value) => ByName<CivFlowDirectionMethodType>(value);

    public static CivCorridorBaselineType Civilize(this BaselineType value) => ByName<CivCorridorBaselineType>(value);

    public static CivAlignmentEntityConstraintType Civilize(this AlignmentEntityConstraintType value) => ByName<CivAlignmentEntityConstraintType>(value);

    /// <summary>
    /// A parameter type maps into the constraint enum too; any of its names not found there gives
    /// the zero value.
    /// </summary>
    public static CivAlignmentEntityConstraintType Civilize(this AlignmentEntityParameterType value) => ByName<CivAlignmentEntityConstraintType>(value);

    public static CivAlignmentEntityConstraintType Civilize(this AlignmentConstraintType value)
    {
        switch (value)
        {
            // Both float cases become Floating, so which neighbour the entity floats on is not
            // kept.
            case AlignmentConstraintType.FloatOnNext:
            case AlignmentConstraintType.FloatOnPrevious:
                return CivAlignmentEntityConstraintType.Floating;
            default:
                // Every other constraint goes by name.
                return ByName<CivAlignmentEntityConstraintType>(value);
        }
    }

    public static CivAlignmentEntityConstraintType Civilize(this DirectionConstraintType value) => ByName<CivAlignmentEntityConstraintType>(value);

    public static CivAlignmentSpiralCurveType Civilize(this SpiralCurveType value) => ByName<CivAlignmentSpiralCurveType>(value);

    public static CivAlignmentSpiralDirectionType Civilize(this SpiralDirectionType value) => ByName<CivAlignmentSpiralDirectionType>(value);

    public static CivAlignmentSpiralDefinitionType Civilize(this SpiralType value) => ByName<CivAlignmentSpiralDefinitionType>(value);

    public static CivAlignmentCreationType Civilize(this AlignmentCreationModeType value) => ByName<CivAlignmentCreationType>(value);

    public static CivOffsetAlignmentLockType Civilize(this OffsetAlignmentLockType value) => ByName<CivOffsetAlignmentLockType>(value);

    public static CivProfileUpdateType Civilize(this UpdateModeType value) => ByName<CivProfileUpdateType>(value);

    /// <summary>
    /// The side enum maps onto HorizontalDirection by name, so only names the two share carry over.
    /// </summary>
    public static HorizontalDirection Civilize(this AlignmentSide value) => ByName<HorizontalDirection>(value);

    public static CivProfileEntityType Civilize(this ProfileEntityType value) => ByName<CivProfileEntityType>(value);

    public static CivProfileEntityVerticalCurveType Civilize(this VerticalCurveType value) => ByName<CivProfileEntityVerticalCurveType>(value);

    public static CivProfileEntityConstraintType Civilize(this ProfileEntityConstraintType value) => ByName<CivProfileEntityConstraintType>(value);

    public static CivProfileEntityVerticalConstraintType Civilize(this ProfileEntityVerticalConstraintType value) => ByName<CivProfileEntityVerticalConstraintType>(value);

    public static CivSubassemblyGeometryGenerateMode Civilize(this SubassemblyGeometryGenerateMode value)
    {
        switch (value)
        {
            // The names differ between the two enums, so each known value is mapped by hand
            // instead of through ByName.
            case SubassemblyGeometryGenerateMode.UseVBA:
                return CivSubassemblyGeometryGenerateMode.MacroBased;
            case SubassemblyGeometryGenerateMode.UseDotNet:
                return CivSubassemblyGeometryGenerateMode.DotNetCode;
            // Every other value becomes Undefined, whatever its name.
            default:
                return CivSubassemblyGeometryGenerateMode.Undefined;
        }
    }
}
