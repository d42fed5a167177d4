/*
 * Converts storm water controls (ponds and underground storage) into payload stormWaterControl
 * elements, each keyed by the guid already assigned to its object. ReadStormWaterControl picks a
 * reader by runtime type. Each reader converts the object's levels, rates and porosity, mostly
 * into metric units, then adds the stage-storage table, inlet and outlet details, and outfall
 * details before wrapping the component and adding it to the shared output dictionary. The
 * read-only objectIdToGuid map decides whether a control is emitted at all and turns connected
 * objects into references. Unsupported perimeter types and outlets whose flow-control data is
 * missing throw exceptions, which reach the caller.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem
{
    /// <summary>
    /// Reads storm water controls into the analytical model
    /// </summary>
    internal static class APSStormWaterControlReader
    {
        #region Internal Static Methods
        /// <summary>
        /// Reads the supported storm water control (pond and underground storm)
        /// </summary>
        public static void ReadStormWaterControl(StormWaterControl swc,
            IDictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> stormWaterControls,
            in Dictionary<ObjectId, string> objectIdToGuid)
        {
            // A null control adds nothing to the output, and the caller gets no error.
            if (swc == null)
            {
                return;
            }

            // Only Pond and UndergroundStorage are mapped; any other StormWaterControl subtype
            // reaches the default branch and is skipped without adding anything.
            switch (swc)
            {
                case Pond pond:
                    ReadPond(pond, stormWaterControls, objectIdToGuid);
                    break;

                case UndergroundStorage ugs:
                    ReadUndergroundStorage(ugs, stormWaterControls, objectIdToGuid);
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Private Static Methods
        /// <summary>
        /// Builds a pond component and adds it to stormWaterControls under the object's guid, but
        /// only when objectIdToGuid has an entry for the pond's ObjectId; otherwise nothing is
        /// written.
        /// </summary>
        private static void ReadPond
            (Pond pond, IDictionary<string,
                Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> stormWaterControls,
                in Dictionary<ObjectId, string> objectIdToGuid)
        {
            Autodesk_math_point3d_2_0_0 apsPoint3d = APSMappingHelpers.ToAPSPoint3D(pond.Location);

            // A pond with no entry in objectIdToGuid is dropped, because the guid is both the
            // element Id and the dictionary key used further down.
            if (objectIdToGuid.TryGetValue(pond?.ObjectId ?? ObjectId.Null, out string guid) &&
                pond is not null)
            {
                Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0 apsStormWaterControl
                    = new()
                    {
                        Id = guid,
                    };

                // Elevations, depths, lengths and freeboard go through ConvertValueToMetres,
                // porosity through ConvertPercentages, and infiltration rates and safety factor
                // are copied unchanged.
                Autodesk_aec_water_component_pond_1_0_2 apsPond = new()
                {
                    Name = pond.Name,
                    Location = apsPoint3d,
                    ExceedanceLevel = UnitConversion.ConvertValueToMetres(pond.TopElevation),
                    BaseLevel = UnitConversion.ConvertValueToMetres(pond.BottomElevation),
                    DepthAboveBase = UnitConversion.ConvertValueToMetres(pond.Depth),
                    SideInfiltrationRate = pond.SideInfiltrationRate,
                    SafetyFactor = pond.SafetyFactor,
                    Length = UnitConversion.ConvertValueToMetres(pond.TravelTimeLength),
                    Freeboard = UnitConversion.ConvertValueToMetres(pond.Freeboard),
                    BaseInfiltrationRate = pond.BottomInfiltrationRate,
                    Porosity = UnitConversion.ConvertPercentages(pond.Porosity),
                    InitialDepth = UnitConversion.ConvertValueToMetres(pond.InitialDepth),
                    PerimeterType = ConvertPerimeterType(pond.PerimeterType.ToString()),
                    VelocityCalculation = pond.VelocityType.ToString() switch
                    {
                        "ManningsRoughness" => new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj()
                        {
                            Value = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0()
                            {
                                Coefficient = pond.VelocityRoughness,
                            }
                        },
                        "ColebrookWhite" => new Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0_infoObj()
                        {
                            Value = new Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0()
                            {
                                Roughness = pond.VelocityRoughness,
                            }
                        },
                        _ => new Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0_infoObj()
                        {
                            Value = new Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0()
                            {
                                Roughness = pond.VelocityRoughness,
                            }
                        },
                    }
                };
                // The cast makes the call go through the base StormWaterControl type; each stage
                // row becomes one depth/area/volume entry with depth in metres, area in square
                // metres and volume in cubic metres.
                StageStorageCollection stageStorageCollection =
                    ((StormWaterControl)pond).GetStageStorage();
                // An empty stage-storage collection leaves an empty list here, not null, unlike
                // the inlet and outlet lists, which become null when empty.
                List<Autodesk_aec_water_pond_depthAreaVolume_1_0_0> depthAreaVolumes =
                   [];

                foreach (var item in stageStorageCollection)
                {
                    depthAreaVolumes.Add(new Autodesk_aec_water_pond_depthAreaVolume_1_0_0()
                    {
                        Depth =
                            UnitConversion.ConvertValueToMetres(item.Depth),
                        Area =
                            UnitConversion.ConvertValueToSqm(item.Area),
                        Volume =
                            UnitConversion.ConvertValueToM3(item.Volume)
                    });
                }

                apsPond.DepthAreaVolumes = depthAreaVolumes;

                // Inlets and outlets are written straight onto apsPond, so this call must come
                // before the pond is wrapped and stored.
                ReadInletOutletDetails(pond, apsPond, objectIdToGuid, apsPoint3d);

                apsPond.OutfallDetails = APSOutfallReader.ReadOutfallDetails(pond);

                Autodesk_aec_water_component_pond_1_0_2_infoObj wrappedPond = new()
                {
                    Value = apsPond,
                };
                apsStormWaterControl.WaterStormWaterControl = wrappedPond;

                // Add rather than the indexer, so a guid that is already in the dictionary throws
                // instead of replacing the earlier element.
                stormWaterControls.Add(guid, apsStormWaterControl);
            }
        }

        /// <summary>
        /// Mirrors ReadPond but produces a tank component; the differences are the tank
        /// perimeter-type enum and how VelocityCalculation is set.
        /// </summary>
        private static void ReadUndergroundStorage
            (UndergroundStorage ugs, IDictionary<string,
                Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> stormWaterControls,
                in Dictionary<ObjectId, string> objectIdToGuid)
        {
            // As with ponds, storage with no guid in objectIdToGuid is skipped entirely.
            if (objectIdToGuid.TryGetValue(ugs?.ObjectId ?? ObjectId.Null, out string guid) &&
                ugs is not null)
            {
                Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0 apsStormWaterControl
                    = new()
                    {
                        Id = guid,
                    };

                Autodesk_math_point3d_2_0_0 apsPoint3d = APSMappingHelpers.ToAPSPoint3D(ugs.Location);
                Autodesk_aec_water_component_tank_1_0_1 apsTank
                    = new()
                    {
                        Name = ugs.Name,
                        Location = apsPoint3d,
                        ExceedanceLevel = UnitConversion.ConvertValueToMetres(ugs.TopElevation),
                        BaseLevel = UnitConversion.ConvertValueToMetres(ugs.BottomElevation),
                        DepthAboveBase = UnitConversion.ConvertValueToMetres(ugs.Depth),
                        SideInfiltrationRate = ugs.SideInfiltrationRate,
                        SafetyFactor = ugs.SafetyFactor,
                        Length = UnitConversion.ConvertValueToMetres(ugs.TravelTimeLength),
                        Freeboard = UnitConversion.ConvertValueToMetres(ugs.Freeboard),
                        BaseInfiltrationRate = ugs.BottomInfiltrationRate,
                        Porosity = UnitConversion.ConvertPercentages(ugs.Porosity),
                        InitialDepth = UnitConversion.ConvertValueToMetres(ugs.InitialDepth),
                        PerimeterType = ConvertPerimeterTypeForTank(ugs.PerimeterType.ToString()),
                    };

                string velocityType = ugs.VelocityType.ToString();
                // Unlike ponds, a tank with velocity type "None" gets no VelocityCalculation at
                // all, and any other unrecognised type sets it to null through the discard arm.
                if (velocityType != "None")
                {
                    apsTank.VelocityCalculation = velocityType switch
                    {
                        "ManningsRoughness" => new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj()
                        {
                            Value = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0()
                            {
                                Coefficient = ugs.VelocityRoughness,
                            }
                        },
                        "ColebrookWhite" => new Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0_infoObj()
                        {
                            Value = new Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0()
                            {
                                Roughness = ugs.VelocityRoughness,
                            }
                        },
                        _ => null,
                    };
                }

                StageStorageCollection stageStorageCollection =
                    ((StormWaterControl)ugs).GetStageStorage();
                List<Autodesk_aec_water_pond_depthAreaVolume_1_0_0> depthAreaVolumes =
                    [];

                // Same conversion as the pond table: one entry per stage row, with depth, area and
                // volume each converted to metric.
                foreach (var item in stageStorageCollection)
                {
                    depthAreaVolumes.Add(new Autodesk_aec_water_pond_depthAreaVolume_1_0_0()
                    {
                        Depth =
                            UnitConversion.ConvertValueToMetres(item.Depth),
                        Area =
                            UnitConversion.ConvertValueToSqm(item.Area),
                        Volume =
                            UnitConversion.ConvertValueToM3(item.Volume)
                    });
                }

                apsTank.DepthAreaVolumes = depthAreaVolumes;

                ReadInletOutletDetails(ugs, apsTank, objectIdToGuid, apsPoint3d);
                apsTank.OutfallDetails = APSOutfallReader.ReadOutfallDetails(ugs);

                Autodesk_aec_water_component_tank_1_0_1_infoObj wrappedTank = new()
                {
                    Value = apsTank,
                };
                apsStormWaterControl.WaterStormWaterControl = wrappedTank;

                // Add throws if this guid is already present in stormWaterControls.
                stormWaterControls.Add(guid, apsStormWaterControl);
            }
        }

        /// <summary>
        /// Fills InletDetails and OutletDetails on a pond or tank through their shared
        /// connectedNode type, resolving connected objects through objectIdToGuid.
        /// </summary>
        private static void ReadInletOutletDetails
            (StormWaterControl swc,
            Autodesk_aec_water_component_connectedNode_1_0_1 node,
            in Dictionary<ObjectId, string> objectIdToGuid,
            Autodesk_math_point3d_2_0_0 location)
        {
            List<Autodesk_aec_water_inlet_inletDetails_1_0_0> apsInletDetailsList = [];
            List<Autodesk_aec_water_outlet_outletDetails_1_0_0> apsOutletDetailsList = [];

            foreach (InletDetail inletDetail in swc.GetInletDetails())
            {
                // Only "PondingArea" maps to pondingArea; every other destination value becomes
                // treatment.
                Autodesk_aec_water_inlet_inletDetails_1_0_0 apsInletDetails = new()
                {
                    Name = inletDetail.Name,
                    InletDestination = inletDetail.InletDestination.ToString() == "PondingArea" ?
                        Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.pondingArea :
                        Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.treatment,
                    AttachmentPoint = APSMappingHelpers.ToAPSPoint3D(inletDetail.AttachmentPoint),
                    InletReference = APSMappingHelpers.CreateReference(System.Guid.NewGuid().ToString()),
                };

                List<Autodesk_data_reference_2_0_0> connectedItemsReferenceList = [];

                // Connected objects with no entry in objectIdToGuid are skipped without error, so
                // the reference list can be shorter than ConnectedObjectIds, or empty.
                foreach (ObjectId objectId in inletDetail.ConnectedObjectIds)
                {
                    if (objectIdToGuid.TryGetValue(objectId, out string guidValue))
                    {
                        connectedItemsReferenceList.Add(APSMappingHelpers.CreateReference(guidValue));
                    }
                }

                apsInletDetails.ConnectedItemsReference = connectedItemsReferenceList;
                // Every inlet is given the no-restriction capacity type; no capacity data is read
                // from the inlet detail.
                apsInletDetails.CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0()
                };

                apsInletDetailsList.Add(apsInletDetails);
            }

            foreach (OutletDetail outletDetail in swc.GetOutletDetails())
            {
                Autodesk_aec_water_outlet_outletDetails_1_0_0 apsOutletDetails = new()
                {
                    Name = outletDetail.Name,
                    AttachmentPoint = APSMappingHelpers.ToAPSPoint3D(outletDetail.AttachmentPoint),
                    ConnectedItemReference = APSMappingHelpers.CreateReference
                        (objectIdToGuid.GetValueOrDefault(outletDetail.ConnectedObjectId, "")),
                    OutletReference = APSMappingHelpers.CreateReference(System.Guid.NewGuid().ToString()),
                    FlowControl = outletDetail.FlowControlType switch
                    {
                        OutletDetailFlowControlType.Orifice =>
                            ReadOrificeFlowControl(outletDetail.FlowControl as OutletDetailFlowControlOrifice),

                        OutletDetailFlowControlType.Weir =>
                            ReadWeirFlowControl(outletDetail.FlowControl as OutletDetailFlowControlWeir),

                        _ => new Autodesk_aec_water_outlet_freeDischarge_1_0_0_infoObj()
                        {
                            Value = new Autodesk_aec_water_outlet_freeDischarge_1_0_0()
                        },
                    }
                };
                apsOutletDetailsList.Add(apsOutletDetails);
            }

            // An empty list is stored as null, so a control with no inlets or outlets carries no
            // empty arrays.
            node.InletDetails = apsInletDetailsList.Count > 0 ? apsInletDetailsList : null;

            node.OutletDetails = apsOutletDetailsList.Count > 0 ? apsOutletDetailsList : null;
        }

        /// <summary>
        /// Maps a weir's width and crest elevation to metres and copies its discharge coefficient;
        /// the crest elevation fills the InvertLevel field.
        /// </summary>
        private static Autodesk_aec_water_outlet_weir_1_0_0_infoObj ReadWeirFlowControl
            (OutletDetailFlowControlWeir weir)
        {
            // Reached when the outlet's type says Weir but its flow-control object is missing or
            // of another type.
            if (weir == null)
            {
                throw new InvalidDataException("Weir flow control is null");
            }

            Autodesk_aec_water_outlet_weir_1_0_0_infoObj apsWeir =
                new()
                {
                    Value = new Autodesk_aec_water_outlet_weir_1_0_0()
                    {
                        Width = UnitConversion.ConvertValueToMetres(weir.Width),
                        CoefficientOfDischarge = weir.CoefficientOfDischarge,
                        InvertLevel = UnitConversion.ConvertValueToMetres(weir.CrestElevation)
                    }
                };

            return apsWeir;
        }

        /// <summary>
        /// Maps an orifice's diameter and invert elevation to metres and copies its discharge
        /// coefficient unchanged.
        /// </summary>
        private static Autodesk_aec_water_outlet_orifice_1_0_0_infoObj ReadOrificeFlowControl
            (OutletDetailFlowControlOrifice orifice)
        {
            // Reached when the outlet's type says Orifice but its flow-control object is missing
            // or of another type.
            if (orifice == null)
            {
                throw new InvalidDataException("Orifice flow control is null");
            }

            Autodesk_aec_water_outlet_orifice_1_0_0_infoObj apsOrifice =
                new()
                {
                    Value = new Autodesk_aec_water_outlet_orifice_1_0_0()
                    {
                        Diameter = UnitConversion.ConvertValueToMetres(orifice.Diameter),
                        CoefficientOfDischarge = orifice.CoefficientOfDischarge,
                        InvertLevel = UnitConversion.ConvertValueToMetres(orifice.InvertElevation)
                    }
                };

            return apsOrifice;
        }

        private static Autodesk_aec_water_component_pond_1_0_1PerimeterType
            ConvertPerimeterType(string perimeterType)
        {
            // Matching uses the enum's ToString text and is case-sensitive, so only these exact
            // three names are accepted.
            return perimeterType switch
            {
                "Circular" => Autodesk_aec_water_component_pond_1_0_1PerimeterType.circular,
                "Rectangular" => Autodesk_aec_water_component_pond_1_0_1PerimeterType.rectangular,
                "Square" => Autodesk_aec_water_component_pond_1_0_1PerimeterType.square,
                _ => throw new System.NotSupportedException($"PerimeterType '{perimeterType}' is not supported.")
            };
        }

        private static Autodesk_aec_water_component_tank_1_0_0PerimeterType
            ConvertPerimeterTypeForTank(string perimeterType)
        {
            // Same three accepted names as the pond converter, mapped onto the tank enum instead.
            return perimeterType switch
            {
                "Circular" => Autodesk_aec_water_component_tank_1_0_0PerimeterType.circular,
                "Rectangular" => Autodesk_aec_water_component_tank_1_0_0PerimeterType.rectangular,
                "Square" => Autodesk_aec_water_component_tank_1_0_0PerimeterType.square,
                _ => throw new System.NotSupportedException($"PerimeterType '{perimeterType}' is not supported.")
            };
        }
        #endregion
    }
}
