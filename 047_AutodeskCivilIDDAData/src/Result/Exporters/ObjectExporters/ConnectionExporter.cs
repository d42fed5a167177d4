/*
 * Writes the drainage system's connections to a new worksheet of an Excel workbook, one row per
 * connection with seventeen columns. Export writes a localized header row in which the measured
 * columns carry unit symbols from the connection dimension map. It then walks the connection keys
 * and skips any connection whose GUID resolves to no drawing object id, either directly or through
 * its multi-slope parent. Each remaining row is built by a GetConnectionData overload chosen by
 * the connection's runtime type. The dimension map is fetched once and passed down, so the headers
 * and the converted values use the same units.
 */
using ClosedXML.Excel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using System.Collections.Frozen;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using Autodesk.Civil.IDDA.Data.DrainageSystem;
using Autodesk.Civil.IDDA.Data.Resources;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    public static class ConnectionExporter
    {
        /// <summary>
        /// Column width bounds passed, with MAX_COL_WIDTH_CHECK, to
        /// WorksheetFormatter.AdjustColumContents, which decides how they are applied.
        /// </summary>
        private static readonly int MIN_COL_WIDTH = 10;
        private static readonly int MAX_COL_WIDTH = 30;
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        public static void Export(XLWorkbook workbook, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds)
        {
            // The keys read from this map are length, innerDiameter, innerWidth, innerHeight,
            // sideSlope, startInvertElevation and endInvertElevation. A missing key makes the
            // FrozenDictionary indexer throw KeyNotFoundException, both here and in the row
            // builders.
            FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap = InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.Connection);

            var connections = ds.Connections;

            IXLWorksheet worksheet = workbook.AddWorksheet(Resources.Resources.EXPORT_CONNECTIONS_HEADER);

            worksheet.Row(1).Style.Font.SetBold();

            // The order of these headers must match, one for one, the order of values in both
            // GetConnectionData overloads. The Depth header uses the innerHeight unit because that
            // column holds the Height property of channel cross-sections.
            List<string> columns = new() { Resources.Resources.NAME,
                                           Resources.Resources.EXPORT_CONNECTION_CONNECTION_TYPE,
                                           Resources.Resources.EXPORT_CONNECTION_START_STRUCTURE,
                                           Resources.Resources.EXPORT_CONNECTION_END_STRUCTURE,
                                           Resources.Resources.EXPORT_CONNECTION_LENGTH + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["length"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_CROSS_SECTION_TYPE,
                                           Resources.Resources.EXPORT_CONNECTION_INNER_DIAMETER + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["innerDiameter"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_BOTTOM_WIDTH + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["innerWidth"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_HEIGHT + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["innerHeight"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_DEPTH + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["innerHeight"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_SIDE_SLOPE + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["sideSlope"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_START_INVERT + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["startInvertElevation"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_END_INVERT + " (" + DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["endInvertElevation"]) + ")",
                                           Resources.Resources.EXPORT_CONNECTION_MANNING_ROUGHNESS,
                                           Resources.Resources.EXPORT_CONNECTION_ENTRY_LOSS,
                                           Resources.Resources.EXPORT_CONNECTION_EXIT_LOSS,
                                           Resources.Resources.EXPORT_CONNECTION_AVERAGE_LOSS };

            // Passing true transposes the list, so the headers run across row 1 from A1 instead of
            // down column A.
            worksheet.Cell(1, 1).InsertData(columns, true);

            // This is called while only the header row is filled, before any data row is written.
            WorksheetFormatter.AdjustColumContents(worksheet, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);

            // The keys are copied once, and their order sets the order of the rows in the sheet.
            List<string> keys = connections.Keys.ToList();

            List<List<object>> data = new List<List<object>>();

            foreach (string connectionId in keys)
            {
                // Connection GUIDs are resolved against the drawing through the reader's singleton
                // lookup, and a result of null or ObjectId.Null counts as unresolved.
                ObjectId? id = APSDrainageSystem.APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(connectionId);

                if (id == null || id == ObjectId.Null)
                {
                    // Fallback for connections that are segments of a multi-slope channel: the
                    // entry whose channel list contains this GUID gives the parent's GUID as its
                    // key. When nothing matches, FirstOrDefault returns a default pair whose
                    // string Key is null. The dictionary is scanned in full for each unresolved
                    // connection.
                    string? multiSlopeChannelId = MultiSlopeDictionary.ChannelGuidToMultiSlope.FirstOrDefault(x => x.Value.Any(channel => channel.Guid == connectionId)).Key;

                    if (multiSlopeChannelId != null)
                    {
                        id = APSDrainageSystem.APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(multiSlopeChannelId);
                    }
                }

                // A connection still unresolved after both attempts gets no row and raises no
                // error.
                if (id == null || id == ObjectId.Null)
                {
                    continue;
                }

                List<object> connectionData = GetConnectionData(connections[connectionId].WaterConnection, ds, dimensionsMap);
                data.Add(connectionData);
            }

            // Each inner list becomes one row, starting at A2 and moving down. If the list is
            // empty, the sheet keeps only its header.
            worksheet.Cell(2, 1).InsertData(data);
        }

        /// <summary>
        /// Dispatches on the runtime type of the connection, testing the hydraulic connection type
        /// before the plain connection type. Any other type, or null, since a null never matches an
        /// is pattern, reaches the NotImplementedException.
        /// </summary>
        private static List<object> GetConnectionData(Water_connection_infoObj_base baseConnection, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            if (baseConnection is Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj channelConnectionObj)
            {
                return GetConnectionData(channelConnectionObj.Value, ds, dimensionsMap);
            }

            if (baseConnection is Autodesk_aec_water_component_connection_1_0_0_infoObj pipeConnectionObj)
            {
                return GetConnectionData(pipeConnectionObj.Value, ds, dimensionsMap);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a full seventeen-value row for a hydraulic connection. The side slope is read
        /// without a unit map, so it comes back as the raw double or an empty string and is
        /// converted further down. Roughness stays null, giving an empty cell, unless velocity is
        /// calculated by Manning's roughness with a non-null value.
        /// </summary>
        private static List<object> GetConnectionData(Autodesk_aec_water_component_hydraulicConnection_1_0_0 connection, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            object sideSlope = GetCrossSectionProperty(connection.CrossSection, "SideSlope");
            double? roughness = null;

            if (connection.VelocityCalculation is Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj roughnesInfo && roughnesInfo.Value != null)
            {
                roughness = roughnesInfo.Value.Coefficient;
            }

            // Channel shapes put their Height in the Depth column and other shapes put it in the
            // Height column, each leaving the other cell empty. For example, a triangular
            // cross-section with Height 1.5 leaves Height empty and puts the converted 1.5 under
            // Depth. The side slope cast runs only when GetCrossSectionProperty returned a boxed
            // double.
            return new List<object>()
            {
                connection.Name,
                GetConnectionType(connection),
                DrainageSystem.APSDrainageSystemReader.GetNodeNameByGuid(ds, connection.StartStructureReference.ObjectId.Id) ?? string.Empty,
                DrainageSystem.APSDrainageSystemReader.GetNodeNameByGuid(ds, connection.EndStructureReference.ObjectId.Id) ?? string.Empty,
                DrainageSiteUnitMap.ConvertToTargetUnit(connection.Length, dimensionsMap["length"]),
                GetCrossSectionType(connection.CrossSection),
                GetCrossSectionProperty(connection.CrossSection, "Diameter", dimensionsMap["innerDiameter"]),
                GetCrossSectionProperty(connection.CrossSection, "Width", dimensionsMap["innerWidth"]),
                IsChannel(connection.CrossSection) ? string.Empty : GetCrossSectionProperty(connection.CrossSection, "Height", dimensionsMap["innerHeight"]),
                IsChannel(connection.CrossSection) ?  GetCrossSectionProperty(connection.CrossSection, "Height", dimensionsMap["innerHeight"]) : string.Empty,
                sideSlope is double ? DrainageSiteUnitMap.ConvertToTargetUnit((double) sideSlope, dimensionsMap["sideSlope"]) : string.Empty,
                DrainageSiteUnitMap.ConvertToTargetUnit(connection.UpstreamInvertLevel, dimensionsMap["startInvertElevation"]),
                DrainageSiteUnitMap.ConvertToTargetUnit(connection.DownstreamInvertLevel, dimensionsMap["endInvertElevation"]),
                roughness,
                connection.EntryLoss,
                connection.ExitLoss,
                connection.AverageLoss
            };

        }

        /// <summary>
        /// Plain connections fill only the first five columns: name, the pipe label, start and end
        /// structure names, and converted length. The twelve empty strings pad the row to the
        /// seventeen headers, so later rows stay aligned.
        /// </summary>
        private static List<object> GetConnectionData(Autodesk_aec_water_component_connection_1_0_0 connection, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            return new List<object>()
            {
                connection.Name,
                Autodesk.Civil.IDDA.Data.Resources.Resources.EXPORT_CONNECTION_PIPE,
                DrainageSystem.APSDrainageSystemReader.GetNodeNameByGuid(ds, connection.StartStructureReference.ObjectId.Id),
                DrainageSystem.APSDrainageSystemReader.GetNodeNameByGuid(ds, connection.EndStructureReference.ObjectId.Id),
                DrainageSiteUnitMap.ConvertToTargetUnit(connection.Length, dimensionsMap["length"])
            }.Concat(Enumerable.Repeat(string.Empty, 12)).ToList();
        }

        /// <summary>
        /// The channel or pipe label depends only on the cross-section shape, as judged by
        /// IsChannel.
        /// </summary>
        private static string GetConnectionType(Autodesk_aec_water_component_hydraulicConnection_1_0_0 con)
        {
            if (IsChannel(con.CrossSection))
            {
                return Autodesk.Civil.IDDA.Data.Resources.Resources.EXPORT_CONNECTION_CHANNEL;
            }
            else
            {
                return Autodesk.Civil.IDDA.Data.Resources.Resources.EXPORT_CONNECTION_PIPE;
            }
        }

        /// <summary>
        /// Maps the cross-section's runtime type to a localized shape name. Both egg variants share
        /// one label. A rectangular section with a non-null SideSlope is reported as trapezoidal.
        /// Anything not matched, circular sections and null included, falls through to the circular
        /// label.
        /// </summary>
        private static string GetCrossSectionType(CrossSection_infoObj_base crossSection)
        {
            if (crossSection is Autodesk_aec_water_crossSection_arch_1_0_0_infoObj)
            {
                return Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_ARCH;
            }
            if (crossSection is Autodesk_aec_water_crossSection_custom_1_0_0_infoObj)
            {
                return Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_CUSTOM;
            }
            if (crossSection is Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0_infoObj or Autodesk_aec_water_crossSection_egg_1_0_0_infoObj)
            {
                return Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_EGG;
            }
            if (crossSection is Autodesk_aec_water_crossSection_elliptical_1_0_0_infoObj)
            {
                return Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_ELLIPTICAL;
            }
            if (crossSection is Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj rectangularCrossSection)
            {
                if (rectangularCrossSection.Value.SideSlope != null)
                {
                    return Autodesk.Civil.IDDA.Data.Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_TRAPEZOIDAL;
                }
                else
                {
                    return Autodesk.Civil.IDDA.Data.Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_RECTANGULAR;
                }
            }
            if (crossSection is Autodesk_aec_water_crossSection_triangular_1_0_0_infoObj)
            {
                return Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_TRIANGULAR;
            }
            return Resources.Resources.EXPORT_CONNECTION_CROSSSECTION_CIRCULAR;
        }

        /// <summary>
        /// Reads a property by name, through reflection, from the Value of whichever shape type
        /// matches. If the shape type has no property of that name, GetProperty yields null and so
        /// does value. When unitMap is supplied, a double result is converted to the target unit;
        /// otherwise the raw double is returned.
        /// </summary>
        private static object GetCrossSectionProperty(CrossSection_infoObj_base crossSection, string propertyName, UnitMapWithPrecision unitMap = null)
        {
            object? value;
            if (crossSection is Autodesk_aec_water_crossSection_arch_1_0_0_infoObj arch)
            {
                value = arch.Value.GetType().GetProperty(propertyName)?.GetValue(arch.Value, null) ?? null;
            }
            else if (crossSection is Autodesk_aec_water_crossSection_custom_1_0_0_infoObj custom)
            {
                value = custom.Value.GetType().GetProperty(propertyName)?.GetValue(custom.Value, null) ?? null;
            }
            else if (crossSection is Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0_infoObj dualWidth)
            {
                value = dualWidth.Value.GetType().GetProperty(propertyName)?.GetValue(dualWidth.Value, null) ?? null;
            }
            else if (crossSection is Autodesk_aec_water_crossSection_egg_1_0_0_infoObj egg)
            {
                value = egg.Value.GetType().GetProperty(propertyName)?.GetValue(egg.Value, null) ?? null;
            }
            else if (crossSection is Autodesk_aec_water_crossSection_elliptical_1_0_0_infoObj ellipitcal)
            {
                value = ellipitcal.Value.GetType().GetProperty(propertyName)?.GetValue(ellipitcal.Value, null) ?? null;
            }
            else if (crossSection is Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj rectangular)
            {
                value = rectangular.Value.GetType().GetProperty(propertyName)?.GetValue(rectangular.Value, null) ?? null;
            }
            else if (crossSection is Autodesk_aec_water_crossSection_triangular_1_0_0_infoObj triangular)
            {
                value = triangular.Value.GetType().GetProperty(propertyName)?.GetValue(triangular.Value, null) ?? null;
            }
            else
            {
                // Any cross-section not matched above is tried as circular. If it is not circular
                // either, or is null, the conditional accesses leave value null.
                Autodesk_aec_water_crossSection_circular_1_0_0_infoObj? circular = crossSection as Autodesk_aec_water_crossSection_circular_1_0_0_infoObj;
                value = circular?.Value.GetType().GetProperty(propertyName)?.GetValue(circular?.Value, null) ?? null;
            }

            // A nullable double with a value is boxed as a plain double, so it matches here; a
            // null, or any value that is not a double, becomes an empty string cell.
            if (value != null && value is double valueDouble)
            {
                if (unitMap != null)
                {
                    return DrainageSiteUnitMap.ConvertToTargetUnit(valueDouble, unitMap);
                }
                else
                {
                    return valueDouble;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Custom and triangular sections always count as channels. A rectangular section counts as
        /// a channel when it has a side slope, or when it has no corner splay. A rectangular
        /// section with a corner splay and no side slope therefore counts as a pipe, as does every
        /// other shape.
        /// </summary>
        private static bool IsChannel(CrossSection_infoObj_base crossSection)
        {
            if (crossSection is Autodesk_aec_water_crossSection_custom_1_0_0_infoObj or Autodesk_aec_water_crossSection_triangular_1_0_0_infoObj)
            {
                return true;
            }

            if (crossSection is Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj rectangular &&
                (rectangular.Value.SideSlope != null || rectangular.Value.CornerSplay == null))
            {
                return true;
            }

            return false;
        }
    }
}
