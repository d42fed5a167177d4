/*
 * Writes a worksheet of drainage structures into an Excel workbook, with one row for each payload
 * structure that can be matched to a drawing object, and then calls the inlet exporter. Export
 * first writes a header row labelled with units. It then reads names and localized type
 * descriptions for the structures from the working drawing database in one transaction. Each data
 * row comes from the payload values converted to the target units. Manholes use their payload
 * dimensions, while other structures leave most dimension columns blank unless they carry outfall
 * details, in which case those values are read again from the drawing object.
 */
#nullable enable

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using Autodesk.Civil.IDDA.Data.Resources;
using Autodesk.Civil.IDDA.Data.Utils;
using ClosedXML.Excel;
using System.Collections.Frozen;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;

public static class StructureExporter
{
    /// <summary>
    /// Width bounds passed, together with MAX_COL_WIDTH_CHECK, to
    /// WorksheetFormatter.AdjustColumContents once the header row is written.
    /// </summary>
    private static readonly int MIN_COL_WIDTH = 10;
    private static readonly int MAX_COL_WIDTH = 30;
    private static readonly int MAX_COL_WIDTH_CHECK = 1;

    public static void Export(XLWorkbook workbook, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds)
    {
        // Every key looked up below must exist in this map; a missing key makes the
        // FrozenDictionary indexer throw KeyNotFoundException and the export stops.
        FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap = InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.Structure);

