/*
 * Converts one Civil 3D pipe-network structure into a water-analysis structure element and records
 * it in the shared StructureMappingInput. ReadStructure sorts each structure into one of two
 * shapes: junctions, encasements, non-inlet part types and structures with no outgoing pipe or
 * channel become plain structures with outfall details, and the rest become manholes. Both shapes
 * get their incoming and outgoing connections from ReadInletOutletDetails, and inlet-type manholes
 * with catchments also get a Hec22 inlet description. The ObjectIdToGuid and ChannelConnections
 * maps must already be filled before any call, while Structures and BaseFlows collect the results
 * keyed by structure guid.
 */
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;

using static Autodesk.Civil.IDDA.Data.Utils.UnitConversion;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

internal static class APSStructureReader
{
  public static void ReadStructure(
    Structure structure,
    StructureMappingInput referenceData,
    OidCache oidCache)
  {
    // A structure with no guid mapping is skipped and adds nothing. A null structure is looked up
    // under ObjectId.Null and then rejected by the trailing null check, so the members below are
    // only read on a non-null structure.
    if (!referenceData.ObjectIdToGuid.TryGetValue(structure?.ObjectId ?? ObjectId.Null, out var structureGuid) || structure == null)
      return;

    var location = APSMappingHelpers.ToAPSPoint3D(structure.Position);

    var isJunction = structure.StructureType == PipeNetworkStructureType.Junction;
    // A manhole results only when the part type is Inlet, the structure type is neither Junction
    // nor Encasement, and at least one pipe or channel leaves the structure. Every other case
    // takes the base-structure path.
    var isBaseStructure = isJunction
      || structure.StructureType == PipeNetworkStructureType.Encasement
      || structure.PartType != PartType.Inlet;

    // Needs the pipe cache and the channel map so it can check every connection for flow leaving
    // this structure.
    var isEndingStructure = IsEndingStructure(structure, referenceData.ChannelConnections, oidCache);

    var structureData = new StructureRef
    {
      Oid = structure.ObjectId,
      Guid = structureGuid,
      ApsElement = structure
    };

    if (isBaseStructure || isEndingStructure)
    {
      // The isOutfall flag is true for junctions even when they have outgoing pipes. It is also
      // true for any ending structure. For example, an Inlet-part structure whose pipes all flow
      // in takes this path with isOutfall true.
      ReadBaseStructure(structureData, location, isJunction || isEndingStructure, referenceData, oidCache);
    }
    else
    {
      ReadManhole(structureData, location, referenceData, oidCache);
    }

    // Only a positive known flow is recorded, so zero or negative values leave no BaseFlows entry.
    // The indexer overwrites any value already stored under the same guid.
    if (structure.KnownFlow > 0)
    {
      referenceData.BaseFlows[structureGuid] = structure.KnownFlow;
    }
  }

  /// <summary>
  /// Builds a generic structure component and then its outfall details. The inlet/outlet step must
  /// run first, because the inlet list it produces is passed to APSOutfallReader; the list is
  /// replaced by an empty one when there are no inlets.
  /// </summary>
  private static void ReadBaseStructure(
     StructureRef structureData,
     Autodesk_math_point3d_2_0_0 location,
     bool isOutfall,
     StructureMappingInput referenceData,
    OidCache oidCache)
  {
    var structure = new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
    {
      Id = structureData.Guid
    };

    var structurePayload = new Autodesk_aec_water_component_structure_1_0_1
    {
      Name = structureData.Structure.Name,
      Location = location,
    };

    ReadInletOutletDetails(structureData, structurePayload, referenceData, location, oidCache);

    structurePayload.OutfallDetails = APSOutfallReader.ReadOutfallDetails(
      structureData,
      isOutfall,
      referenceData,
      structurePayload.InletDetails ?? [],
      oidCache);

    structure.WaterStructure = new Autodesk_aec_water_component_structure_1_0_1_infoObj
    {
      Value = structurePayload
    };

    // Keyed by the same structure guid that ReadStructure uses for BaseFlows, so both entries can
    // be matched later.
    referenceData.Structures.Add(structureData.Guid, structure);
  }

