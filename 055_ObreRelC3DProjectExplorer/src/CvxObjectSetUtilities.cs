/*
 * Translates the per-item filter settings of object sets to and from '|'-delimited strings, and
 * turns those settings into the text shown in the object set list view. Each parser reads fields
 * by position and leaves its out parameters at fixed defaults when the string is empty or too
 * short; each writer emits the same field order its matching parser expects. Stored object handles
 * become ObjectIds through a caller-supplied transaction, except in the property-set parser, which
 * opens its own on the active document. The class also builds the sub-object type choices per base
 * object type, adds output file extensions, and sorts base object types by whether property sets
 * apply to the object itself or to its sub-objects.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.Civil;
    using Autodesk.Civil.DatabaseServices;
    using System.Linq;
    using System.Collections.Generic;
    using System;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.Civil.ApplicationServices;
    using System.Windows.Forms;
    using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

    /// <summary>
    /// Holds no fields; each method works only from its arguments and, in a few places, from the
    /// active document's database, so calls carry no ordering requirement between them.
    /// </summary>
    internal static class CvxObjectSetUtilities
    {
        #region Filters -> String
        #region Alignments/Profiles
        /// <summary>
        /// Reads the alignment/profile layout
        /// "flag|start|end|searchType|searchString|piFilter|sampleLineGroupHandle". Each group of
        /// fields is applied only when the array is long enough to hold it, so a three-field string
        /// sets the station range and leaves the property-set filter, PI filter and sample line
        /// group at their defaults.
        /// </summary>
        internal static void GetObjectSetItemFilterFromAlignment(Transaction ts, string filterString, out bool isStationRangeLimited, out double startStation, out double endStation, out CvxPropertySetFilter pSetFilter, out CvxAlignmentPiFilter piFilter, out ObjectId sampleLineGroupIdFilter)
        {
            // Out parameters must be assigned before any return, and these values are also the
            // result for every group missing from the string: no station limit, range 0 to 200, an
            // empty property-set filter, all PIs shown and no sample line group.
            isStationRangeLimited = false;
            startStation = 0;
            endStation = 200;
            pSetFilter = new CvxPropertySetFilter();
            piFilter = CvxAlignmentPiFilter.ShowAll;
            sampleLineGroupIdFilter = ObjectId.Null;

            // Positions are fixed, so a '|' inside any field value would shift every later field
            // by one.
            var arr = filterString.Split('|');

            // Station range
            if (arr.Length >= 3)
            {
                // Convert.ToInt32(true) is 1, so only the exact text "1" turns the station limit
                // on; "0", "true" or any other text leaves it off.
                isStationRangeLimited = arr[0] == Convert.ToInt32(true).ToString(); // "1"
                startStation = Convert.ToDouble(arr[1]);
                endStation = Convert.ToDouble(arr[2]);            
            }

            // Prop Set Filter
            if (arr.Length >= 5)
            {
                // The search type is stored as its integer value and cast back; the cast does not
                // check that the number is a defined member of the enum.
                pSetFilter.SearchType = (CvxPropertySetSearchType)Convert.ToInt32(arr[3]);
                pSetFilter.SearchString = arr[4];                
            }
            
            // PI Filter
            if (arr.Length >= 6)
            {
                // The PI filter is also stored as its integer enum value, written by the matching
                // writer as ((int)piFilter).ToString().
                var piFilterSvt = Convert.ToInt32(arr[5]);
                piFilter = (CvxAlignmentPiFilter)piFilterSvt;
            }
            
            // Sample line group
            if (arr.Length >= 7)
            {
                // Field 6 is a handle in hexadecimal text; it is resolved against the database of
                // the given transaction, so the caller must pass one on the drawing the setting
                // belongs to.
                sampleLineGroupIdFilter = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[6]);
            }           
        }

        /// <summary>
        /// Produces the string that GetObjectSetItemFilterFromAlignment reads back. The parser
        /// takes fields 3 and 4 as search type and search string, so the raw property-set string
        /// written here has to fill exactly those two fields for the PI filter and handle to land
        /// at positions 5 and 6.
        /// </summary>
        internal static string SetObjectSetItemFilterStringForAlignment(bool isStationLimited, double startStation, double endStation, CvxPropertySetFilter pSetFilter, CvxAlignmentPiFilter piFilter, ObjectId sampleLineGroupIdFilter)
        {
            // Writes "1" or "0", the same text the parser compares against for the station limit
            // flag.
            var stationLimited = isStationLimited ? Convert.ToInt32(true).ToString() : Convert.ToInt32(false).ToString();
            var pSetRawString = pSetFilter.ToBaseObjectRawFilterString();
            var piFilterCode = ((int)piFilter).ToString();
            // The sample line group is stored by handle, not by ObjectId, because the parser
            // resolves it back through NetApi.ConvertHandleAsHexStringToObjectId.
            var sampleLineGroupHandle = sampleLineGroupIdFilter.Handle.ToString();
            // For a limited range from 0 to 200, the fields are "1", "0" and "200", then the raw
            // property-set fields, the PI filter code and the handle, in that order, all joined
            // with '|'.
            var filterStr =
                stationLimited
                + "|" + startStation
                + "|" + endStation
                + "|" + pSetRawString
                + "|" + piFilterCode
                + "|" + sampleLineGroupHandle;

            return filterStr;
        }
        #endregion

        #region Corridors
        /// <summary>
        /// Reads the seven-field corridor layout
        /// "baseline|codes|comparedHandle|region|offsetBaseline|side|includeBaseline". It differs
        /// from the layout read by GetObjectSetItemFilterFromCorridor in carrying a compared-object
        /// handle at position 2 and having no property-set fields.
        /// </summary>
        internal static void GetLegacyObjectSetItemFilterFromCorridor(Transaction ts, string filterString, out string[] pointCodeArray, out ObjectId comparedId, out int baselineIndex, out int regionIndex, out int offsetBaselineIndex, out int sideFilter, out bool includeBaseline)
        {
            pointCodeArray = new string[] { };
            comparedId = ObjectId.Null;
            baselineIndex = 0;
            regionIndex = -1;
            offsetBaselineIndex = -1;
            sideFilter = 0;
            includeBaseline = false;

            // Old setups used this format.
            if (string.IsNullOrEmpty(filterString)) return;
            // With a non-empty string, fields 0 and 1 are read unconditionally, while the region
            // group below needs all seven fields before any of it is applied.
            var arr = filterString.Split('|');
            baselineIndex = Convert.ToInt32(arr[0]);

            // Point codes 
            if (!string.IsNullOrEmpty(arr[1]))
            {
                // Point codes are comma-separated; empty entries are dropped and each remaining
                // entry is trimmed, so "A, B,,C" yields "A", "B" and "C".
                pointCodeArray = arr[1].Split(",", StringSplitOptions.RemoveEmptyEntries);
                // Remove any leading/trailing spaces in point code names
                for (int i = 0; i < pointCodeArray.Length; i++)
                {
                    pointCodeArray[i] = pointCodeArray[i].Trim();
                }
            }

            // Regions
            if (arr.Length >= 7)
            {
                // Only this layout carries a compared-object handle; when fewer than seven fields
                // are present, comparedId stays ObjectId.Null and the region values keep their -1
                // and 0 defaults.
                comparedId = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[2]);
                regionIndex = Convert.ToInt32(arr[3]);
                offsetBaselineIndex = Convert.ToInt32(arr[4]);
                sideFilter = Convert.ToInt32(arr[5]);
                // Only the integer 1 counts as true; 0 or any other integer gives false.
                includeBaseline = Convert.ToInt32(arr[6]) == 1;
            }
        }

        /// <summary>
        /// Reads the corridor layout written by SetObjectSetItemFilterStringForCorridor:
        /// "baseline|codes|region|offsetBaseline|side|includeBaseline|searchType|searchString". An
        /// empty code list means all point codes are shown.
        /// </summary>
        internal static void GetObjectSetItemFilterFromCorridor(Transaction ts, string filterString, out string[] pointCodeArray, out int baselineIndex, out int regionIndex, out int offsetBaselineIndex, out int sideFilter, out bool includeBaseline, out CvxPropertySetFilter pSetFilter)
        {
            pointCodeArray = new string[] { };
            baselineIndex = 0;
            regionIndex = -1;
            offsetBaselineIndex = -1;
            sideFilter = 0;
            includeBaseline = false;
            pSetFilter = new CvxPropertySetFilter();

            // A null or empty string returns with every default set above, including region and
            // offset baseline indexes of -1 and an empty property-set filter.
            if (string.IsNullOrEmpty(filterString)) return;
            var arr = filterString.Split('|');

            baselineIndex = Convert.ToInt32(arr[0]);

            // If no point codes specified, show all
            if (!string.IsNullOrEmpty(arr[1]))
            {
                pointCodeArray = arr[1].Split(",", StringSplitOptions.RemoveEmptyEntries);
                // Remove any leading/trailing spaces in point code names
                for (int i = 0; i < pointCodeArray.Length; i++)
                {
                    pointCodeArray[i] = pointCodeArray[i].Trim();
                }
            }

            // Regions
            if (arr.Length >= 6) 
            {
                // The region group starts at position 2 here, one place earlier than in the
                // seven-field layout, because this layout has no compared-object handle.
                regionIndex = Convert.ToInt32(arr[2]);
                offsetBaselineIndex = Convert.ToInt32(arr[3]);
                sideFilter = Convert.ToInt32(arr[4]);
                includeBaseline = Convert.ToInt32(arr[5]) == 1;
            }

            // pSet Filter
            if (arr.Length >= 8)
            {               
                // The property-set filter is taken from fields 6 and 7 only when all eight fields
                // exist; a six- or seven-field string keeps the empty filter created above.
                pSetFilter.SearchType = (CvxPropertySetSearchType)Convert.ToInt32(arr[6]);
                pSetFilter.SearchString = arr[7];
            }
        }

        /// <summary>
        /// Writes the eight-field corridor layout: the point codes are comma-joined into field 1,
        /// and the base-object raw property-set string fills positions 6 and 7 that the parser
        /// reads.
        /// </summary>
        internal static string SetObjectSetItemFilterStringForCorridor(int baselineIndex, string[] pointCodeArray, int regionIndex, int offsetBaselineIndex, int sideFilter, bool includeBaseline, CvxPropertySetFilter pSetFilter)
        {
            // For baseline 0, codes "A" and "B", region -1, offset baseline -1, side 0 and
            // includeBaseline false, this yields "0|A,B|-1|-1|0|0|" followed by the raw
            // property-set fields.
            var filterStr =
                baselineIndex.ToString()
                + "|" + string.Join(",", pointCodeArray)
                + "|" + regionIndex.ToString()
                + "|" + offsetBaselineIndex.ToString()
                + "|" + sideFilter.ToString()
                + "|" + Convert.ToInt32(includeBaseline).ToString()
                + "|" + pSetFilter.ToBaseObjectRawFilterString();

            return filterStr;
        }
        #endregion

        #region PS Defs
        /// <summary>
        /// Parses the three-field property-set layout "searchType|searchString|handles", where the
        /// last field is a comma-separated list of property set handles. The pipe network, pressure
        /// network and property set definition parsers rebuild this string from their own fields
        /// and pass it here.
        /// </summary>
        internal static void GetObjectSetItemFilterForPropertySets(string filterString, out CvxPropertySetFilter pSetFilter)
        {
            pSetFilter = new CvxPropertySetFilter();
            if (string.IsNullOrEmpty(filterString)) return;

            var arr = filterString.Split('|');
            // Search type and search string are only set as a pair; a single field leaves the
            // filter empty.
            if (arr.Length < 2) return;

            pSetFilter.SearchType = (CvxPropertySetSearchType)Convert.ToInt32(arr[0]);
            pSetFilter.SearchString = arr[1];

            // With two fields, the filter has a search type and string but no sub-object ids.
            if (arr.Length < 3) return;
            
            // No transaction is passed in, so one is started on the active document's database; it
            // ends on disposal without a Commit, and nothing here writes through it.
            using (var ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Each comma-separated handle is converted on its own, so one unresolved handle
                // does not stop the others from being added.
                var arr2 = arr[2].Split(',');
                foreach (var item in arr2)
                {
                    var psetId = NetApi.ConvertHandleAsHexStringToObjectId(ts, item);
                    // Ids that do not pass NetApi.IsValidObjectId are skipped rather than added,
                    // so SubObjectIds can end up shorter than the handle list.
                    if (NetApi.IsValidObjectId(psetId))
                    {
                        pSetFilter.SubObjectIds.Add(psetId);
                    }
                }             
            }
        }
        #endregion

        #region Pipe networks
        // Legacy
        internal static ObjectIdCollection GetLegacyObjectSetItemFilterFromPipeNetwork(Transaction ts, string filterString)
        {
            // The returned collection always holds exactly three entries, by position: start
            // structure, end structure, then a third id; any position not supplied by the string
            // stays ObjectId.Null.
            var ids = new ObjectIdCollection { ObjectId.Null, ObjectId.Null, ObjectId.Null };
            var arr = filterString.Split('|');
            if (arr.Length >= 2)
            {
                ids[0] = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[0]);
                ids[1] = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[1]);
            }
            // The third id is read only when there are exactly three fields, so "A|B" gives [A, B,
            // Null] and "A|B|C|D" gives [A, B, Null].
            if (arr.Length == 3)
            {
                ids[2] = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[2]);
            }
            return ids;
        }

        /// <summary>
        /// Writes "startHandle|endHandle" followed by the sub-object raw property-set string.
        /// GetObjectSetItemFilterFromPipeNetwork reads positions 2 to 4 as the property-set filter,
        /// so that raw string has to fill three fields.
        /// </summary>
        internal static string SetObjectSetItemFilterStringForPipeNetwork(ObjectId startStructureId, ObjectId endStructureId, CvxPropertySetFilter pSetFilter)
        {
            // Both structures must be valid for either handle to be written; if only one of them
            // is valid, both handle fields are left empty.
            if (NetApi.IsValidObjectId(startStructureId) && NetApi.IsValidObjectId(endStructureId))
            {
                return startStructureId.Handle.ToString()
                 + "|" + endStructureId.Handle.ToString()
                 + "|" + pSetFilter.ToSubObjectRawFilterString();
            }
            // Writing two empty fields keeps the property-set fields at positions 2 to 4, so the
            // parser still finds them in the same place.
            return string.Empty
                + "|" + string.Empty
                + "|" + pSetFilter.ToSubObjectRawFilterString();
        }

        /// <summary>
        /// Reads the layout written by SetObjectSetItemFilterStringForPipeNetwork. Structure
        /// handles come from fields 0 and 1, and the property-set filter is rebuilt from fields 2
        /// to 4.
        /// </summary>
        internal static void GetObjectSetItemFilterFromPipeNetwork(Transaction ts, string filterString, out ObjectId startStructureId, out ObjectId endStructureId, out CvxPropertySetFilter pSetFilter)
        {
            startStructureId = ObjectId.Null;
            endStructureId = ObjectId.Null;
            pSetFilter = new CvxPropertySetFilter();

            var arr = filterString.Split('|');
            if (arr.Length >= 2)
            {
                startStructureId = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[0]);
                endStructureId = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[1]);
            }
            if (arr.Length >= 5)
            {
                // Fields 2 to 4 are joined back with '|' into the three-field form that
                // GetObjectSetItemFilterForPropertySets parses; any field after position 4 is
                // ignored.
                GetObjectSetItemFilterForPropertySets(arr[2] + "|" + arr[3] + "|" + arr[4], out pSetFilter);
            }
        }
        #endregion

        #region Pressure networks
        /// <summary>
        /// Writes "alignmentHandle" followed by the sub-object raw property-set string; the
        /// pressure network parser reads positions 1 to 3 as the property-set filter.
        /// </summary>
        internal static string SetObjectSetItemFilterStringForPressureNetwork(ObjectId pipeRunAlignmentId, CvxPropertySetFilter pSetFilter)
        {
            if (NetApi.IsValidObjectId(pipeRunAlignmentId))
            {
                return pipeRunAlignmentId.Handle.ToString()
                     + "|" + pSetFilter.ToSubObjectRawFilterString();
            }
            // Leaving field 0 empty for an invalid alignment keeps the property-set fields
            // starting at position 1.
            return string.Empty + "|" + pSetFilter.ToSubObjectRawFilterString();
        }

        /// <summary>
        /// Reads the layout written by SetObjectSetItemFilterStringForPressureNetwork: field 0 is
        /// the pipe run alignment handle, fields 1 to 3 are the property-set filter.
        /// </summary>
        internal static void GetObjectSetItemFilterFromPressureNetwork(Transaction ts, string filterString, out ObjectId pipeRunAlignmentId, out CvxPropertySetFilter pSetFilter)
        {
            pipeRunAlignmentId = ObjectId.Null;
            pSetFilter = new CvxPropertySetFilter();

            var arr = filterString.Split('|');
            // string.Split always returns at least one element, so it is the validity test that
            // decides this branch; an id that does not resolve to a valid object leaves
            // pipeRunAlignmentId as ObjectId.Null.
            if (arr.Length >= 1 && NetApi.IsValidObjectId(NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[0])))
            {
                pipeRunAlignmentId = NetApi.ConvertHandleAsHexStringToObjectId(ts, arr[0]);
            }
            
            // The property-set filter needs all four fields; a string holding only the handle
            // keeps the empty filter created above.
            if (arr.Length >= 4)
            {                
                GetObjectSetItemFilterForPropertySets(arr[1] + "|" + arr[2] + "|" + arr[3], out pSetFilter);
            }
        }
        #endregion

        #region Ps Defs
        /// <summary>
        /// Writes the reference type as its integer value in field 0, followed by the sub-object
        /// raw property-set string for positions 1 to 3.
        /// </summary>
        internal static string SetObjectSetItemFilterStringForPropertySetDefinition(PropertySetRefType refType, CvxPropertySetFilter pSetFilter)
        {
            return ((int)refType).ToString()
                + "|" + pSetFilter.ToSubObjectRawFilterString();
        }

        /// <summary>
        /// Parses the layout written by SetObjectSetItemFilterStringForPropertySetDefinition. It
        /// needs no transaction because the property-set parser it calls opens its own.
        /// </summary>
        internal static void GetObjectSetItemFilterFromPropertySetDefinition(string filterString, out PropertySetRefType refType, out CvxPropertySetFilter pSetFilter)
        {
            refType = PropertySetRefType.None;
            pSetFilter = new CvxPropertySetFilter();

            var arr = filterString.Split('|');
            // int.TryParse keeps non-numeric or empty text from throwing; refType then stays
            // PropertySetRefType.None.
            if (arr.Length >= 1 && int.TryParse(arr[0], out int refTypeIndex))
            {
                refType = (PropertySetRefType)refTypeIndex;
            }
            // As in the network parsers, positions 1 to 3 are rejoined into the three-field
            // property-set form.
            if (arr.Length >= 4)
            {
                GetObjectSetItemFilterForPropertySets(arr[1] + "|" + arr[2] + "|" + arr[3], out  pSetFilter);
            }
        }        
        #endregion

        #region API code to name conversions
        /// <summary>
        /// Maps each base object type to the sub-object types it offers, keyed by the enum's
        /// integer value with the localized label as value. Only the alignment/profile and surface
        /// cases look at the selected objectIds; every other case returns a fixed list.
        /// </summary>
        internal static Dictionary<int, string> GetSubObjectDictByBaseObjectType(CvxBaseObjectType baseObjectType, List<ObjectId> objectIds)
        {
            switch (baseObjectType)
            {
                case CvxBaseObjectType.AlignmentOrProfile:
                    return getSubObjectDictForAlignmentsAndProfiles(objectIds);
                case CvxBaseObjectType.Assembly:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForAssemblies.Default, CvxLocalize.ObjectSetItemSubObjectTypeForAssembliesEnumToText((int)CvxObjectSetItemSubObjectTypeForAssemblies.Default) },
                        { (int)CvxObjectSetItemSubObjectTypeForAssemblies.BaseSubassemblies, CvxLocalize.ObjectSetItemSubObjectTypeForAssembliesEnumToText((int)CvxObjectSetItemSubObjectTypeForAssemblies.BaseSubassemblies) },
                        { (int)CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForAssembliesEnumToText((int)CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets) },
                    };
                case CvxBaseObjectType.Subassembly:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.Shapes, CvxLocalize.ObjectSetItemSubObjectTypeForSubassembliesEnumToText((int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.Shapes) },
                        { (int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.Links, CvxLocalize.ObjectSetItemSubObjectTypeForSubassembliesEnumToText((int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.Links) },
                        { (int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForSubassembliesEnumToText((int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets) },
                    };
                case CvxBaseObjectType.Corridor:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForCorridors.StationsOffsetsElevs, CvxLocalize.ObjectSetItemSubObjectTypeForCorridorsEnumToText((int)CvxObjectSetItemSubObjectTypeForCorridors.StationsOffsetsElevs) },
                        { (int)CvxObjectSetItemSubObjectTypeForCorridors.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForCorridorsEnumToText((int)CvxObjectSetItemSubObjectTypeForCorridors.PropertySets) },
                    };
                case CvxBaseObjectType.PointGroup:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints, CvxLocalize.ObjectSetItemSubObjectTypeForPointGroupEnumToText((int)CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints) },
                        { (int)CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForPointGroupEnumToText((int)CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets) },
                    };
                case CvxBaseObjectType.Surface:
                    return getSubObjectDictForSurfaces(objectIds);
                case CvxBaseObjectType.SiteFeatureLine:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points, CvxLocalize.ObjectSetItemSubObjectTypeForSiteFeatureLinesEnumToText((int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points) },
                        { (int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForSiteFeatureLinesEnumToText((int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets) },
                    };
                case CvxBaseObjectType.SiteParcel:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForParcels.AllPoints, CvxLocalize.ObjectSetItemSubObjectTypeForParcelsEnumToText((int)CvxObjectSetItemSubObjectTypeForParcels.AllPoints) },
                        { (int)CvxObjectSetItemSubObjectTypeForParcels.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForParcelsEnumToText((int)CvxObjectSetItemSubObjectTypeForParcels.PropertySets) },
                    };
                case CvxBaseObjectType.Catchment:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForCatchments.Default, CvxLocalize.ObjectSetItemSubObjectTypeForCatchmentsEnumToText((int)CvxObjectSetItemSubObjectTypeForCatchments.Default) },
                        { (int)CvxObjectSetItemSubObjectTypeForCatchments.PondInflows, CvxLocalize.ObjectSetItemSubObjectTypeForCatchmentsEnumToText((int)CvxObjectSetItemSubObjectTypeForCatchments.PondInflows) },
                        { (int)CvxObjectSetItemSubObjectTypeForCatchments.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForCatchmentsEnumToText((int)CvxObjectSetItemSubObjectTypeForCatchments.PropertySets) },
                    };
                case CvxBaseObjectType.PipeNetwork:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures, CvxLocalize.ObjectSetItemSubObjectTypeForPipeNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures) },
                        { (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes, CvxLocalize.ObjectSetItemSubObjectTypeForPipeNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes) },
                        { (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PartsList, CvxLocalize.ObjectSetItemSubObjectTypeForPipeNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PartsList) },
                        { (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForPipeNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets) },
                    };
                case CvxBaseObjectType.PressureNetwork:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings, CvxLocalize.ObjectSetItemSubObjectTypeForPressureNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings) },
                        { (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances, CvxLocalize.ObjectSetItemSubObjectTypeForPressureNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances) },
                        { (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes, CvxLocalize.ObjectSetItemSubObjectTypeForPressureNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes) },
                        { (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PartsList, CvxLocalize.ObjectSetItemSubObjectTypeForPressureNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PartsList) },
                        { (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForPressureNetworksEnumToText((int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets) },
                    };
                case CvxBaseObjectType.SampleLineGroup:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines, CvxLocalize.ObjectSetItemSubObjectTypeForSampleLineGroupsEnumToText((int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines) },
                        { (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForSampleLineGroupsEnumToText((int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets) },
                    };
                case CvxBaseObjectType.BlockTableRecord:
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences, CvxLocalize.ObjectSetItemSubObjectTypeForBlocksEnumToText((int)CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences) },
                        { (int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForBlocksEnumToText((int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets) },
                    };
                case CvxBaseObjectType.PropertySetDefinition:
                    // Note: list view item will instead show "Category" based on the refType
                    return new Dictionary<int, string>()
                    {
                        { (int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.Category, CvxLocalize.ObjectSetItemSubObjectTypeForPropertySetDefsEnumToText((int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.Category) },
                        { (int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForPropertySetDefsEnumToText((int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets) },
                    };
                // A base object type not listed above gets an empty dictionary, so it has no
                // sub-object types to choose from.
                default:
                    return new Dictionary<int, string>() { };
            }
        }

        /// <summary>
        /// Surface choices are always TrianglesOrCells and PropertySets; the selected surfaces only
        /// change the flag passed to the localizer, which can alter the labels.
        /// </summary>
        private static Dictionary<int, string> getSubObjectDictForSurfaces(List<ObjectId> objectIds)
        {
            var dict = new Dictionary<int, string>();

            // Starts true and becomes false at the first id that NetApi.IsCellBasedSurface
            // rejects; an empty list keeps it true.
            bool isCompableWithTinSurfaceData = true;
            foreach (var item in objectIds)
            {
                // The loop stops at the first surface that is not cell based, because one such
                // surface settles the flag.
                if (!NetApi.IsCellBasedSurface(item))
                {
                    isCompableWithTinSurfaceData = false;
                    break;
                }
            }

            // The same flag goes to both labels, so they are always localized under the same
            // condition.
            dict.Add((int)CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells, CvxLocalize.ObjectSetItemSubObjectTypeForSurfacesEnumToText((int)CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells, isCompableWithTinSurfaceData));
            dict.Add((int)CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForSurfacesEnumToText((int)CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets, isCompableWithTinSurfaceData));
            return dict;
        }

        /// <summary>
        /// Builds the alignment/profile choices from what the selected ids are. Default is always
        /// added first and PropertySets always last. Design PIs and regions are added only when
        /// every id is an alignment, superelevation entries only when those alignments share one
        /// type, and profile point entries only when every id is a profile of type FG or EG.
        /// </summary>
        private static Dictionary<int, string> getSubObjectDictForAlignmentsAndProfiles(List<ObjectId> objectIds)
        {
            var dict = new Dictionary<int, string>();

            // Default is added before any check, so it is offered even for a mixed selection of
            // alignments and profiles.
            dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.Default, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.Default));

            // Check if ids are alignments
            bool isAllAlignmentIds = true;
            foreach (var item in objectIds)
            {
                // This compares the exact runtime class, so an id whose class is not Alignment
                // itself counts as a non-alignment. An empty list passes this check and the
                // profile check below; it gets Default, the two alignment entries and
                // PropertySets, but no superelevation or profile point entries, because the type
                // lists stay empty.
                if (item.ObjectClass != RXObject.GetClass(typeof(Alignment)))
                {
                    isAllAlignmentIds = false;
                    break;
                }
            }

            // Alignments
            if (isAllAlignmentIds)
            {
                // Common subObjectTypes
                dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs));
                dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentRegions, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentRegions));

                // Subobject types specific to Super data type
                // In the scenario where multiple differing super types are selected, the 
                // subObjectTypes are not offered

                var superTypes = new List<SuperelevationType>();
                // A transaction on the active document's database is started to read each
                // alignment's superelevation type, so the ids must come from that drawing; ids
                // that do not open as an Alignment are skipped.
                using (var ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    foreach (var item in objectIds)
                    {
                        var alignment = ts.GetObject(item, OpenMode.ForRead) as Alignment;
                        if (alignment != null)
                        {
                            superTypes.Add(alignment.SuperelevationType);
                        }
                    }
                }
                // Check if all the SuperTypes are the same
                if (superTypes.Count > 0 && superTypes.Any(o => o != superTypes[0]) == false) 
                {
                    // Reached only when every collected type equals the first one. TransitionsOnly
                    // adds SuperelevationAOR, FulfullSuperelevation adds PointsOfSuperelevation,
                    // and any other shared type adds nothing.
                    switch (superTypes[0])
                    {
                        case SuperelevationType.TransitionsOnly:
                            dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationAOR, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationAOR));
                            break;
                        case SuperelevationType.FulfullSuperelevation:
                            dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PointsOfSuperelevation, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PointsOfSuperelevation));
                            break;
                    }
                }    
            }

            // Check if ids are profiles
            bool isAllProfileIds = true;
            // Runs independently of the alignment check; for a non-empty list, at most one of the
            // two checks can pass, because an id has a single class.
            foreach (var item in objectIds)
            {
                if (item.ObjectClass != RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Profile)))
                {
                    isAllProfileIds = false;
                    break;
                }
            }

            // Profiles
            if (isAllProfileIds)
            {
                var profileTypes = new List<ProfileType>();
                // A second transaction is opened only to read each profile's ProfileType; ids that
                // do not open as a Profile are skipped.
                using (var ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    foreach (var item in objectIds)
                    {
                        var prof = ts.GetObject(item, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                        if (prof != null)
                        {
                            profileTypes.Add(prof.ProfileType);
                        }
                    }
                }

                // Check if all the profile types are supported
                if (profileTypes.Count > 0)
                {
                    // Except removes FG and EG and returns distinct values, so the count is 0 only
                    // when every profile is FG or EG. For [FG, EG, FG] it is 0 and both profile
                    // point entries are added; for [FG] plus any other type it is 1 and neither is
                    // added.
                    var profTypesExceptNonDesign = profileTypes.Except(new List<ProfileType>() { ProfileType.FG, ProfileType.EG }).Count();
                    if (profTypesExceptNonDesign == 0)
                    {
                        dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfilePts, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfilePts));
                        dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileGeoPts, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileGeoPts));
                    }
                }
            }

            // Common to both alignments and profiles
            dict.Add((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets, CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText((int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets));
            // Because PropertySets is added after every conditional entry, it is always the last
            // key added.
            return dict;
        }
        #endregion

        /// <summary>
        /// Builds the output file name for an object set: variables in the stored name are
        /// substituted using the applied set name, the result is sanitized, and an extension is
        /// appended for file-producing actions.
        /// </summary>
        internal static string GetActualFileName(string oAppliedSetName, string oSetOutputFileName, ObjectSetAction oSetAction, bool includeFileExtension)
        {
            // Variable substitution runs before sanitizing, so characters brought in through the
            // substituted set name are also sanitized.
            var actualFileName = CvxUtilities.ConvertObjectSetFileNameVariables(oSetOutputFileName, oAppliedSetName);
            actualFileName = CvxStringConversions.SanitizeFileName(actualFileName);
            // An empty name gets no extension, so the result stays empty; callers can read an
            // empty result as having no usable file name.
            if (actualFileName.Length == 0 || !includeFileExtension) return actualFileName; // file overwrite cannot be checked without filename

            // For example, a sanitized name "Report" with GenerateReportToCsvFile becomes
            // "Report.csv"; an action with no case here leaves the name without an extension.
            switch (oSetAction)
            {
                case ObjectSetAction.GenerateReportToCsvFile:
                    actualFileName += ".csv";
                    break;
                case ObjectSetAction.GenerateReportToHTMLFile:
                    actualFileName += ".htm";
                    break;
                case ObjectSetAction.GenerateReportToDOCXFile:
                    actualFileName += ".docx";
                    break;
                case ObjectSetAction.GenerateReportToPDFFile:
                    actualFileName += ".pdf";
                    break;
                case ObjectSetAction.GenerateReportToRTFFile:
                    actualFileName += ".rtf";
                    break;
                case ObjectSetAction.GenerateReportToXLSXFile:
                    actualFileName += ".xlsx";
                    break;
                case ObjectSetAction.GenerateReportToTextFile:
                    actualFileName += ".txt";
                    break;
                // Both the 2D and the 3D DWG exports write a .dwg file, so they share one case.
                case ObjectSetAction.ExportTo2dDWGFile:
                case ObjectSetAction.ExportTo3dDWGFile:
                    actualFileName += ".dwg";
                    break;                
                case ObjectSetAction.GenerateReportToJSONFile:
                    actualFileName += ".json";
                    break;
                case ObjectSetAction.GenerateReportToXMLFile:
                    actualFileName += ".xml";
                    break;
                default:
                    break;
            }

            return actualFileName;
        }
        #endregion

        // TopLev Editable ListViews that use different ContentFilter parameters per CvxBaseObjectType per CvxObjectSetItemSubObjectType       
        internal static void SetContentFilterInObjectSetItemsLv(ListView listView, ListViewItem itm, string listViewString) 
        {
            // Column index 2 holds the content filter text; SetSubObjectTypeInObjectSetItemsLv
            // writes index 3, so the two columns stay separate.
            CvxListViewTools.SetSubItemByEditableParameter(listView, itm, 2, listViewString);
        }

        // TopLev Editable ListViews
        internal static void SetSubObjectTypeInObjectSetItemsLv(ListView listView, ListViewItem itm, string listViewString) 
        {
            // Column index 3 holds the sub-object type text, next to the content filter column at
            // index 2.
            CvxListViewTools.SetSubItemByEditableParameter(listView, itm, 3, listViewString);
        }

        #region Filters -> UI        
        // ==== NEW Content Filter format
        // Alignment = Station limit, pSet Filter,  (no old format)
        // Assembly = pSet Filter OR Child Subassembly
        // Subassembly = pSet Filter OR Links  OR Shapes
        // Corridor = pSet Filter OR Point Codes and Regions
        // PointGroup = pSet Filter
        // SLG = pSet Filter
        // Block = pSet Filter
        // PsDef = pSet Filter OR Category
        // Surface = Default OR pSet Filter
        // Pipe Network = Specific Structures, Parts List, Pset  (network-level PSet Filter)
        // Pressure Network = Pset (network-level PSet Filter)
        internal static string AlignmentOrProfileItemFilterToString(Transaction ts, CvxObjectSet cvxObjectSet, bool isStationRangeLimited, double startStation, double endStation, CvxPropertySetFilter pSetFilter, CvxAlignmentPiFilter piFilter, ObjectId sampleLineGroupIdFilter, LayoutStyle lStyle, CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles subObjectType) 
        {
            // Export actions show the not-applicable text before any filter is looked at, so no
            // station, PI or sample line group text is built for them.
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            // For the PropertySets sub-object type, only the base-object property-set summary is
            // shown and the station range is ignored.
            if (subObjectType == CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }
            
            var note = string.Empty;

            // Station Range
            if (isStationRangeLimited)
            {
                // Stations are formatted with the layout style's station format and invariant
                // culture, so the display does not change with the user's locale.
                var startStationStr = startStation.ToString(lStyle.StrStationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                var endStationStr = endStation.ToString(lStyle.StrStationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                note = string.Format(Localizer.GetString("EXUI_Station_Range_0_1"), startStationStr, endStationStr);
            }

            // PI Filter
            var isForAlignmentDesignPIsBySubObjectType = subObjectType == CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs;
            // The PI text is built only for the AlignmentDesignPIs sub-object type, and it is
            // shown only when the PI filter is not ShowAll.
            var piFilterStr = string.Empty;
            if (isForAlignmentDesignPIsBySubObjectType)
            {
                piFilterStr = string.Format("{0}: {1}", Localizer.GetString("EXUI_PI_Filter"), CvxLocalize.AlignmentPiFilterEnumToText(piFilter));
            }

            // SLG Filter
            var sampleLineGroupStr = string.Empty;
            // Despite its name, this flag is true only for the Default sub-object type with a
            // valid sample line group id. It can never be true together with the PI flag above,
            // because the two check different sub-object types.
            var isForAlignmentDesignPIsBySubObjectTypeAndIsFilteredBySlg = subObjectType == CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.Default && NetApi.IsValidObjectId(sampleLineGroupIdFilter);
            if (isForAlignmentDesignPIsBySubObjectTypeAndIsFilteredBySlg)
            {
                var sampleLineGroupName = NetApi.GetCivil3DObjectNameByObjectId(sampleLineGroupIdFilter);                
                sampleLineGroupStr = string.Format("{0}: {1}", Localizer.GetString("EXUI_SLG_Filter"), sampleLineGroupName);
            }

            // With a limited range, at most one extra part comes before the range note: the PI
            // filter text if it applies, otherwise the sample line group text. For
            // AlignmentDesignPIs with a PI filter other than ShowAll, the result is the PI text, a
            // comma, then the range note.
            if (isStationRangeLimited)
            {
                if (isForAlignmentDesignPIsBySubObjectType && piFilter != CvxAlignmentPiFilter.ShowAll)
                {
                    return string.Format("{0}, {1}", piFilterStr, note);
                }
                else if (isForAlignmentDesignPIsBySubObjectTypeAndIsFilteredBySlg)
                {
                    return string.Format("{0}, {1}", sampleLineGroupStr, note);
                }
                return note;
            }
            else
            {
                // Without a range limit, the same order applies: PI filter text first, then sample
                // line group text, otherwise the none text.
                if (isForAlignmentDesignPIsBySubObjectType && piFilter != CvxAlignmentPiFilter.ShowAll)
                {
                    return piFilterStr;
                }
                else if (isForAlignmentDesignPIsBySubObjectTypeAndIsFilteredBySlg)
                {
                    return sampleLineGroupStr;
                }
                // Reached, for example, by AlignmentDesignPIs with ShowAll and no station limit,
                // or by Default with no valid sample line group.
                return CvxStringConversions.strNone;
            }
        }

        /// <summary>
        /// Assemblies show a filter only for the PropertySets sub-object type and never during an
        /// export action; the other sub-object types have no content filter.
        /// </summary>
        internal static string AssemblyItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForAssemblies subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }
            
            if (subObjectType == CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            // Default and BaseSubassemblies have no content filter of their own, so they show the
            // not-applicable text.
            return CvxStringConversions.strNotApplicable;
        }

        internal static string BaseSubassemblyItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForBaseSubassemblies subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// The point code list is shown for StationsOffsetsElevs even when the action is an export,
        /// because this check comes before any export test; the property-set summary is shown only
        /// for non-export actions.
        /// </summary>
        internal static string CorridorItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForCorridors subObjectType, string[] codeNameFilter, CvxPropertySetFilter pSetFilter)
        {
            if (subObjectType == CvxObjectSetItemSubObjectTypeForCorridors.StationsOffsetsElevs)
            {
                // The codes are joined with commas for display; for an empty array the result is
                // whatever CvxUtilities.StringArrayToDelimitedStringForUI returns for no entries.
                return CvxUtilities.StringArrayToDelimitedStringForUI(codeNameFilter, ",");
            }
            else if (subObjectType == CvxObjectSetItemSubObjectTypeForCorridors.PropertySets && !cvxObjectSet.IsExportingAction)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Point groups use the sub-object form of the property-set summary, matching PointGroup's
        /// place in ArePropertySetsAtSubObjectLevel.
        /// </summary>
        internal static string PointGroupItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForPointGroups subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets)
            {
                return pSetFilter.ToSubObjectListViewItemFilterString(CvxBaseObjectType.PointGroup);
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Surfaces show a filter only for PropertySets in a non-export action; TrianglesOrCells
        /// has no content filter.
        /// </summary>
        internal static string SurfaceItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForSurfaces subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Feature lines follow the same pattern: the base-object property-set summary for
        /// PropertySets, otherwise not applicable.
        /// </summary>
        internal static string SiteFeaturelineItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForSiteFeatureLines subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Parcels show the base-object property-set summary only for PropertySets in a non-export
        /// action.
        /// </summary>
        internal static string ParcelItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForParcels subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForParcels.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Catchments show the base-object property-set summary only for PropertySets in a
        /// non-export action; Default and PondInflows have no content filter here.
        /// </summary>
        internal static string CatchmentItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForCatchments subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForCatchments.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// The sub-object type arrives as a plain int and is compared against the pipe network enum
        /// values. PropertySets shows the sub-object property-set summary outside export actions;
        /// PartsList shows the structure range even during an export.
        /// </summary>
        internal static string PIpeNetworkItemFilterToString(Transaction ts, CvxObjectSet cvxObjectSet, ObjectId startStructureId, ObjectId endStructureId, int subObjectType, CvxPropertySetFilter pSetFilter)
        {
            // PSet Filter
            if (subObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets && !cvxObjectSet.IsExportingAction)
            {
                return pSetFilter.ToSubObjectListViewItemFilterString(CvxBaseObjectType.PipeNetwork);
            }
            // Parts list
            else if (subObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PartsList)
            {
                // Each end defaults to the none text, so with only the start resolved, the display
                // reads the start structure's name, then " -> ", then the none text.
                var startStructureName = CvxStringConversions.strNone;
                var endStructureName = CvxStringConversions.strNone;

                if (NetApi.IsValidObjectId(startStructureId))
                {
                    // Each structure is opened only when its id is valid, and only its Name is
                    // read; a null result leaves the default name in place.
                    using (var startStructure = NetApi.ConvertObjectIdToEntity(ts, startStructureId))
                    {
                        if (startStructure != null)
                        {
                            startStructureName = startStructure.Name;
                        }
                    }
                }

                if (NetApi.IsValidObjectId(endStructureId))
                {
                    using (var endStructure = NetApi.ConvertObjectIdToEntity(ts, endStructureId))
                    {
                        if (endStructure != null)
                        {
                            endStructureName = endStructure.Name;
                        }
                    }
                }

                // The arrow separates start and end structure names, in that order.
                return startStructureName + " -> " + endStructureName;
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// For PartsList, the pressure network shows the pipe run alignment name, or the none text
        /// if it cannot be resolved; PropertySets shows the sub-object property-set summary outside
        /// export actions.
        /// </summary>
        internal static string PressureNetworkItemFilterToString(Transaction ts, CvxObjectSet cvxObjectSet, ObjectId alignmentId ,int subObjectType, CvxPropertySetFilter pSetFilter)
        {
            // PSet Filter
            if (subObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets && !cvxObjectSet.IsExportingAction)
            {
                return pSetFilter.ToSubObjectListViewItemFilterString(CvxBaseObjectType.PressureNetwork);
            }          
            // Parts list
            else if (subObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PartsList)
            {
                // Stays as the none text unless the alignment id is valid and opens to a non-null
                // entity.
                var pipeRunAlignmentName = CvxStringConversions.strNone;

                if (NetApi.IsValidObjectId(alignmentId))
                {
                    using (var pipeRunAlignment = NetApi.ConvertObjectIdToEntity(ts, alignmentId))
                    {
                        if (pipeRunAlignment != null)
                        {
                            pipeRunAlignmentName = pipeRunAlignment.Name;
                        }
                    }
                }

                return pipeRunAlignmentName;
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Sample line groups show the base-object property-set summary only for PropertySets in a
        /// non-export action.
        /// </summary>
        internal static string SampleLineGroupItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForSampleLineGroups subObjectType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets)
            {
                return pSetFilter.ToBaseObjectListViewItemFilterString();
            }

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Blocks have no early export check; the export test is part of the PropertySets
        /// condition, so all other cases fall through to the not-applicable text.
        /// </summary>
        internal static string BlockItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForBlocks subObjectType, CvxPropertySetFilter pSetFilter)
        {
            // PSet Filter
            if (subObjectType == CvxObjectSetItemSubObjectTypeForBlocks.PropertySets && !cvxObjectSet.IsExportingAction)
            {
                return pSetFilter.ToSubObjectListViewItemFilterString(CvxBaseObjectType.BlockTableRecord);
            }          

            return CvxStringConversions.strNotApplicable;
        }

        /// <summary>
        /// Property set definitions show the sub-object property-set summary for PropertySets, and
        /// a category label built from the reference type for Category.
        /// </summary>
        internal static string PropertySetDefItemFilterToString(CvxObjectSet cvxObjectSet, CvxObjectSetItemSubObjectTypeForPropertySetDefs subObjectType, PropertySetRefType refType, CvxPropertySetFilter pSetFilter)
        {
            if (cvxObjectSet.IsExportingAction)
            {
                return CvxStringConversions.strNotApplicable;
            }

            if (subObjectType == CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets)
            {
                return pSetFilter.ToSubObjectListViewItemFilterString(CvxBaseObjectType.PropertySetDefinition);
            }
            else if (subObjectType == CvxObjectSetItemSubObjectTypeForPropertySetDefs.Category)
            {
                // PropertySetRefType.None is what the definition parser leaves when field 0 is
                // missing or not numeric, so that case shows the none text instead of a category.
                if (refType == PropertySetRefType.None)
                {
                    return CvxStringConversions.strNone;
                }
                else
                {
                    return string.Format("{0}: {1}", Localizer.GetString("LAYS_Type"), CvxLocalize.PropertySetRefTypeToCategoryString(refType));
                }
            }

            return CvxStringConversions.strNotApplicable;
        }
        #endregion

        /// <summary>
        /// True only for a type whose property sets belong to the base object itself, and only when
        /// the given sub-object type is that type's PropertySets value. The types listed here are
        /// the ones whose display methods use the base-object property-set summary; any other type
        /// returns false.
        /// </summary>
        internal static bool ArePropertySetsAtBaseObjectLevel(CvxBaseObjectType baseObjectType, int subObjectType)
        {
            switch (baseObjectType)
            {
                case CvxBaseObjectType.AlignmentOrProfile:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets;
                case CvxBaseObjectType.Assembly:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets;
                case CvxBaseObjectType.Subassembly:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets;
                case CvxBaseObjectType.Corridor:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForCorridors.PropertySets; 
                case CvxBaseObjectType.Surface:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets;
                case CvxBaseObjectType.SiteFeatureLine:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets;
                case CvxBaseObjectType.SiteParcel:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForParcels.PropertySets;
                case CvxBaseObjectType.Catchment:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForCatchments.PropertySets;
                case CvxBaseObjectType.SampleLineGroup:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The counterpart of ArePropertySetsAtBaseObjectLevel for types whose property sets belong
        /// to sub-objects. The two switch statements list disjoint sets of types, so both can never
        /// be true for the same input, and a type listed in neither gets false from both.
        /// </summary>
        internal static bool ArePropertySetsAtSubObjectLevel(CvxBaseObjectType baseObjectType, int subObjectType)
        {
            switch (baseObjectType)
            {
                case CvxBaseObjectType.PointGroup:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets;               
                case CvxBaseObjectType.PipeNetwork:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets;
                case CvxBaseObjectType.PressureNetwork:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets;
                case CvxBaseObjectType.BlockTableRecord:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets;
                case CvxBaseObjectType.PropertySetDefinition:
                    return subObjectType == (int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets;
                default:
                    return false;
            }
        }
    }
}