        // Define Structures Input Headers
        IXLWorksheet structurePage = workbook.AddWorksheet(Resources.Resources.EXPORT_INPUT_STRUCTURES_HEADER);
        structurePage.Row(1).Style.Font.SetBold();
        // The order of these 13 headers must match the 13 values returned by each GetStructureData
        // overload and by GetOutfallStructureData. Inner diameter and inner length share the
        // innerDiameterLength unit.
        List<string> columnHeaders = [
            Resources.Resources.NAME ?? "",
            Resources.Resources.EXPORT_STRUCTURE_PART_TYPE ?? "",
            Resources.Resources.EXPORT_STRUCTURE_STRUCTURE_TYPE ?? "",
            Resources.Resources.EXPORT_STRUCTURE_RIM_ELEVATION + " (" + dimensionsMap["coverLevel"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_NORTHING + " (" + dimensionsMap["northing"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_EASTING + " (" + dimensionsMap["easting"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_SUMP_ELEVATION + " (" + dimensionsMap["invertLevel"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_SUMP_DEPTH + " (" + dimensionsMap["sumpDepth"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_SHAPE ?? "",
            Resources.Resources.EXPORT_STRUCTURE_INNER_DIAMETER + " (" + dimensionsMap["innerDiameterLength"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_INNER_LENGTH + " (" + dimensionsMap["innerDiameterLength"].GetUnitSymbol() + ")",
            Resources.Resources.EXPORT_STRUCTURE_INNER_WIDTH + " (" + dimensionsMap["innerWidth"].GetUnitSymbol() + ")",
                                Resources.Resources.EXPORT_STRUCTURE_CHAMBER_DEPTH + " (" + dimensionsMap["chamberDepth"].GetUnitSymbol() + ")",
        ];

        // Passing true transposes the list, so the headers run across row 1 instead of down column
        // A.
        structurePage.Cell(1,1).InsertData(columnHeaders, true);
        // Runs before any data rows exist, so column widths are sized from the header text only.
        WorksheetFormatter.AdjustColumContents(structurePage, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);

        // The rows come out in the order the payload dictionary enumerates its keys.
        List<string> structuresIds = [.. ds.Structures.Keys];
        // The same raw data is reused below for the inlet sheet, so the drawing database is read
        // once for both.
        Dictionary<string, StructureExportRawData> structureRawData = GetRawStructureData(structuresIds);

        List<List<object>> structureData = [];
        foreach (string id in structuresIds)
        {
            // Ids that have no drawing object get no row. GetRawStructureData also skips them, so
            // the TryGetValue check below additionally drops ids whose object is not a Structure.
            ObjectId? structureObjectId = APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(id);
            if (structureObjectId == null || structureObjectId == ObjectId.Null)
            {
                continue;
            }

            if (!structureRawData.TryGetValue(id, out StructureExportRawData rawData))
            {
                continue;
            }

            Autodesk_aec_water_payload_elementSpec_structure_1_0_0 structure = ds.Structures[id];
            // The payload structure is dispatched on its runtime type to the manhole or generic
            // structure row builder.
            List<object> dataToExport = GetStructureData(structure.WaterStructure, rawData, dimensionsMap);
            structureData.Add(dataToExport);
        }

        // Each inner list becomes one row, starting at row 2 under the headers.
        structurePage.Cell(2, 1).InsertData(structureData);

        // Inlets
        StructureInletExporter.Export(workbook, ds, structureRawData);
    }

    /// <summary>
    /// Any payload structure type other than the two handled here throws NotImplementedException,
    /// which aborts the whole export.
    /// </summary>
    private static List<object> GetStructureData(Water_structure_infoObj_base baseStructure, StructureExportRawData rawData, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
    {
        if (baseStructure is Autodesk_aec_water_component_manhole_1_0_1_infoObj manhole)
        {
            return GetStructureData(manhole.Value, rawData, dimensionsMap);
        }
        else if (baseStructure is Autodesk_aec_water_component_structure_1_0_1_infoObj structure)
        {
            return GetStructureData(structure.Value, rawData, dimensionsMap);
        }
        else
        {
            throw new NotImplementedException()   ;
        }
    }

    /// <summary>
    /// Opens a read transaction that is disposed without a commit. Only strings are stored, so the
    /// results stay usable after the transaction closes.
    /// </summary>
    private static Dictionary<string, StructureExportRawData> GetRawStructureData(List<string> structuresIds)
    {
        Dictionary<string, StructureExportRawData> structureRawData = [];
        using Transaction transaction = (HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction());
        foreach(string id in structuresIds)
        {
            ObjectId? structureObjectId = APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(id);
            if(structureObjectId == null || structureObjectId == ObjectId.Null)
            {
                continue;
            }

            // Objects that are not Civil Structures are skipped, so they also get no worksheet
            // row.
            if(transaction.GetObject(structureObjectId.Value, OpenMode.ForRead) is not Structure structure || structure == null)
            {
                continue;
            }

            // Enum values without a case fall back to the undefined text, and a null resource
            // string becomes an empty string.
            string partType = structure.PartType switch
            {
                PartType.Null => Resources.Resources.EXPORT_STRUCTURE_PART_TYPE_NULL ?? "",
                PartType.Junction => Resources.Resources.EXPORT_STRUCTURE_PART_TYPE_JUNCTION ?? "",
                PartType.InletOutlet => Resources.Resources.EXPORT_STRUCTURE_PART_TYPE_INLET_OUTLET ?? "",
                _ => Resources.Resources.EXPORT_STRUCTURE_UNDEFINED ?? "",
            };

            string structureType = structure.StructureType switch
            {
                PipeNetworkStructureType.GrateInlet => Resources.Resources.EXPORT_STRUCTURE_TYPE_GRATE_INLET ?? "",
                PipeNetworkStructureType.CurbInlet => Resources.Resources.EXPORT_STRUCTURE_TYPE_CURB_INLET ?? "",
                PipeNetworkStructureType.CombinationInlet => Resources.Resources.EXPORT_STRUCTURE_TYPE_COMBINATION_INLET ?? "",
                PipeNetworkStructureType.Outfall => Resources.Resources.EXPORT_STRUCTURE_TYPE_OUTFALL ?? "",
                PipeNetworkStructureType.Manhole => Resources.Resources.EXPORT_STRUCTURE_TYPE_MANHOLE ?? "",
                _ => Resources.Resources.EXPORT_STRUCTURE_UNDEFINED ?? "",
            };

            string boundingShape = structure.BoundingShape switch
            {
                BoundingShapeType.Cylinder => Resources.Resources.EXPORT_STRUCTURE_PART_SHAPE_CYLINDER ?? "",
                BoundingShapeType.Box => Resources.Resources.EXPORT_STRUCTURE_PART_SHAPE_BOX ?? "",
                _ => Resources.Resources.EXPORT_STRUCTURE_UNDEFINED ?? "",
            };

            // The pattern test binds tighter than &&. A structure counts as a bypass inlet only
            // when it is a grate, curb or combination inlet, is on grade, and has a bypass target.
            bool isBypassInlet = structure.StructureType is PipeNetworkStructureType.GrateInlet or PipeNetworkStructureType.CurbInlet or PipeNetworkStructureType.CombinationInlet
                                && structure.InletLocation == InletLocationType.OnGrade && structure.BypassTarget != ObjectId.Null;

            // The target is read in the same transaction; the name is null when the target is not
            // a Structure.
            string? bypassStructureName = isBypassInlet ? ((transaction.GetObject(structure.BypassTarget, OpenMode.ForRead) as Structure)?.Name) : null;

            structureRawData[id] = new StructureExportRawData(id, structure.Name ?? string.Empty, partType, structureType, boundingShape, bypassStructureName);
        }

        return structureRawData;
    }

    /// <summary>
    /// Opens its own transaction for each outfall. Drawing values go through ConvertValueToMetres
    /// and then to the target unit. A missing value, or a missing structure, becomes an empty
    /// string, so the cells hold a mix of numbers and text through dynamic.
    /// </summary>
    private static OutfallExportRawData GetRawOutfallData(string structureId, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
    {
        using Transaction transaction = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();
        // Only a null lookup result throws here. Export has already skipped ids that resolve to no
        // object.
        ObjectId? structureObjectId = APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(structureId) ?? throw new InvalidDataException($"Cannot read structure: {structureId}");
        Structure? structure = transaction.GetObject(structureObjectId.Value, OpenMode.ForRead) as Structure;

        dynamic rimElevation = structure?.RimElevation != null ? UnitConversion.ConvertValueToMetres(structure.RimElevation.Value).ConvertToTargetUnit(dimensionsMap["coverLevel"]) : string.Empty;
        dynamic sumpElevation = structure?.SumpElevation != null ? UnitConversion.ConvertValueToMetres(structure.SumpElevation.Value).ConvertToTargetUnit(dimensionsMap["invertLevel"]) : string.Empty;
        dynamic sumpDepth = structure?.SumpDepth != null ? UnitConversion.ConvertValueToMetres(structure.SumpDepth.Value).ConvertToTargetUnit(dimensionsMap["sumpDepth"]) : string.Empty;
        // InnerDiameterOrWidth fills the diameter column for non-box shapes and the width column
        // for boxes, so only one of the two is set. Inner length is filled only for boxes.
        dynamic innerDiameter = (structure?.BoundingShape == BoundingShapeType.Box || structure?.InnerDiameterOrWidth == null) ? string.Empty : UnitConversion.ConvertValueToMetres(structure.InnerDiameterOrWidth.Value).ConvertToTargetUnit(dimensionsMap["innerDiameterLength"]);
        dynamic innerLength = (structure?.BoundingShape != BoundingShapeType.Box || structure.InnerLength == null) ? string.Empty : UnitConversion.ConvertValueToMetres(structure.InnerLength.Value).ConvertToTargetUnit(dimensionsMap["innerDiameterLength"]);
        dynamic innerWidth = (structure?.BoundingShape != BoundingShapeType.Box || structure.InnerDiameterOrWidth == null) ? string.Empty : UnitConversion.ConvertValueToMetres(structure.InnerDiameterOrWidth.Value).ConvertToTargetUnit(dimensionsMap["innerWidth"]);
        // Chamber depth stays blank for InletOutlet and Null part types; otherwise it is the
        // rim-to-sump height.
        dynamic chamberDepth = (structure == null || structure.PartType == PartType.InletOutlet || structure.PartType == PartType.Null || structure.RimToSumpHeight == null) ? string.Empty : UnitConversion.ConvertValueToMetres(structure.RimToSumpHeight.Value).ConvertToTargetUnit(dimensionsMap["chamberDepth"]);

        return new OutfallExportRawData(rimElevation, sumpElevation, sumpDepth, innerDiameter, innerLength, innerWidth, chamberDepth);
    }


    /// <summary>
    /// A null InnerWidth marks a round manhole, so InnerDiameterLength goes to the diameter column.
    /// Otherwise InnerDiameterLength goes to the length column. For example, InnerWidth 1.2 and
    /// InnerDiameterLength 1.5 give a blank diameter, length 1.5 and width 1.2 before unit
    /// conversion. Payload values are converted directly, without the metres step used for
    /// outfalls.
    /// </summary>
    private static List<object> GetStructureData(Autodesk_aec_water_component_manhole_1_0_1 structure, StructureExportRawData rawData, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
    {
        dynamic innerDiameterLength = structure.InnerWidth == null
            ? structure.InnerDiameterLength.ConvertToTargetUnit(dimensionsMap["innerDiameterLength"])
            : string.Empty;

        dynamic innerWidth = structure.InnerWidth == null
            ? string.Empty
            : structure.InnerWidth.Value.ConvertToTargetUnit(dimensionsMap["innerWidth"]);

        dynamic innerLength = structure.InnerWidth != null
            ? structure.InnerDiameterLength.ConvertToTargetUnit(dimensionsMap["innerDiameterLength"])
            : string.Empty;

        // Length comes before width here to match the header order, even though the variables are
        // declared the other way round.
        return
        [
            rawData.StructureName,
            rawData.PartTypeDescription,
            rawData.StructureTypeDescription,
            structure.CoverLevel.ConvertToTargetUnit(dimensionsMap["coverLevel"]),
            structure.Location.Y.ConvertToTargetUnit(dimensionsMap["northing"]),
            structure.Location.X.ConvertToTargetUnit(dimensionsMap["easting"]),
            structure.InvertLevel.ConvertToTargetUnit(dimensionsMap["invertLevel"]),
            structure.SumpDepth.ConvertToTargetUnit(dimensionsMap["sumpDepth"]),
            rawData.StructureShape,
            innerDiameterLength,
            innerLength,
            innerWidth,
            structure.ChamberDepth.ConvertToTargetUnit(dimensionsMap["chamberDepth"]),
        ];
    }

    /// <summary>
    /// Non-outfall structures fill only the text columns and the location. The empty strings keep
    /// the 13-column layout aligned with the headers.
    /// </summary>
    private static List<object> GetStructureData(Autodesk_aec_water_component_structure_1_0_1 structure, StructureExportRawData rawData, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
    {
        // Outfall structures require different data
        if(structure.OutfallDetails != null && structure.OutfallDetails.Count > 0)
        {
            return GetOutfallStructureData(structure, rawData, dimensionsMap);
        }

        return
        [
            rawData.StructureName,
            rawData.PartTypeDescription,
            rawData.StructureTypeDescription,
            string.Empty,
            structure.Location.Y.ConvertToTargetUnit(dimensionsMap["northing"]),
            structure.Location.X.ConvertToTargetUnit(dimensionsMap["easting"]),
            string.Empty,
            string.Empty,
            rawData.StructureShape,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty
        ];
    }

    private static List<object> GetOutfallStructureData(Autodesk_aec_water_component_structure_1_0_1 structure, StructureExportRawData rawData, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
    {
        // Dimensions are read from the drawing by StructureId rather than from the payload, and
        // RimToSumpHeight fills the chamber depth column.
        OutfallExportRawData outfallData = GetRawOutfallData(rawData.StructureId, dimensionsMap);

        return
        [
            rawData.StructureName,
            rawData.PartTypeDescription,
            rawData.StructureTypeDescription,
            outfallData.RimElevation,
            structure.Location.Y.ConvertToTargetUnit(dimensionsMap["northing"]),
            structure.Location.X.ConvertToTargetUnit(dimensionsMap["easting"]),
            outfallData.SumpElevation,
            outfallData.SumpDepth,
            rawData.StructureShape,
            outfallData.InnerDiameter,
            outfallData.InnerLength,
            outfallData.InnerWidth,
            outfallData.RimToSumpHeight,
        ];
    }
}