  /// <summary>
  /// Builds a manhole component with every level and dimension converted to metres. Connections and
  /// an optional Hec22 inlet are then attached before the element is stored.
  /// </summary>
  private static void ReadManhole(
    StructureRef structureData,
    Autodesk_math_point3d_2_0_0 location,
    StructureMappingInput referenceData,
    OidCache oidCache)
  {
    var structure = new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
    {
      Id = structureData.Guid
    };

    var manhole = new Autodesk_aec_water_component_manhole_1_0_1
    {
      Name = structureData.Structure.Name,
      Location = location,
      SumpDepth = ConvertValueToMetres(structureData.Structure.SumpDepth),
      CoverLevel = ConvertValueToMetres(structureData.Structure.RimElevation),
      InvertLevel = ConvertValueToMetres(structureData.Structure.SumpElevation),
      InnerDiameterLength = ConvertValueToMetres(structureData.Structure.InnerDiameterOrWidth),
      ChamberDepth = ConvertValueToMetres(structureData.Structure.RimToSumpHeight)
    };

    // For rectangular shapes, InnerDiameterOrWidth becomes the width and InnerLength replaces the
    // length set above. For any other shape, InnerDiameterOrWidth stays as the diameter.
    if (structureData.Structure.BoundingShape == BoundingShapeType.Rectangular)
    {
      manhole.InnerWidth = ConvertValueToMetres(structureData.Structure.InnerDiameterOrWidth);
      manhole.InnerDiameterLength = ConvertValueToMetres(structureData.Structure.InnerLength);
    }

    // Every manhole gets the same cover type, whatever the source structure holds.
    manhole.CoverType = Autodesk_aec_water_component_manhole_1_0_0CoverType.NoChamber;

    // With a manhole node of an inlet type that has catchments, this call leaves out the catchment
    // inlet entries. Those catchments are referenced through the Hec22 object built below instead.
    ReadInletOutletDetails(structureData, manhole, referenceData, location, oidCache);

    // Check Manhole if Part Type is Inlet.
    // Documentation: The Hec22 data model object is used inlets with a specific designation in Civil 3D.
    // It only supports pipe, inlet and combination inlets.
    var connectedCatchmentIds = structureData.Structure.GetConnectedCatchmentIds();
    // These three types are exactly the ones ReadHec22 accepts, so the call below never takes its
    // null-return branch.
    if ((structureData.Structure.StructureType == PipeNetworkStructureType.Inlet
      || structureData.Structure.StructureType == PipeNetworkStructureType.Pipe
      || structureData.Structure.StructureType == PipeNetworkStructureType.CombinationInlet)
      && connectedCatchmentIds.Count > 0)
    {
      manhole.Hec22 = ReadHec22(structureData, location, referenceData.ObjectIdToGuid);
    }

    structure.WaterStructure = new Autodesk_aec_water_component_manhole_1_0_1_infoObj
    {
      Value = manhole
    };

    referenceData.Structures.Add(structureData.Guid, structure);
  }

