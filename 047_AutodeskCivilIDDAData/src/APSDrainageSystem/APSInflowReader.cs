/*
 * Converts a Civil 3D catchment into an inflow element of the APS water analysis model and adds it
 * to a caller-supplied dictionary keyed by the catchment's GUID. ReadCatchment looks up that GUID
 * and builds a catchment component with its location, area, discharge reference and runoff
 * details, then wraps it in an inflow payload. ReadRunoffDetails picks one builder per runoff
 * method, and the SWMM builder also picks an infiltration model through ReadInfiltrationMethod.
 * Units are converted by extension methods such as ConvertValueToSeconds and ConvertValueToMm, and
 * an unmapped method value throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;


namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

/// <summary>
/// Reads catchment data and converts it to APS model format
/// </summary>
internal static class APSInflowReader
{
    /// <summary>
    /// Reads catchment data from AutoCAD and converts it to APS model format
    /// </summary>
    /// <param name="catchment">Catchment Entity read from ACAD</param>
    /// <param name="inflows">dictionary of APS CatchmentInflows</param>
    /// <param name="objectIdToGuid">dictionary of catchment ObjectId to GUID</param>
    public static void ReadCatchment(
        Catchment catchment,
        IDictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> inflows,
        in Dictionary<ObjectId, string> objectIdToGuid)
    {
        // A null catchment is looked up as ObjectId.Null, and the null check after it makes the
        // method return even if that key exists; a catchment with no GUID in objectIdToGuid is
        // skipped, so the map must be filled before catchments are read.
        if (!objectIdToGuid.TryGetValue(catchment?.ObjectId ?? ObjectId.Null,
                out var guid) || catchment == null)
        {
            return;
        }

        // The location is the first vertex of the 3D boundary polyline, converted to metres.
        var location3d = catchment.BoundaryPolyline3d[0];
        var location = APSMappingHelpers.ToAPSPoint3D(location3d);

        // Area2d is converted to square kilometres. If the discharge object has no entry in the
        // map, GetValueOrDefault still yields a reference, with an empty Id, so a missing target
        // does not stop the catchment from being read.
        var catchmentModel = new Autodesk_aec_water_component_catchment_1_0_1()
        {
            Name = catchment.Name,
            Location = location,
            Area = catchment.Area2d.ConvertValueToKm2(),
            DestinationReference = APSMappingHelpers.CreateReference(objectIdToGuid.GetValueOrDefault(catchment.ReferenceDischargeObjectId, "")),
            RunOffDetails = ReadRunoffDetails(catchment),
        };

        // The payload Id is the same GUID used as the dictionary key below.
        var apsCatchment = new Autodesk_aec_water_payload_elementSpec_inflow_1_0_0()
        {
            Id = guid,
        };

        apsCatchment.WaterInflow = new Autodesk_aec_water_component_catchment_1_0_1_infoObj()
        {
            Value = catchmentModel,
        };

        // With a standard Dictionary, Add throws if the GUID is already present, so each catchment
        // can be read into a given dictionary only once.
        inflows.Add(guid, apsCatchment);
    }

    private static RunOffDetails_infoObj_base ReadRunoffDetails(Catchment catchment)
    {
        // CncDotMethod is the value that produces SBUH details. Any other unlisted value throws
        // before anything is added to inflows, so that catchment is not recorded.
        return catchment.RunoffMethod switch
        {
            RunoffMethod.TimeOfConcentration => ReadTOCRunoff(catchment),
            RunoffMethod.Scs => ReadSCSRunoff(catchment),
            RunoffMethod.CncDotMethod => ReadSBUHRunoff(catchment),
            RunoffMethod.Swmm => ReadSWMMRunoff(catchment),
            RunoffMethod.RationalFormula => ReadRationalRunoff(catchment),
            RunoffMethod.ModifiedRationalFormula => ReadModifiedRationalRunoff(catchment),
            _ => throw new System.NotSupportedException($"Runoff method {catchment.RunoffMethod} is not supported"),
        };
    }

    private static Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj ReadTOCRunoff(Catchment catchment)
    {
        // Time of concentration is stored in seconds here. Urban creep is fixed at 0 and the
        // impervious percentage at 100, and the catchment's runoff coefficient becomes the summer
        // coefficient.
        var toc = new Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0()
        {
            UrbanCreep = 0.0,
            TimeOfConcentration = catchment.TimeOfConcentration.ConvertValueToSeconds(),
            ImperviousPercentage = 100.0,
            SummerRunoffCoefficient = catchment.RunoffCoefficient,
        };
        return new Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj()
        {
            Value = toc
        };
    }

    private static Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj ReadSCSRunoff(Catchment catchment)
    {
        // The shape type is compared by its enum name, so any value other than "Curvilinear"
        // becomes Linear.
        var shapeType = catchment.ShapeType.ToString();

        var stubSCS = new Autodesk_aec_water_runoffDetails_scs_1_0_0()
        {
            UrbanCreep = 0.0,
            TimeOfConcentration = catchment.TimeOfConcentration.ConvertValueToSeconds(),
            ImperviousPercentage = 0.0,
            PreviousCurveNumber = catchment.CompositeCurveNumber,
            ShapeType = shapeType == "Curvilinear" ? Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType.Curvilinear : Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType.Linear,
            ShapeFactor = catchment.ShapeFactor,
        };

        // Only one of the two abstraction fields is set: Volume sets the depth, converted to
        // millimetres. Every other abstraction type is treated as Ratio and sets the fraction. The
        // field that is not set keeps its default.
        var methodIsVolume = catchment.InitialAbstractionType == InitialAbstractionType.Volume;

        stubSCS.InitAbstractionType = methodIsVolume ? Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType.Volume : Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType.Ratio;
        if (methodIsVolume)
        {
            stubSCS.InitAbstractionDepth = catchment.InitialAbstractionDepth.ConvertValueToMm();
        }
        else
        {
            stubSCS.InitAbstractionFraction = catchment.InitialAbstractionFraction;
        }

        return new Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj()
        {
            Value = stubSCS,
        };
    }

    private static Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj ReadSBUHRunoff(Catchment catchment)
    {
        // SBUH takes the same seconds-based time of concentration and composite curve number as
        // SCS, but has no shape or abstraction settings.
        var stubSBUH = new Autodesk_aec_water_runoffDetails_sbuh_1_0_0()
        {
            UrbanCreep = 0.0,
            TimeOfConcentration = catchment.TimeOfConcentration.ConvertValueToSeconds(),
            ImperviousPercentage = 0.0,
            PreviousCurveNumber = catchment.CompositeCurveNumber,
        };

        return new Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj()
        {
            Value = stubSBUH,
        };
    }

    private static Autodesk_aec_water_runoffDetails_swmm_1_0_0_infoObj ReadSWMMRunoff(Catchment catchment)
    {
        // Percentages go through ConvertPercentages, the width is converted to metres and
        // depression depths to millimetres. AverageSlope is stored as its reciprocal, so a slope
        // of 0.02 becomes 50. An InternalRouting value outside the three listed ones throws.
        var swmm = new Autodesk_aec_water_runoffDetails_swmm_1_0_0()
        {
            UrbanCreep = 0.0,
            ImperviousPercentage = catchment.ImperviousArea.ConvertPercentages(),
            EquivalentWidth = catchment.EquivalentWidth.ConvertValueToMetres(),
            AverageSlope = 1.0 / catchment.AverageSlope,
            InternalRouting = catchment.InternalRouting switch
            {
                InternalRouting.Inlets => Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting.Inlets,
                InternalRouting.Impervious => Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting.Impervious,
                InternalRouting.Pervious => Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting.Pervious,
                _ => throw new NotSupportedException($"InternalRouting '{catchment.InternalRouting}' is not supported."),
            },
            RoutingPercentage = catchment.RoutingPercentage.ConvertPercentages(),
            ImperviousManningsRoughness = catchment.ImperviousManningsN,
            ImperviousDepressionDepth = catchment.ImperviousDepressionStorageDepth.ConvertValueToMm(),
            ImperviousNoDepression = catchment.ImperviousNoDepression.ConvertPercentages(),
            PerviousManningsRoughness = catchment.PerviousManningsN,
            PerviousDepressionDepth = catchment.PerviousDepressionStorageDepth.ConvertValueToMm(),
        };

        // The infiltration model is chosen separately, because its payload type depends on the
        // catchment's infiltration method.
        swmm.InfiltrationMethod = ReadInfiltrationMethod(catchment);

        return new Autodesk_aec_water_runoffDetails_swmm_1_0_0_infoObj()
        {
            Value = swmm,
        };
    }

    private static InfiltrationMethod_infoObj_base ReadInfiltrationMethod(Catchment catchment)
    {
        // The standard and modified variants of Horton build the same payload and differ only in
        // IsModified; Green-Ampt works the same way. Rates are converted to metres per hour,
        // volumes and suction head to millimetres, and drying times to minutes. The SCS option
        // reuses the composite curve number, and unlisted methods throw.
        return catchment.InfiltrationMethod switch
        {
            // Horton, standard input
            InfiltrationMethod.Horton => new Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0_infoObj()
            {
                Value = new Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0
                {
                    MaxInfiltrationRate = catchment.MaxInfiltrationRate.ConvertValueToMetersPerHour(),
                    MinInfiltrationRate = catchment.MinInfiltrationRate.ConvertValueToMetersPerHour(),
                    MaxInfiltrationVolume = catchment.MaxInfiltrationVolume.ConvertValueToMm(),
                    DecayConstant = catchment.DecayConstant,
                    DryingTime = catchment.HortonDryingTime.ConvertValueToMinutes(),
                    IsModified = false,
                },
            },

            // Horton, modified input
            InfiltrationMethod.ModifiedHorton => new Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0_infoObj()
            {
                Value = new Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0
                {
                    MaxInfiltrationRate = catchment.MaxInfiltrationRate.ConvertValueToMetersPerHour(),
                    MinInfiltrationRate = catchment.MinInfiltrationRate.ConvertValueToMetersPerHour(),
                    MaxInfiltrationVolume = catchment.MaxInfiltrationVolume.ConvertValueToMm(),
                    DecayConstant = catchment.DecayConstant,
                    DryingTime = catchment.HortonDryingTime.ConvertValueToMinutes(),
                    IsModified = true,
                },
            },

            // Green Ampt, standard input
            InfiltrationMethod.GreenAmpt => new Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj()
            {
                Value = new Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0
                {
                    SuctionHead = catchment.SuctionHead.ConvertValueToMm(),
                    InitDeficit = catchment.InitialDeficit,
                    Conductivity = catchment.Conductivity.ConvertValueToMetersPerHour(),
                    IsModified = false,
                },
            },

            // Green Ampt, modified input
            InfiltrationMethod.ModifiedGreenAmpt => new Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj()
            {
                Value = new Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0
                {
                    SuctionHead = catchment.SuctionHead.ConvertValueToMm(),
                    InitDeficit = catchment.InitialDeficit,
                    Conductivity = catchment.Conductivity.ConvertValueToMetersPerHour(),
                    IsModified = true,
                },
            },

            InfiltrationMethod.ScsCurveNumber => new Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0_infoObj()
            {
                Value = new Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0
                {
                    CurveNumber = catchment.CompositeCurveNumber,
                    DryingTime = catchment.CurveNumberDryingTime.ConvertValueToMinutes(),
                },
            },

            _ => throw new System.NotSupportedException($"Infiltration method {catchment.InfiltrationMethod} is not supported"),
        };
    }

    private static Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj ReadRationalRunoff(Catchment catchment)
    {
        // Unlike the time-of-concentration, SCS and SBUH builders, the rational method stores time
        // of concentration in minutes. The coefficient factor is fixed at 1.0.
        var rational = new Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0()
        {
            UrbanCreep = 0.0,
            TimeOfConcentration = catchment.TimeOfConcentration.ConvertValueToMinutes(),
            RunoffCoefficient = catchment.RunoffCoefficient,
            RecessionLimbMultiplier = catchment.RecessionMultiplier,
            CoefficientFactor = 1.0,
        };

        return new Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj()
        {
            Value = rational,
        };
    }

    private static Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj ReadModifiedRationalRunoff(Catchment catchment)
    {
        // Same fields and units as the rational method, plus the duration of peak, also in
        // minutes.
        var mod = new Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0()
        {
            UrbanCreep = 0.0,
            TimeOfConcentration = catchment.TimeOfConcentration.ConvertValueToMinutes(),
            RunoffCoefficient = catchment.RunoffCoefficient,
            RecessionLimbMultiplier = catchment.RecessionMultiplier,
            CoefficientFactor = 1.0,
            DurationOfPeak = catchment.DurationOfPeak.ConvertValueToMinutes(),
        };

        return new Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj()
        {
            Value = mod,
        };
    }
}
