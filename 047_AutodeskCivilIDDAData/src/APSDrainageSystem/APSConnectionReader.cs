/*
 * Maps Civil 3D pipes and channels into APS hydraulic connections and adds each one to the mapping
 * input's Connections, keyed by the entity's guid from ObjectIdToGuid. Each reader fills in the
 * name, length, losses and invert levels, links the connected structures by guid, then hands the
 * cross section and Manning's roughness to private setters. A channel with more than one
 * longitudinal slope becomes one connection per slope, and its segment guids are kept in the
 * static MultiSlopeDictionary so a later read reuses them. Pipes without a usable Manning's n get
 * a default value, and their guid goes into the static ManningsnWarnings list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

/// <summary>
/// The class holds no fields. What it writes goes to the passed mapping input and to the static
/// MultiSlopeDictionary and ManningsnWarnings.
/// </summary>
internal static class APSConnectionReader
{
    /// <summary>
    /// Adds one connection for a pipe under its mapped guid. Invert levels and structure references
    /// follow the pipe's flow direction, not its drawn start and end.
    /// </summary>
    public static void ReadPipe(Pipe pipe, ConnectionMappingInput dataReference)
    {
        // A null pipe is looked up as ObjectId.Null. A null pipe, or a pipe with no guid in
        // ObjectIdToGuid, is skipped and nothing is added.
        if (!dataReference.ObjectIdToGuid.TryGetValue(pipe?.ObjectId ?? ObjectId.Null, out string guid) || pipe == null)
        {
            return;
        }

        // The connection id is the pipe's guid, so the same guid also keys its entry in
        // Connections.
        var connection = new Autodesk_aec_water_payload_elementSpec_connection_1_0_0
        {
            Id = guid,
            AecAlternateIdentifiers = new Autodesk_aec_component_alternateIdentifiers_1_0_0(),
        };

        // Length is the 2D centre-to-centre length converted to metres, and the pipe is always
        // exported as a single barrel.
        var waterconnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0
        {
            Name = pipe.Name,
            Length = UnitConversion.ConvertValueToMetres(pipe.Length2DCenterToCenter),
            NumberOfBarrels = 1,
            EntryLoss = pipe.EntryLoss,
            ExitLoss = pipe.ExitLoss,
            AverageLoss = pipe.AverageLoss,
        };

        // Invert elevations are read as entity attributes, cast to double, and converted to
        // metres.
        double startElevation = UnitConversion.ConvertValueToMetres((double)DatabaseUtils.GetAttribute(pipe, C3dEntityPipeAttributesIds.StartInvertElevation));
        double endElevation = UnitConversion.ConvertValueToMetres((double)DatabaseUtils.GetAttribute(pipe, C3dEntityPipeAttributesIds.EndInvertElevation));
        // An end structure with no mapped guid leaves the out value null, which becomes an empty
        // reference string below.
        dataReference.ObjectIdToGuid.TryGetValue(pipe.StartObjectId, out string? strucRef1);
        dataReference.ObjectIdToGuid.TryGetValue(pipe.EndObjectId, out string? strucRef2);
        // Only EndToStart swaps the ends. Any other flow direction keeps the drawn start as
        // upstream.
        bool isEndToStartFlow = pipe.FlowDirection == FlowDirectionType.EndToStart;

        // Invert levels
        waterconnection.UpstreamInvertLevel = isEndToStartFlow ? endElevation : startElevation;
        // Example: a start invert of 12.0 m and an end invert of 11.5 m with EndToStart flow give
        // upstream 11.5 and downstream 12.0.
        waterconnection.DownstreamInvertLevel = isEndToStartFlow ? startElevation : endElevation;

        // Structure references follow the same swap, so the start reference is the upstream
        // structure. A missing guid is passed as an empty string, so the reference is still set.
        waterconnection.StartStructureReference = APSMappingHelpers.CreateReference((isEndToStartFlow ? strucRef2 : strucRef1) ?? "");
        waterconnection.EndStructureReference = APSMappingHelpers.CreateReference((isEndToStartFlow ? strucRef1 : strucRef2) ?? "");

        // SetCrossSection throws NotSupportedException for shapes it does not map, so such a pipe
        // stops here and its connection is never added.
        SetCrossSection(pipe, waterconnection);
        // As a side effect, this records or clears the pipe's guid in ManningsnWarnings.
        SetVelocityCalculation(pipe, guid, waterconnection);

        // For curved pipes, the point at parameter 0.5 is stored as the curve point. A circular
        // cross section also uses this same point as its centre.
        if (pipe.SubEntityType == PipeSubEntityType.Curved)
        {
            Point3d centerPoint = pipe.GetPointAtParam(0.5);
            waterconnection.Curved = APSMappingHelpers.ToAPSPoint2D(centerPoint);
        }

        connection.WaterConnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj { Value = waterconnection };

        dataReference.Connections.Add(guid, connection);
    }

    /// <summary>
    /// Adds a channel connection, or one connection per slope segment when the channel has several
    /// longitudinal slopes. Unlike pipes, no flow-direction swap is applied: StartElevation is
    /// always written as the upstream invert.
    /// </summary>
    public static void ReadChannel(Channel channel, ConnectionMappingInput dataReference)
    {
        // Same skip rule as ReadPipe: a null or unmapped channel adds nothing.
        if (!dataReference.ObjectIdToGuid.TryGetValue(channel?.ObjectId ?? ObjectId.Null, out string guid)
            || channel == null)
        {
            return;
        }

        // More than one slope hands off to ReadMultiSlopeChannel and returns, so no whole-channel
        // connection is added in that case.
        if (channel.LongitudinalSlopes.Length > 1)
        {
            var channelRef = new ChannelRef
            {
                ApsElement = channel,
                Guid = guid,
                Oid = channel.ObjectId,
            };
            ReadMultiSlopeChannel(channelRef, dataReference);
            return;
        }

        var connection = new Autodesk_aec_water_payload_elementSpec_connection_1_0_0
        {
            Id = guid,
            AecAlternateIdentifiers = new Autodesk_aec_component_alternateIdentifiers_1_0_0(),
        };

        // Losses come from the channel's loss coefficient properties, and length is the 2D length
        // in metres.
        var waterconnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0
        {
            Name = channel.Name,
            Length = UnitConversion.ConvertValueToMetres(channel.Length2D),
            NumberOfBarrels = 1,
            EntryLoss = channel.EntryLossCoefficient,
            ExitLoss = channel.ExitLossCoefficient,
            AverageLoss = channel.AverageLossCoefficient,
            UpstreamInvertLevel = UnitConversion.ConvertValueToMetres((double)channel.StartElevation),
            DownstreamInvertLevel = UnitConversion.ConvertValueToMetres((double)channel.EndElevation),
        };

        // Structure references are set only when the connected object has a guid. Otherwise they
        // stay unset, whereas ReadPipe writes an empty reference.
        if (dataReference.ObjectIdToGuid.TryGetValue(channel.StartConnectionId, out string? cnRef1))
        {
            waterconnection.StartStructureReference = APSMappingHelpers.CreateReference(cnRef1);
        }

        if (dataReference.ObjectIdToGuid.TryGetValue(channel.EndConnectionId, out string? cnRef2))
        {
            waterconnection.EndStructureReference = APSMappingHelpers.CreateReference(cnRef2);
        }

        // Returns without setting a cross section when the data is not of the subclass its
        // CrossSectionType names, and throws for unmapped types.
        SetChannelCrossSection(channel, waterconnection);

        // Channel roughness is used as it is, with no default or warning as there is for pipes.
        waterconnection.VelocityCalculation = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj
        {
            Value = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0 { Coefficient = channel.ManningCoefficient }
        };

        connection.WaterConnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj { Value = waterconnection };

        dataReference.Connections.Add(guid, connection);
    }

    /// <summary>
    /// Writes one connection per longitudinal slope and records the segments under the channel guid
    /// in MultiSlopeDictionary. Losses, cross section and roughness are copied from the whole
    /// channel to every segment. Only the first segment gets a start structure and only the last
    /// gets an end structure.
    /// </summary>
    private static void ReadMultiSlopeChannel(ChannelRef channelRef, ConnectionMappingInput dataReference)
    {
        var guidsFromPrevious = new List<string>();

        // Reuse the segment guids if the channel has already been read
        if (MultiSlopeDictionary.ChannelGuidToMultiSlope.TryGetValue(channelRef.Guid, out List<MultiSlopeChannel>? multiSlopes))
        {
            // Previous guids keep their segment order, so segment i gets its earlier guid whenever
            // the earlier read had more than i segments.
            guidsFromPrevious = [.. multiSlopes.Select(c => c.Guid)];
        }

        // Both entries for this channel are reset before rebuilding, so segments from an earlier
        // read are dropped even if the slopes turn out invalid below.
        MultiSlopeDictionary.ChannelGuidToMultiSlope[channelRef.Guid] = [];
        MultiSlopeDictionary.ChannelGuidToNameAndMultiSlopeGuid[channelRef.Guid] = new(channelRef.Channel.Name, []);

        var slopes = channelRef.Channel.LongitudinalSlopes.ToList();

        // When the slopes are not valid, the loop is skipped and the channel adds no connections,
        // while the dictionaries keep the empty entries set above.
        if (channelRef.Channel.IsLongitudinalSlopesValid)
        {
            for (int i = 0; i < slopes.Count; i++)
            {
                var slope = slopes[i];

                string channelGuid;
                if (i < guidsFromPrevious.Count)
                {
                    channelGuid = guidsFromPrevious[i];
                }
                else
                {
                    // For new guids, segment 0 takes the channel's own guid and later segments
                    // derive from it. Example: a first read of a channel with 3 slopes gives the
                    // channel guid, then CreateSegmentGuid(guid, 1) and CreateSegmentGuid(guid,
                    // 2).
                    channelGuid = i == 0 ? channelRef.Guid : CreateSegmentGuid(channelRef.Guid, i);
                }

                // Length and elevations are converted to metres, while slope and stations are
                // stored unconverted.
                var multiSlope = new MultiSlopeChannel
                {
                    Guid = channelGuid,
                    Name = slope.Name,
                    Slope = slope.Slope,
                    Length = UnitConversion.ConvertValueToMetres(slope.Length),
                    StartStation = slope.StartStation,
                    EndStation = slope.EndStation,
                    StartElevation = UnitConversion.ConvertValueToMetres(slope.StartElevation),
                    EndElevation = UnitConversion.ConvertValueToMetres(slope.EndElevation)
                };

                MultiSlopeDictionary.ChannelGuidToMultiSlope[channelRef.Guid].Add(multiSlope);
                MultiSlopeDictionary.ChannelGuidToNameAndMultiSlopeGuid[channelRef.Guid].Item2.Add(channelGuid);

                var connection = new Autodesk_aec_water_payload_elementSpec_connection_1_0_0
                {
                    Id = channelGuid,
                    AecAlternateIdentifiers = new Autodesk_aec_component_alternateIdentifiers_1_0_0(),
                };

                // Invert levels come straight from the segment's start and end elevations.
                var waterconnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0
                {
                    Name = slope.Name,
                    Length = multiSlope.Length,
                    NumberOfBarrels = 1,
                    EntryLoss = channelRef.Channel.EntryLossCoefficient,
                    ExitLoss = channelRef.Channel.ExitLossCoefficient,
                    AverageLoss = channelRef.Channel.AverageLossCoefficient,
                    UpstreamInvertLevel = multiSlope.StartElevation,
                    DownstreamInvertLevel = multiSlope.EndElevation,
                };

                // Inner segment ends get no structure reference. A channel end with no mapped
                // structure guid gets an empty reference.
                if (i == 0)
                {
                    string cnRef1 = dataReference.ObjectIdToGuid.TryGetValue(channelRef.Channel.StartConnectionId, out string? guid1) ? guid1 : "";
                    waterconnection.StartStructureReference = APSMappingHelpers.CreateReference(cnRef1);
                }

                if (i == slopes.Count - 1)
                {
                    string cnRef2 = dataReference.ObjectIdToGuid.TryGetValue(channelRef.Channel.EndConnectionId, out string? guid2) ? guid2 : "";
                    waterconnection.EndStructureReference = APSMappingHelpers.CreateReference(cnRef2);
                }

                SetChannelCrossSection(channelRef.Channel, waterconnection);
                waterconnection.VelocityCalculation = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0 { Coefficient = channelRef.Channel.ManningCoefficient }
                };

                connection.WaterConnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj { Value = waterconnection };

                dataReference.Connections.Add(channelGuid, connection);
            }
        }
    }

    /// <summary>
    /// Derives the segment guid only from the channel guid and the index, so the same inputs always
    /// give the same result.
    /// </summary>
    private static string CreateSegmentGuid(string channelGuid, int segmentIndex)
    {
        // Keep the guid format stable and valid for APS by preserving the standard GUID shape.
        string[] guidParts = channelGuid.Split('-');
        // A five-group guid keeps every group except the third, which becomes the index as four
        // lower-case hex digits. Example: index 10 turns aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee into
        // aaaaaaaa-bbbb-000a-dddd-eeeeeeeeeeee.
        if (guidParts.Length == 5)
        {
            guidParts[2] = segmentIndex.ToString("x4");
            return string.Join('-', guidParts);
        }

        // Any other string is left-padded with zeros to eight characters, or cut to its last
        // eight, and used as the first group of a fixed template. Example: abc with index 2 gives
        // 00000abc-0000-0002-0000-000000000000.
        string normalizedBase = channelGuid.PadLeft(8, '0');
        if (normalizedBase.Length > 8)
        {
            normalizedBase = normalizedBase[^8..];
        }

        return $"{normalizedBase}-0000-{segmentIndex:x4}-0000-000000000000";
    }

    /// <summary>
    /// Sets connection cross section data from pipe.
    /// </summary>
    /// <param name="pipe">Civil 3D pipe object.</param>
    /// <param name="hydraulicConnection">out Hydraulic connection cross section.</param>   
    private static void SetCrossSection(Pipe pipe, Autodesk_aec_water_component_hydraulicConnection_1_0_0 hydraulicConnection)
    {
        // Dimensions are converted to metres and then scaled by M_TO_MM. Each shape sets only the
        // dimensions its cross section type carries.
        switch (pipe.CrossSectionalShape)
        {
            case SweptShapeType.Circular:
                Point3d centerPoint = pipe.GetPointAtParam(0.5);

                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_circular_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_circular_1_0_0
                    {
                        CenterPoint = APSMappingHelpers.ToAPSPoint2D(centerPoint),
                        Diameter = UnitConversion.ConvertValueToMetres(pipe.InnerDiameterOrWidth) * APSMappingHelpers.M_TO_MM
                    }
                };
                break;

            // Box pipes map to a rectangular section with a corner splay of zero.
            case SweptShapeType.Box:
                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_rectangular_1_0_0
                    {
                        Width = UnitConversion.ConvertValueToMetres(pipe.InnerDiameterOrWidth) * APSMappingHelpers.M_TO_MM,
                        Height = UnitConversion.ConvertValueToMetres(pipe.InnerHeight) * APSMappingHelpers.M_TO_MM,
                        CornerSplay = 0
                    }
                };
                break;

            case SweptShapeType.Horseshoe:
                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_arch_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_arch_1_0_0
                    {
                        Width = UnitConversion.ConvertValueToMetres(pipe.InnerDiameterOrWidth) * APSMappingHelpers.M_TO_MM,
                        Height = UnitConversion.ConvertValueToMetres(pipe.InnerHeight) * APSMappingHelpers.M_TO_MM
                    }
                };
                break;

            // Both elliptical variants map to the same elliptical section, so the inverted
            // orientation is not carried over.
            case SweptShapeType.Elliptical:
            case SweptShapeType.Inverted_Elliptical_1:
                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_elliptical_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_elliptical_1_0_0
                    {
                        Width = UnitConversion.ConvertValueToMetres(pipe.InnerDiameterOrWidth) * APSMappingHelpers.M_TO_MM,
                        Height = UnitConversion.ConvertValueToMetres(pipe.InnerHeight) * APSMappingHelpers.M_TO_MM
                    }
                };
                break;

            // Egg sections carry only the height.
            case SweptShapeType.Egg:
                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_egg_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_egg_1_0_0
                    {
                        Height = UnitConversion.ConvertValueToMetres(pipe.InnerHeight) * APSMappingHelpers.M_TO_MM
                    }
                };
                break;

            default:
                throw new NotSupportedException($"Cross sectional shape of pipe '{pipe.Name}' is not supported.");
        }
    }

    /// <summary>
    /// Sets connection cross section data from channel.
    /// </summary>
    /// <param name="channel">Civil 3D channel object.</param>
    /// <param name="hydraulicConnection">out Hydraulic connection cross section.</param>   
    private static void SetChannelCrossSection(Channel channel, Autodesk_aec_water_component_hydraulicConnection_1_0_0 hydraulicConnection)
    {
        // Each case checks that CrossSectionData is the matching subclass. On a mismatch the
        // method returns, and the connection keeps no cross section.
        switch (channel.CrossSectionData.CrossSectionType)
        {
            // A trapezoidal channel is written as a rectangular section, with the bottom width as
            // its width, the depth as its height, and the side slope copied unconverted.
            case CrossSectionType.Trapezoidal:
                if (channel.CrossSectionData is not ChannelDesignCrossSectionTrapezoidal trapezoidal)
                    return;

                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_rectangular_1_0_0
                    {
                        Width = UnitConversion.ConvertValueToMetres(trapezoidal.BottomWidth) * APSMappingHelpers.M_TO_MM,
                        Height = UnitConversion.ConvertValueToMetres(trapezoidal.Depth) * APSMappingHelpers.M_TO_MM,
                        SideSlope = trapezoidal.SideSlope
                    }
                };
                break;

            case CrossSectionType.Rectangular:
                if (channel.CrossSectionData is not ChannelDesignCrossSectionRectangular rectangular)
                    return;

                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_rectangular_1_0_0
                    {
                        Width = UnitConversion.ConvertValueToMetres(rectangular.Width) * APSMappingHelpers.M_TO_MM,
                        Height = UnitConversion.ConvertValueToMetres(rectangular.Height) * APSMappingHelpers.M_TO_MM,
                    }
                };
                break;

            // Triangular sections carry only the height and the side slope.
            case CrossSectionType.Triangular:
                if (channel.CrossSectionData is not ChannelDesignCrossSectionTriangular triangular)
                    return;

                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_triangular_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_triangular_1_0_0
                    {
                        Height = UnitConversion.ConvertValueToMetres(triangular.Height) * APSMappingHelpers.M_TO_MM,
                        SideSlope = triangular.SideSlope
                    }
                };
                break;

            case CrossSectionType.Custom:
                if (channel.CrossSectionData is not ChannelDesignCrossSectionCustom custom)
                    return;

                // A custom section is sent as an open shape made of the analysis section points,
                // each scaled by M_TO_MM. Its height is the span of their Y values.
                Point2dCollection sectionPoints = custom.SectionPointsForDrainageAnalysis;
                var coords = new List<Autodesk_math_point2d_2_0_0>();
                double minY = double.MaxValue;
                double maxY = double.MinValue;

                foreach (Point2d point in sectionPoints)
                {
                    var apsPoint = APSMappingHelpers.ToAPSPoint2D(point, APSMappingHelpers.M_TO_MM);
                    coords.Add(apsPoint);
                    // Example: scaled Y values of 100, 400 and 1300 give a height of 1300 - 100 =
                    // 1200.
                    minY = Math.Min(minY, apsPoint.Y);
                    maxY = Math.Max(maxY, apsPoint.Y);
                }

                hydraulicConnection.CrossSection = new Autodesk_aec_water_crossSection_custom_1_0_0_infoObj
                {
                    Value = new Autodesk_aec_water_crossSection_custom_1_0_0
                    {
                        CrossSectionCoords = coords,
                        Height = maxY - minY,
                        Closed = false
                    }
                };
                break;

            default:
                throw new NotSupportedException($"Cross sectional shape of channel '{channel.Name}' is not supported.");
        }
    }

    /// <summary>
    /// Sets connection velocity data from pipe.
    /// </summary>
    /// <param name="pipe">Civil 3D pipe object.</param>
    /// <param name="guid">Connection GUID for warnings set.</param>
    /// <param name="hydraulicConnection">out Hydraulic connection cross section.</param>   
    private static void SetVelocityCalculation(Pipe pipe, string guid, Autodesk_aec_water_component_hydraulicConnection_1_0_0 hydraulicConnection)
    {
        // Pipes with no Manning's n, or with an n of zero, fall back to 0.012.
        double coefficient = 0.012; // default value if attribute is missing

        // The warning list tracks the current read: a valid n removes the guid and a fallback adds
        // it. Rereading a pipe that now has an n therefore clears its warning.
        if (pipe.HasManningCoefficient && pipe.ManningCoefficient != 0)
        {
            coefficient = pipe.ManningCoefficient;
            ManningsnWarnings.ConnectionGuids.Remove(guid);
        }
        else
        {
            // The Contains check stops this method from adding the same guid twice.
            if (!ManningsnWarnings.ConnectionGuids.Contains(guid))
            {
                ManningsnWarnings.ConnectionGuids.Add(guid);
            }
        }

        hydraulicConnection.VelocityCalculation = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj
        {
            Value = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0 { Coefficient = coefficient }
        };
    }
}

/// <summary>
/// Process-wide list of connection guids whose pipes used the default Manning's n. It keeps its
/// entries across reads until Clear is called.
/// </summary>
public static class ManningsnWarnings
{
    public static List<string> ConnectionGuids { get; set; } = [];

    public static void Clear()
    {
        ConnectionGuids.Clear();
    }
}