  /// <summary>
  /// Collects inlet entries from catchments, pipes flowing in and channels ending here, and outlet
  /// entries from pipes flowing out and channels starting here. Every entry gets a freshly
  /// generated guid as its inlet or outlet reference, so these references differ on every run.
  /// </summary>
  private static void ReadInletOutletDetails(
    StructureRef structureData,
    Autodesk_aec_water_component_connectedNode_1_0_1 node,
    StructureMappingInput referenceData,
    Autodesk_math_point3d_2_0_0 location,
    OidCache oidCache)
  {
    var inletDetails = new List<Autodesk_aec_water_inlet_inletDetails_1_0_0>();
    var outletDetails = new List<Autodesk_aec_water_outlet_outletDetails_1_0_0>();

    var isInletStructure = structureData.Structure.StructureType == PipeNetworkStructureType.Inlet
      || structureData.Structure.StructureType == PipeNetworkStructureType.Pipe
      || structureData.Structure.StructureType == PipeNetworkStructureType.CombinationInlet;

    #region Read InletDetails
    // The Manhole with connected Catchment should be inlet destination
    if (!(node is Autodesk_aec_water_component_manhole_1_0_1 && isInletStructure && structureData.Structure.GetConnectedCatchmentIds().Count > 0))
    {
      // Catchment entries are added for base structures and for manholes without an inlet-type
      // catchment setup. Manholes that will carry a Hec22 object skip this loop.
      foreach (var catchmentId in structureData.Structure.GetConnectedCatchmentIds())
      {
        // A catchment with no guid, or one the cache cannot return, is dropped without an entry.
        if (referenceData.ObjectIdToGuid.ContainsKey(catchmentId))
        {
          if (oidCache.Get<Catchment>(catchmentId) is { } catchment)
          {
            inletDetails.Add(new Autodesk_aec_water_inlet_inletDetails_1_0_0
            {
              Name = catchment.Name,
              InletDestination = Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.Structure,
              AttachmentPoint = location,
              ConnectedItemsReference = [APSMappingHelpers.CreateReference(referenceData.ObjectIdToGuid[catchmentId])],
              InletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
              CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj()
              {
                Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0()
              }
            });
          }
        }
      }
    }

    // Inlet destination for pipes
    for (int i = 0; i < structureData.Structure.ConnectedPipesCount; i++)
    {
      var pipeId = structureData.Structure.get_ConnectedPipe(i);
      if (referenceData.ObjectIdToGuid.ContainsKey(pipeId))
      {
        var pipe = oidCache.Get<Pipe>(pipeId);
        if (pipe != null)
        {
          bool isStructureTheInlet = false;
          bool isStructureTheOutlet = false;
          // AutoDetect goes by pipe geometry: flow enters at the pipe's end structure and leaves
          // at its start. For example, a pipe from A to B counts as an inlet at B and an outlet at
          // A. With an explicit direction, the structure's own per-index flow query decides. Any
          // other FlowDirection leaves both flags false, and the pipe is ignored.
          switch (pipe.FlowDirection)
          {
            case FlowDirectionType.AutoDetect:
              isStructureTheInlet = pipe.EndStructureId == structureData.Oid;
              isStructureTheOutlet = pipe.StartStructureId == structureData.Oid;
              break;
            case FlowDirectionType.EndToStart:
            case FlowDirectionType.StartToEnd:
              isStructureTheInlet = structureData.Structure.IsConnectedPipeFlowingIn(i);
              isStructureTheOutlet = structureData.Structure.IsConnectedPipeFlowingOut(i);
              break;
          }

          if (isStructureTheInlet)
          {
            inletDetails.Add(new Autodesk_aec_water_inlet_inletDetails_1_0_0
            {
              Name = pipe.Name,
              InletDestination = Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.Structure,
              AttachmentPoint = location,
              ConnectedItemsReference = [APSMappingHelpers.CreateReference(referenceData.ObjectIdToGuid[pipeId])],
              InletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
              CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj()
              {
                Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0()
              }
            });
          }

          if (isStructureTheOutlet)
          {
            outletDetails.Add(new Autodesk_aec_water_outlet_outletDetails_1_0_0
            {
              Name = pipe.Name,
              ConnectedItemReference = APSMappingHelpers.CreateReference(referenceData.ObjectIdToGuid[pipeId]),
              AttachmentPoint = location,
              OutletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
              FlowControl = new Autodesk_aec_water_outlet_freeDischarge_1_0_0_infoObj()
              {
                Value = new Autodesk_aec_water_outlet_freeDischarge_1_0_0()
              }
            });
          }
        }
      }
    }

    // Inlet destination for open channels
    foreach (var (channelId, connection) in referenceData.ChannelConnections)
    {
      // A channel whose end connection is this structure feeds into it. A channel whose start
      // connection is this structure is handled by the next check. A channel with both ends on
      // this structure gets both an inlet and an outlet entry.
      if (connection?.EndConnectionId == structureData.Oid
        && referenceData.ObjectIdToGuid.TryGetValue(channelId, out var structureGuid))
      {
        inletDetails.Add(new Autodesk_aec_water_inlet_inletDetails_1_0_0
        {
          Name = connection.ChannelName,
          InletDestination = Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.Structure,
          AttachmentPoint = location,
          ConnectedItemsReference = [APSMappingHelpers.CreateReference(structureGuid)],
          InletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
          CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj()
          {
            Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0()
          }
        });
      }

      // Outlet destination for open channels
      if (connection?.StartConnectionId == structureData.Oid
        && referenceData.ObjectIdToGuid.TryGetValue(channelId, out var outletGuid))
      {
        outletDetails.Add(new Autodesk_aec_water_outlet_outletDetails_1_0_0
        {
          Name = connection.ChannelName,
          ConnectedItemReference = APSMappingHelpers.CreateReference(outletGuid),
          AttachmentPoint = location,
          OutletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
          FlowControl = new Autodesk_aec_water_outlet_freeDischarge_1_0_0_infoObj()
          {
            Value = new Autodesk_aec_water_outlet_freeDischarge_1_0_0()
          }
        });
      }
    }

    // Empty lists are stored as null rather than as empty collections, which is why
    // ReadBaseStructure substitutes an empty list before the outfall step.
    node.InletDetails = inletDetails.Count > 0 ? inletDetails : null;
    node.OutletDetails = outletDetails.Count > 0 ? outletDetails : null;
    #endregion
  }

