#pragma warning disable CS1591, CS1573, CS1712

namespace Autodesk.AECC.Interop.Land
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values run 1 through 14 with no zero member. A default-initialized field therefore holds 0,
    /// which Enum.IsDefined reports as undefined and ToString prints as "0".
    /// </summary>
    [Guid("E9320221-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccAlignmentEntityType")]
    public enum AeccAlignmentEntityType 
    {
        /// <summary>
        /// Members are declared from highest to lowest value. Because each number is explicit,
        /// reordering these lines changes nothing, but editing a number changes what the interop
        /// peer receives.
        /// </summary>
        aeccSpiralSpiralGroup = 14,
        aeccSpiralCurveSpiralSpiralCurveSpiralGroup = 13,
        aeccSpiralCurveSpiralCurveSpiralGroup = 12,
        aeccCurveSpiralSpiralGroup = 11,
        aeccSpiralSpiralCurveGroup = 10,
        aeccCurveSpiralGroup = 9,
        aeccSpiralCurveGroup = 8,
        aeccTangentSpiralGroup = 7,
        aeccSpiralTangentGroup = 6,
        aeccSpiralTangentSpiralGroup = 5,
        aeccSpiralCurveSpiralGroup = 4,
        aeccSpiral = 3,
        aeccArc = 2,
        aeccTangent = 1,
    }
    
    /// <summary>
    /// aeccOK is 0, so a default-initialized variable already reads as aeccOK. Any nonzero result,
    /// such as 1 for aeccStationOutOfRange, differs from it.
    /// </summary>
    [Guid("E9320232-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccAlignmentReturnValue")]
    public enum AeccAlignmentReturnValue 
    {
        aeccStationOutOfRange = 1,
        aeccOK = 0,
    }
    
    /// <summary>
    /// There is no zero member, matching the 1-based numbering that most enums in this namespace
    /// use.
    /// </summary>
    [Guid("E9320255-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccAngleUnitType")]
    public enum AeccAngleUnitType 
    {
        aeccAngleUnitGrad = 3,
        aeccAngleUnitRadian = 2,
        aeccAngleUnitDegree = 1,
    }
    
    /// <summary>
    /// The values 1–7 are contiguous, yet a cast such as (AeccAreaUnitType)8 still compiles and
    /// yields an unnamed value, because nothing in the enum rejects out-of-range numbers.
    /// </summary>
    [Guid("E9320253-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccAreaUnitType")]
    public enum AeccAreaUnitType 
    {
        aeccAreaUnitSquareYard = 7,
        aeccAreaUnitSquareMile = 6,
        aeccAreaUnitSquareKilometer = 5,
        aeccAreaUnitHectare = 4,
        aeccAreaUnitAcre = 3,
        aeccAreaUnitSquareFoot = 2,
        aeccAreaUnitSquareMeter = 1,
    }
    
    /// <summary>
    /// The four quadrants are numbered 1 to 4, and 0 is not a member.
    /// </summary>
    [Guid("E9320265-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccBearingQuadrantType")]
    public enum AeccBearingQuadrantType 
    {
        aeccBearingQuadrantNorthWest = 4,
        aeccBearingQuadrantSouthWest = 3,
        aeccBearingQuadrantSouthEast = 2,
        aeccBearingQuadrantNorthEast = 1,
    }
    
    [Guid("E9320263-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccCapitalizationType")]
    public enum AeccCapitalizationType 
    {
        aeccCapitalizationTitleCaps = 4,
        aeccCapitalizationLowerCase = 3,
        aeccCapitalizationUpperCase = 2,
        aeccCapitalizationPreserveCase = 1,
    }
    
    /// <summary>
    /// The values 1–9 are contiguous, with meter at 1.
    /// </summary>
    [Guid("E9320252-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccCoordinateUnitType")]
    public enum AeccCoordinateUnitType 
    {
        aeccCoordinateUnitDecimeter = 9,
        aeccCoordinateUnitCentimeter = 8,
        aeccCoordinateUnitMillimeter = 7,
        aeccCoordinateUnitMile = 6,
        aeccCoordinateUnitYard = 5,
        aeccCoordinateUnitInch = 4,
        aeccCoordinateUnitFoot = 3,
        aeccCoordinateUnitKilometer = 2,
        aeccCoordinateUnitMeter = 1,
    }
    
    [Guid("E9320261-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccDirectionType")]
    public enum AeccDirectionType 
    {
        aeccDirectionShortNameSpaced = 4,
        aeccDirectionLongNameSpaced = 3,
        aeccDirectionShortName = 2,
        aeccDirectionLongName = 1,
    }
    
    /// <summary>
    /// Here feet is 1, while in AeccCoordinateUnitType meter is 1. Casting a drawing unit to a
    /// coordinate unit by number therefore turns aeccDrawingUnitFeet into aeccCoordinateUnitMeter,
    /// so map between these enums by member rather than by value.
    /// </summary>
    [Guid("E932026C-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccDrawingUnitType")]
    public enum AeccDrawingUnitType 
    {
        aeccDrawingUnitInches = 6,
        aeccDrawingUnitDecimeters = 5,
        aeccDrawingUnitCentimeters = 4,
        aeccDrawingUnitMillimeters = 3,
        aeccDrawingUnitMeters = 2,
        aeccDrawingUnitFeet = 1,
    }
    
    /// <summary>
    /// Only 1 and 2 are defined, so 0 or any other number is an unnamed value.
    /// </summary>
    [Guid("E9320491-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccFootToMeterConversionFlag")]
    public enum AeccFootToMeterConversionFlag 
    {
        aeccUseUsSurveyFoot = 2,
        aeccUseInternationalFoot = 1,
    }
    
    /// <summary>
    /// The four formats are numbered 1 to 4, with no zero member.
    /// </summary>
    [Guid("E9320260-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccFormatType")]
    public enum AeccFormatType 
    {
        aeccFormatDegreeMinuteSecondSpaced = 4,
        aeccFormatDegreeMinuteSecond = 3,
        aeccFormatDecimalDegreeMinuteSecond = 2,
        aeccFormatDecimal = 1,
    }
    
    [Guid("E9320233-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccGeometryPointType")]
    public enum AeccGeometryPointType 
    {
        /// <summary>
        /// aeccInvalidSuper is the only negative member. The rest fall in three bands: 257–265,
        /// 272–278 and 514–525. The numbers 266–271 and 520 have no name, and
        /// default(AeccGeometryPointType) is 0, which is neither a member nor equal to
        /// aeccInvalidSuper.
        /// </summary>
        aeccInvalidSuper = -1,
        aeccShoulderBreakOver = 525,
        aeccManual = 524,
        aeccReverseCrown = 523,
        aeccLowShoulderMatch = 522,
        aeccLevelCrown = 521,
        aeccEndNormalCrown = 519,
        aeccEndNormalShoulder = 518,
        aeccEndFullSuper = 517,
        aeccBeginFullSuper = 516,
        aeccBeginNormalShoulder = 515,
        aeccBeginNormalCrown = 514,
        aeccSPI = 278,
        aeccCPI = 277,
        aeccPI = 276,
        aeccSpiralRevSpiral = 275,
        aeccSpiralCompSpiral = 274,
        aeccSpiralCurve = 273,
        aeccCurveSpiral = 272,
        aeccSpiralLine = 265,
        aeccLineSpiral = 264,
        aeccCurveRevCurve = 263,
        aeccCurveCompCurve = 262,
        aeccCurveTan = 261,
        aeccTanCurve = 260,
        aeccTanTan = 259,
        aeccEndOfAlign = 258,
        aeccBegOfAlign = 257,
    }
    
    /// <summary>
    /// The four formats are numbered 1 to 4, with no zero member.
    /// </summary>
    [Guid("E9320268-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccGradeSlopeFormatType")]
    public enum AeccGradeSlopeFormatType 
    {
        aeccGradeSlopeFormatDecimal = 4,
        aeccGradeSlopeFormatRunRise = 3,
        aeccGradeSlopeFormatRiseRun = 2,
        aeccGradeSlopeFormatPercent = 1,
    }
    
    [Guid("E9320264-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccMeasurementType")]
    public enum AeccMeasurementType 
    {
        aeccMeasurementSouthAzimuth = 3,
        aeccMeasurementNorthAzimuth = 2,
        aeccMeasurementBearings = 1,
    }
    
    /// <summary>
    /// The values 1–4 are contiguous, and the default 0 matches none of them.
    /// </summary>
    [Guid("E9320222-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccProfilePVICurveType")]
    public enum AeccProfilePVICurveType 
    {
        aeccAsymmetric = 4,
        aeccParabola = 3,
        aeccProfileArc = 2,
        aeccProfileTangent = 1,
    }
    
    /// <summary>
    /// The values 1–3 are contiguous, and the default 0 matches none of them.
    /// </summary>
    [Guid("E9320242-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccProfileType")]
    public enum AeccProfileType 
    {
        aeccSuperimposed = 3,
        aeccFinishedGround = 2,
        aeccExistingGround = 1,
    }
    
    /// <summary>
    /// Only 1 and 2 are defined.
    /// </summary>
    [Guid("E932022D-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccProfileVerticalCurveType")]
    public enum AeccProfileVerticalCurveType 
    {
        aeccCrest = 2,
        aeccSag = 1,
    }
    
    /// <summary>
    /// The values 1–3 are contiguous, and the default 0 matches none of them.
    /// </summary>
    [Guid("E932024F-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccRoundingType")]
    public enum AeccRoundingType 
    {
        aeccRoundingTruncate = 3,
        aeccRoundingUp = 2,
        aeccRoundingNormal = 1,
    }
    
    /// <summary>
    /// aeccSectionDataTIN is 0 and aeccSectionDataNotSet is 7. A default-initialized value
    /// therefore reads as TIN, not NotSet, so NotSet must be assigned explicitly when no data type
    /// is meant.
    /// </summary>
    [Guid("E932024B-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccSectionDataType")]
    public enum AeccSectionDataType 
    {
        aeccSectionDataNotSet = 7,
        aeccSectionDataGridSurface = 6,
        aeccSectionDataMaterial = 5,
        aeccSectionDataPipeNetwork = 4,
        aeccSectionDataCorridorSurface = 3,
        aeccSectionDataCorridor = 2,
        aeccSectionDataGrading = 1,
        aeccSectionDataTIN = 0,
    }
    
    /// <summary>
    /// The values are 1–3, and the default 0 matches none of them.
    /// </summary>
    [Guid("E9320250-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccSignType")]
    public enum AeccSignType 
    {
        aeccSignAlways = 3,
        aeccSignBracketNegative = 2,
        aeccSignNegative = 1,
    }
    
    [Guid("E932026A-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccStationDelimiterCharacterType")]
    public enum AeccStationDelimiterCharacterType 
    {
        /// <summary>
        /// aeccStationDelimiterAutomatic (3) is declared between 5 and 4, breaking the descending
        /// order of the other members. The explicit values still keep 1–5 intact.
        /// </summary>
        aeccStationDelimiterNone = 5,
        aeccStationDelimiterAutomatic = 3,
        aeccStationDelimiterUnderscore = 4,
        aeccStationDelimiterMinusSign = 2,
        aeccStationDelimiterPlusSign = 1,
    }
    
    [Guid("E932026B-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccStationDelimiterPositionType")]
    public enum AeccStationDelimiterPositionType 
    {
        /// <summary>
        /// The values are ordinal positions 1–5, not the numbers in the names: for example,
        /// aeccStationDelimiter1000 is 3, and casting 1000 to this type gives an unnamed value.
        /// </summary>
        aeccStationDelimiter100000 = 5,
        aeccStationDelimiter10000 = 4,
        aeccStationDelimiter1000 = 3,
        aeccStationDelimiter100 = 2,
        aeccStationDelimiter10 = 1,
    }
    
    /// <summary>
    /// The values 1–3 are contiguous, and the default 0 matches none of them.
    /// </summary>
    [Guid("E9320269-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccStationFormatType")]
    public enum AeccStationFormatType 
    {
        aeccStationIndexFormat = 3,
        aeccStationFormatDecimal = 2,
        aeccStationFormat = 1,
    }
    
    [Guid("E9320231-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccStationType")]
    public enum AeccStationType 
    {
        /// <summary>
        /// aeccAll is 0, the default value, so a freshly declared AeccStationType field already
        /// holds aeccAll.
        /// </summary>
        aeccPIPoint = 6,
        aeccSuperTransPoint = 5,
        aeccEquation = 4,
        aeccGeometryPoint = 3,
        aeccMinor = 2,
        aeccMajor = 1,
        aeccAll = 0,
    }
    
    /// <summary>
    /// These members use the prefix aecck rather than aecc. Code that parses or builds member names
    /// as strings must use them exactly as written.
    /// </summary>
    [Guid("E932023D-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccSurfaceType")]
    public enum AeccSurfaceType 
    {
        aecckTinVolumeSurface = 4,
        aecckGridVolumeSurface = 3,
        aecckTinSurface = 2,
        aecckGridSurface = 1,
    }
    
    /// <summary>
    /// Value 3 is skipped, since cubic yard is 4. Casting 3 to this type therefore gives an unnamed
    /// value.
    /// </summary>
    [Guid("E9320254-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier("E932008F-008B-4186-8DF9-3D5372B7DC57", "Autodesk.AECC.Interop.Land.AeccVolumeUnitType")]
    public enum AeccVolumeUnitType 
    {
        aeccVolumeUnitCubicYard = 4,
        aeccVolumeUnitCubicFoot = 2,
        aeccVolumeUnitCubicMeter = 1,
    }
}
