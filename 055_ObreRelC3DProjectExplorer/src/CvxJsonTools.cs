/*
 * Turns rows of report cell text into JSON name/value pairs with typed values, and maps key enums
 * to the JSON property names used in the output. WriteJsonDataRow pairs each cell with its
 * column's filtered label and value type and passes it to WriteJsonPropertyPair. That method
 * applies upper-casing, strips unit suffixes from some numeric types, then picks a boolean,
 * integer, double or string writer. The boolean, integer and double writers fall back to writing
 * the original text as a JSON string when the text does not convert.
 * GetJsonKeyStringByBaseObjectType resolves top-level object types to collection names through
 * GetJsonKeyString. Every write emits a named property, so the writer must already be inside an
 * open JSON object.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Stateless static helpers; nothing is cached between calls, so they can be called in any
    /// order against the same writer.
    /// </summary>
    class CvxJsonTools
    {
        /// <summary>
        /// Writes one row as consecutive properties on the current object. The loop runs over
        /// rowContent, so FilteredLabelNames and FilteredValueTypes must hold at least as many
        /// entries and be index-aligned with the cells. If they are shorter, indexing throws
        /// partway through the row and leaves earlier properties already written.
        /// </summary>
        internal static void WriteJsonDataRow(Utf8JsonWriter jsonWriter, DataColumnCollection dataColumns,
            string[] rowContent, ReportStyle rStyle, LayoutStyle lStyle)
        {
            for (int i = 0; i < rowContent.Length; i++)
            {
                string propertyName = dataColumns.FilteredLabelNames[i];
                string propertyValue = rowContent[i];
                DataColumnValueType propertyDataType = dataColumns.FilteredValueTypes[i];

                // Header upper-casing is applied to the property name and value upper-casing to
                // the value, so the two flags act independently.
                WriteJsonPropertyPair(jsonWriter, propertyName, propertyValue, propertyDataType, lStyle,
                    rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase);
            }
        }

        /// <summary>
        /// Case is changed before type handling. This is harmless for the typed paths: boolean
        /// matching ignores case, and unit stripping searches without regard to case.
        /// </summary>
        internal static void WriteJsonPropertyPair(Utf8JsonWriter jsonWriter, string propertyName, string propertyValue,
            DataColumnValueType dataType, LayoutStyle lStyle, bool isPropertyUpperCase, bool isValueUpperCase)
        {
            propertyName = CvxUtilities.SetCellTextCase(propertyName, isPropertyUpperCase);
            propertyValue = CvxUtilities.SetCellTextCase(propertyValue, isValueUpperCase);

            // Strip off any unit types (e.g. 'kph') that might be appended to numeric data
            switch (dataType)
            {
                case DataColumnValueType.BoolValue:
                    WriteBoolValueToJSON(jsonWriter, propertyName, propertyValue, lStyle);
                    break;

                // These types are expected to hold plain numeric text and are parsed directly
                // without any suffix removal.
                case DataColumnValueType.DoubleValue:
                case DataColumnValueType.DoubleValueArea:
                case DataColumnValueType.DoubleValueBearing:
                case DataColumnValueType.DoubleValueElevation:
                case DataColumnValueType.DoubleValueStation:
                case DataColumnValueType.DoubleValueVolume:
                    WriteDoubleValueToJSON(jsonWriter, propertyName, propertyValue);
                    break;

                // Each strip call cuts from the first case-insensitive match of a unit text to the
                // end of the string. For example, text "80" followed by a space and a matched unit
                // becomes "80 ", and the later Trim leaves "80". The calls run in a fixed order,
                // and once one unit has cut the string, the later units are searched only in what
                // remains.
                case DataColumnValueType.DoubleValueCant:
                case DataColumnValueType.DoubleValueSpeed:

                    // Strip off speed and acceleration units
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedFeetPerSec);
                    // Each call takes the previous call's output, so the order of these lines
                    // decides which match is removed first.
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedMetersPerSec);
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedMilesPerHour);
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedKmPerHour);
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitAccelerationFeetPerSecSquared);
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitAccelerationMetersPerSecSquared);

                    // Strip off Metric Length (millimeters) units
                    propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitDimensionMM);

                    // Strip off any trailing double-quotes
                    propertyValue = propertyValue.TrimEnd('"');
                    // Strip off any trailing whitespace
                    propertyValue = propertyValue.Trim();
                    // By this point, trailing quote characters and whitespace have been removed so
                    // the number parses. Any leftover text, such as an unlisted unit, makes the
                    // parse fail and the original text is written instead.
                    WriteDoubleValueToJSON(jsonWriter, propertyName, propertyValue);
                    break;

                // Only the suffix characters are removed; the number is not rescaled. For example,
                // "2.50 %" becomes "2.50 " and then "2.50", which is written as 2.5, not 0.025.
                case DataColumnValueType.DoubleValueCantGradient:
                case DataColumnValueType.DoubleValueSlope:
                    // Strip off any trailing percent (%) and per mille (‰) suffixes
                    propertyValue = propertyValue.TrimEnd('%');
                    // The per mille trim runs after the percent trim, so a value ending in "‰%"
                    // keeps its "‰" as the last character. That value then fails to parse and is
                    // written as text.
                    propertyValue = propertyValue.TrimEnd('‰');
                    // Strip off any trailing whitespace
                    propertyValue = propertyValue.Trim();
                    WriteDoubleValueToJSON(jsonWriter, propertyName, propertyValue);
                    break;

                // Integer columns get no suffix stripping, so any unit text makes the value fall
                // back to a string.
                case DataColumnValueType.IntegerValue:
                    WriteIntValueToJSON(jsonWriter, propertyName, propertyValue);
                    break;
                // String columns and any value type not listed above are written verbatim.
                case DataColumnValueType.StringValue:
                default:
                    jsonWriter.WriteString(propertyName, propertyValue);
                    break;
            }
        }

        /// <summary>
        /// Keeps only the part of the string before the first occurrence of the unit text. The
        /// search ignores case, so upper-cased values still match. If the unit text is absent, the
        /// input is returned unchanged.
        /// </summary>
        private static string StripUnitsFromNumericString(string propertyValue, string strUnits)
        {
            int slashIndex = propertyValue.IndexOf(strUnits, StringComparison.InvariantCultureIgnoreCase);
            if (slashIndex != -1)
            {
                propertyValue = propertyValue.Remove(slashIndex);
            }

            return propertyValue;
        }

        /// <summary>
        /// Compares the value against the layout's yes and no labels without regard to case. If
        /// both labels are equal, the yes branch wins.
        /// </summary>
        private static void WriteBoolValueToJSON(Utf8JsonWriter jsonWriter, string propertyName, string propertyValue, LayoutStyle lStyle)
        {
            if (propertyValue.Equals(lStyle.GenericLabelBooleanYes, StringComparison.OrdinalIgnoreCase))
            {
                jsonWriter.WriteBoolean(propertyName, true);
            }
            else if (propertyValue.Equals(lStyle.GenericLabelBooleanNo, StringComparison.OrdinalIgnoreCase))
            {
                jsonWriter.WriteBoolean(propertyName, false);
            }
            else
            {
                // Cells that are blank or match neither label keep their text as a JSON string
                // instead of being forced to a boolean.
                jsonWriter.WriteString(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// int.TryParse uses the current culture and accepts only whole numbers within the int
        /// range. For example, "3.0" or "3000000000" fails and is written as the string "3.0" or
        /// "3000000000".
        /// </summary>
        private static void WriteIntValueToJSON(Utf8JsonWriter jsonWriter, string propertyName, string propertyValue)
        {
            if (int.TryParse(propertyValue, out int numberValue))
            {
                jsonWriter.WriteNumber(propertyName, numberValue);
            }
            else
            {
                // Report the value as a string if we encounter a conversion error
                jsonWriter.WriteString(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// double.TryParse uses the current culture, so the decimal separator depends on the
        /// machine's settings. On .NET Core 3.0 and later, "1e400" parses to Infinity, which JSON
        /// cannot represent and Utf8JsonWriter.WriteNumber rejects. That value is therefore written
        /// as the string "1e400", and the same fallback applies to NaN.
        /// </summary>
        private static void WriteDoubleValueToJSON(Utf8JsonWriter jsonWriter, string propertyName, string propertyValue)
        {
            if (double.TryParse(propertyValue, out double numberValue) && !double.IsNaN(numberValue) && !double.IsInfinity(numberValue))
            {
                jsonWriter.WriteNumber(propertyName, numberValue);
            }
            else
            {
                // Report the value as a string if we encounter a conversion error (or NaN/Infinity value)
                jsonWriter.WriteString(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// Maps each key to a lower-case hyphenated property name. Names are not unique: three
        /// corridor-related keys share "corridor-regions", and both featureline point keys share
        /// "featureline-points". The name alone therefore cannot identify the key. Any key without
        /// a case falls back to "data".
        /// </summary>
        internal static string GetJsonKeyString(CvxJsonKey jsonKey)
        {
            switch(jsonKey)
            {
                case CvxJsonKey.ReportHeader:
                    return "report-header";
                case CvxJsonKey.ReportFooter:
                    return "report-footer";
                case CvxJsonKey.Alignments:
                    return "alignments";
                case CvxJsonKey.Profiles:
                    return "profiles";
                case CvxJsonKey.AlignmentStationSamples:
                    return "calculated-stations";
                case CvxJsonKey.AlignmentDesignEntities:
                    return "alignment-entities";
                case CvxJsonKey.AlignmentDesignPIs:
                    return "alignment-pis";
                case CvxJsonKey.ProfileDesignEntities:
                    return "profile-entities";
                case CvxJsonKey.ProfileDesignPVIs:
                    return "profile-pvis";
                case CvxJsonKey.SuperelevationStations:
                    return "superelevation-stations";
                case CvxJsonKey.CantCurves:
                    return "cant-curves";
                case CvxJsonKey.CantTransitionInRegion:
                    return "transition-in-region";
                case CvxJsonKey.CantTransitionOutRegion:
                    return "transition-out-region";
                case CvxJsonKey.CantCriticalStations:
                    return "critical-stations";
                case CvxJsonKey.Assemblies:
                    return "assemblies";
                case CvxJsonKey.Subassemblies:
                    return "subassemblies";
                case CvxJsonKey.AssemblyCorridorRegions:
                    return "corridor-regions";
                case CvxJsonKey.SubassemblyParameters:
                    return "parameters";
                case CvxJsonKey.SubassemblyCorridorRegions:
                    return "corridor-regions";
                case CvxJsonKey.CorridorBaselines:
                    return "corridor-baselines";
                case CvxJsonKey.CorridorRegions:
                    return "corridor-regions";
                case CvxJsonKey.CorridorOffsetBaselines:
                    return "corridor-offset-baselines";
                case CvxJsonKey.CorridorFeaturelines:
                    return "corridor-featurelines";
                case CvxJsonKey.CorridorFeaturelinePoints:
                    return "featureline-points";
                case CvxJsonKey.PointGroups:
                    return "point-groups";
                case CvxJsonKey.CogoPoint:
                    return "cogo-point";
                case CvxJsonKey.CogoPoints:
                    return "cogo-points";
                case CvxJsonKey.CogoPointNumber:
                    return "point-number";
                case CvxJsonKey.Surfaces:
                    return "surfaces";
                case CvxJsonKey.SurfaceTriangles:
                    return "triangles";
                case CvxJsonKey.SurfaceCells:
                    return "cells";
                case CvxJsonKey.Featurelines:
                    return "featurelines";
                case CvxJsonKey.FeaturelinePoints:
                    return "featureline-points";
                case CvxJsonKey.Parcels:
                    return "parcels";
                case CvxJsonKey.ParcelSegments:
                    return "segments";
                case CvxJsonKey.Catchments:
                    return "catchments";
                case CvxJsonKey.CatchmentFlowSegments:
                    return "flow-segments";
                case CvxJsonKey.CatchmentBoundaryPoints:
                    return "boundary-points";
                case CvxJsonKey.PipeNetworks:
                    return "pipe-networks";
                case CvxJsonKey.Structures:
                    return "structures";
                case CvxJsonKey.GravityPipes:
                    return "gravity-pipes";
                case CvxJsonKey.GravityPipeRunSamples:
                    return "gravity-pipe-run-samples";
                case CvxJsonKey.PipeNetworkPart:
                    return "pipe-network-part";
                case CvxJsonKey.PressureNetworks:
                    return "pressure-networks";
                case CvxJsonKey.PressurePipes:
                    return "pressure-pipes";
                case CvxJsonKey.PressureFittings:
                    return "pressure-fittings";
                case CvxJsonKey.PressureAppurtenances:
                    return "pressure-appurtenances";
                case CvxJsonKey.PressurePipeRunSamples:
                    return "pressure-pipe-run-samples";
                case CvxJsonKey.PressureNetworkPart:
                    return "pressure-network-part";
                case CvxJsonKey.SampleLineGroups:
                    return "sample-line-groups";
                case CvxJsonKey.SampleLines:
                    return "sample-lines";
                case CvxJsonKey.SectionLines:
                    return "section-lines";
                case CvxJsonKey.SectionLinePoints:
                    return "section-line-points";
                case CvxJsonKey.BlockTableRecords:
                    return "block-table-records";
                case CvxJsonKey.BlockReference:
                    return "block-reference";
                case CvxJsonKey.BlockReferences:
                    return "block-references";
                case CvxJsonKey.BlockAttributes:
                    return "block-attributes";
                case CvxJsonKey.PropertySetDefinitions:
                    return "property-set-definitions";
                case CvxJsonKey.PropertySetReference:
                    return "property-set-reference";
                case CvxJsonKey.PropertySetReferences:
                    return "property-set-references";
                case CvxJsonKey.PropertySets:
                    return "property-sets";
                case CvxJsonKey.PropertySetValues:
                    return "values";
                case CvxJsonKey.Name:
                    return "name";
                case CvxJsonKey.Notes:
                    return "notes";
                // A new enum member that is not added above silently produces "data" rather than
                // failing.
                default:
                    return "data";
            }
        }

        /// <summary>
        /// Gives the collection property name for a top-level object type by reusing
        /// GetJsonKeyString, so both methods stay consistent with the same names.
        /// </summary>
        internal static string GetJsonKeyStringByBaseObjectType(CvxBaseObjectType type)
        {
            switch(type)
            {
                // Alignments and profiles share one base type and are grouped under the alignments
                // key; the profiles key is not used here.
                case CvxBaseObjectType.AlignmentOrProfile:
                    return GetJsonKeyString(CvxJsonKey.Alignments);
                case CvxBaseObjectType.Assembly:
                    return GetJsonKeyString(CvxJsonKey.Assemblies);
                case CvxBaseObjectType.Subassembly:
                    return GetJsonKeyString(CvxJsonKey.Subassemblies);
                // Corridors are grouped under the baseline collection name, not a separate
                // corridor key.
                case CvxBaseObjectType.Corridor:
                    return GetJsonKeyString(CvxJsonKey.CorridorBaselines);
                case CvxBaseObjectType.PointGroup:
                    return GetJsonKeyString(CvxJsonKey.PointGroups);
                case CvxBaseObjectType.Surface:
                    return GetJsonKeyString(CvxJsonKey.Surfaces);
                case CvxBaseObjectType.SiteFeatureLine:
                    return GetJsonKeyString(CvxJsonKey.Featurelines);
                case CvxBaseObjectType.SiteParcel:
                    return GetJsonKeyString(CvxJsonKey.Parcels);
                case CvxBaseObjectType.Catchment:
                    return GetJsonKeyString(CvxJsonKey.Catchments);
                case CvxBaseObjectType.PipeNetwork:
                    return GetJsonKeyString(CvxJsonKey.PipeNetworks);
                case CvxBaseObjectType.PressureNetwork:
                    return GetJsonKeyString(CvxJsonKey.PressureNetworks);
                case CvxBaseObjectType.SampleLineGroup:
                    return GetJsonKeyString(CvxJsonKey.SampleLineGroups);
                case CvxBaseObjectType.BlockTableRecord:
                    return GetJsonKeyString(CvxJsonKey.BlockTableRecords);
                case CvxBaseObjectType.PropertySetDefinition:
                    return GetJsonKeyString(CvxJsonKey.PropertySetDefinitions);
                // Types without a case get an empty string, so callers must handle that result
                // themselves; no key is guessed for them.
                default:
                    return "";
            }
        }
    }
}