  /// <summary>
  /// Describes an inlet-type structure for a Hec22 calculation, converting units along the way.
  /// Depression is converted to millimetres. Clogging is scaled by 100, so 0.15 becomes 15. Slopes
  /// are inverted through ToPayloadSlope. Structure types other than Pipe, Inlet and
  /// CombinationInlet return null.
  /// </summary>
  private static Autodesk_aec_water_inlet_hec22_1_0_0 ReadHec22(
    StructureRef structureData,
    Autodesk_math_point3d_2_0_0 location,
     in IDictionary<ObjectId, string> objectIdToGuid)
  {
    var isInletStructure = structureData.Structure.StructureType == PipeNetworkStructureType.Pipe
      || structureData.Structure.StructureType == PipeNetworkStructureType.CombinationInlet;
    var hasGrate = structureData.Structure.StructureType == PipeNetworkStructureType.Inlet
      || structureData.Structure.StructureType == PipeNetworkStructureType.CombinationInlet;

    // Check Manhole if Part Type is Grated Inlet or Combination Inlet.
    // Documentation: The Hec22 data model object is used inlets with a specific designation in Civil 3D
    // It only supports pipe, inlet and combination inlets.
    if (!isInletStructure && !hasGrate)
    {
      return null;
    }

    // Each switch throws NotSupportedException for an unlisted enum value. The exception is not
    // caught here, so it propagates out of ReadStructure for that structure.
    var hec22 = new Autodesk_aec_water_inlet_hec22_1_0_0()
    {
      Name = structureData.Structure.Name + " Hec22",
      InletDestination = Autodesk_aec_water_inlet_hec22_1_0_0InletDestination.Structure,
      AttachmentPoint = location,
      InletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
      Depression = ConvertValueToMm(structureData.Structure.InletLocalDepression),
      Clogging = structureData.Structure.InletClogging * 100,
      RoadCrossSlope = ToPayloadSlope(structureData.Structure.InletRoadCrossSlope),
      GutterCrossSlope = ToPayloadSlope(structureData.Structure.InletGutterCrossSlope),
      GutterWidth = ConvertValueToMetres(structureData.Structure.InletGutterWidth),
      ManningsRoughnessCoefficient = structureData.Structure.InletGutterManningsCoefficient,
      InletType = structureData.Structure.StructureType switch
      {
        PipeNetworkStructureType.Inlet => Autodesk_aec_water_inlet_hec22_1_0_0InletType.GratedInlet,
        PipeNetworkStructureType.Pipe => Autodesk_aec_water_inlet_hec22_1_0_0InletType.CurbInlet,
        PipeNetworkStructureType.CombinationInlet => Autodesk_aec_water_inlet_hec22_1_0_0InletType.CombinationInlet,
        _ => throw new NotSupportedException(
          $"StructureType '{structureData.Structure.StructureType}' is not supported.")
      },
      LocationType = structureData.Structure.InletLocation switch
      {
        InletLocationType.OnGrade => Autodesk_aec_water_inlet_hec22_1_0_0LocationType.OnGrade,
        InletLocationType.InSag => Autodesk_aec_water_inlet_hec22_1_0_0LocationType.InSag,
        _ => throw new NotSupportedException(
          $"InletLocation '{structureData.Structure.InletLocation}' is not supported.")
      }
    };

    #region ON GRADE
    // Only on-grade inlets carry a real longitudinal slope. In-sag inlets store the fixed value
    // 10000 instead.
    if (structureData.Structure.InletLocation == InletLocationType.OnGrade)
    {
      hec22.LongSlope = ToPayloadSlope(structureData.Structure.InletLongitudinalSlope);
    }
    else
    {
      hec22.LongSlope = 10000;
    }
    #endregion

    #region Grade
    // CombinationInlet passes both this check and the curb check, so it gets grate and curb
    // fields. Inlet gets grate fields only, and Pipe gets curb fields only.
    if (hasGrate)
    {
      hec22.GrateLength = ConvertValueToMetres(structureData.Structure.InletGrateLength);
      hec22.GrateWidth = ConvertValueToMetres(structureData.Structure.InletGrateWidth);

      hec22.GrateType = structureData.Structure.InletGrateType switch
      {
        InletGrateType.ClosedInlet => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.ClosedInlet,
        InletGrateType.CVerticalBars => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.CVerticalBars,
        InletGrateType.RectCurveBars => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.RectCurveBars,
        InletGrateType.RectDiamondBars => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.RectDiamondBars,
        InletGrateType.RectHeavyRectBars => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.RectHeavyRectBars,
        InletGrateType.RectHeavyTransBars => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.RectSlotted,
        InletGrateType.RectAngledBars => Autodesk_aec_water_inlet_hec22_1_0_0GrateType.RectAngledBars,
        _ => throw new NotSupportedException(
          $"InletGrateType '{structureData.Structure.InletGrateType}' is not supported.")
      };
    }
    #endregion

    #region Curb Inlet
    if (isInletStructure)
    {
      hec22.CurbLength = ConvertValueToMetres(structureData.Structure.InletCurbOpeningLength);
      hec22.CurbHeight = ConvertValueToMetres(structureData.Structure.InletCurbOpeningHeight);
      hec22.ThroatAngle = structureData.Structure.InletThroatAngle switch
      {
        InletThroatAngleType.Inclined => Autodesk_aec_water_inlet_hec22_1_0_0ThroatAngle.Inclined,
        InletThroatAngleType.VerticalCutback => Autodesk_aec_water_inlet_hec22_1_0_0ThroatAngle.Cutback,
        InletThroatAngleType.Vertical => Autodesk_aec_water_inlet_hec22_1_0_0ThroatAngle.Vertical,
        _ => throw new NotSupportedException(
          $"ThroatAngle '{structureData.Structure.InletThroatAngle}' is not supported.")
      };
    }

    #endregion

    // Catchments without a guid are skipped. The list is assigned even when it ends up empty.
    var connectedItemsReference = new List<Autodesk_data_reference_2_0_0>();
    foreach (var id in structureData.Structure.GetConnectedCatchmentIds())
    {
      if (objectIdToGuid.TryGetValue(id, out var guid))
      {
        connectedItemsReference.Add(APSMappingHelpers.CreateReference(guid));
      }
    }
    hec22.ConnectedItemsReference = connectedItemsReference;

    // A bypass is written only for on-grade inlets with a target set. The reference is built from
    // the target's handle string, not from the guid map used for the other references.
    if (structureData.Structure.InletLocation == InletLocationType.OnGrade
      && structureData.Structure.BypassTarget != ObjectId.Null)
    {
      hec22.BypassConnectedItemReference = APSMappingHelpers.CreateReference(
        structureData.Structure.BypassTarget.Handle.ToString());
    }

    return hec22;
  }

  /// <summary>
  /// Returns false at the first pipe flowing out of the structure or the first channel starting at
  /// it, and true otherwise. Pipes the cache cannot return are ignored. For example, a structure
  /// whose two pipes both flow in and which no channel starts from is an ending structure, and so
  /// is one with no connections at all.
  /// </summary>
  private static bool IsEndingStructure(
    Structure structure,
    IDictionary<ObjectId, ChannelConnection> channelConnections,
    OidCache oidCache)
  {
    var structureId = structure.ObjectId;

    // A structure is an ending structure when no connected pipe flows out of it
    for (int i = 0; i < structure.ConnectedPipesCount; ++i)
    {
      var pipeId = structure.get_ConnectedPipe(i);
      if (oidCache.Get<Pipe>(pipeId) is { } pipe)
      {
        var isEndingPipe = false;
        switch (pipe.FlowDirection)
        {
          case FlowDirectionType.AutoDetect:
            // Under AutoDetect, a pipe whose start structure is this one carries flow away from
            // it. That means the structure is not an ending structure.
            isEndingPipe = pipe.StartStructureId == structureId;
            break;
          case FlowDirectionType.EndToStart:
          case FlowDirectionType.StartToEnd:
            isEndingPipe = structure.IsConnectedPipeFlowingOut(i);
            break;
        }

        if (isEndingPipe)
        {
          return false;
        }
      }
    }

    // Channels are always considered upstream
    foreach (var (_, connection) in channelConnections)
    {
      // Comparing with true turns the nullable result into false for a null connection, so null
      // entries are skipped without an exception.
      if (true == connection?.StartConnectionId.Equals(structureId))
      {
        return false;
      }
    }

    return true;
  }

  /// <summary>
  /// Inverts a vertical-over-horizontal slope into its reciprocal: 0.02 gives 50 and -0.02 gives
  /// -50. Any magnitude below 0.0001, such as 0.00005, returns 0 instead of a very large
  /// reciprocal.
  /// </summary>
  private static double ToPayloadSlope(double slope)
  {
    // It should not be divided by zero.
    if (Math.Abs(slope) < 0.0001)
    {
      return 0;
    }

    // AutoCAD expects Horizontal:Vertical values.
    return 1 / slope;
  }
}
