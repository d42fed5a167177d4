/*
 * Builds, once per process, the static registries the JSON converter consults: a set of abstract
 * info-object base types it should intercept, and a table from each "$typeid" string to the
 * concrete class that JSON is deserialized into. The converter calls Initialize_globals before
 * every lookup, so callers need not call it first.
 */
using System;
using System.Collections.Generic;
using Autodesk.Civil.IDDA.Data.Result;

namespace Autodesk.Civil.IDDA.Data.Result {
    public class Globals {
        /// <summary>
        /// Holds exact types for the converter to claim. The concrete classes are not added, so
        /// deserializing into them does not route back through the converter.
        /// </summary>
        public static HashSet<Type> global_types = new HashSet<Type>();
        /// <summary>
        /// Keys must match, character for character, the "$typeid" values in the JSON and the
        /// Typeid getters of the mapped classes.
        /// </summary>
        public static Dictionary<string, Type> global_typeid2ClassType_dict = new Dictionary<string, Type>();

        public static void Initialize_globals() {
            // A non-empty set marks both registries as filled. Without this check, a second call
            // would make Dictionary.Add throw on the first duplicate key.
            if (global_types.Count > 0)
                return; // already initialized, we go away to save some computing time

            // Register component info types
            global_types.Add(typeof(Water_resultSummaries_analysisRun_infoObj_base));
            global_types.Add(typeof(Water_resultSummaries_inflow_infoObj_base));
            global_types.Add(typeof(Water_resultSummaries_connection_infoObj_base));
            global_types.Add(typeof(Water_resultSummaries_stormWaterControl_infoObj_base));
            global_types.Add(typeof(Water_resultSummaries_structure_infoObj_base));


            // Register info types
            global_types.Add(typeof(Water_results_eventMapping_infoObj_base));

            // Map each typeid to the class used to parse the Json string
            global_typeid2ClassType_dict.Add(
                "autodesk.aec.water:component.resultSummaries.analysisRun-1.0.0",
                typeof(Autodesk_aec_water_component_resultSummaries_analysisRun_1_0_0_infoObj)
            );
            global_typeid2ClassType_dict.Add(
                "autodesk.aec.water:component.resultSummaries.connection-1.0.0",
                typeof(Autodesk_aec_water_component_resultSummaries_connection_1_0_0_infoObj)
            );
            global_typeid2ClassType_dict.Add(
                "autodesk.aec.water:component.resultSummaries.inflow-1.0.0",
                typeof(Autodesk_aec_water_component_resultSummaries_inflow_1_0_0_infoObj)
            );
            global_typeid2ClassType_dict.Add(
                "autodesk.aec.water:component.resultSummaries.stormWaterControl-1.0.0", 
                typeof(Autodesk_aec_water_component_resultSummaries_stormWaterControl_1_0_0_infoObj)
            );
            global_typeid2ClassType_dict.Add(
                "autodesk.aec.water:component.resultSummaries.structure-1.0.0",
                typeof(Autodesk_aec_water_component_resultSummaries_structure_1_0_0_infoObj)
            );
            global_typeid2ClassType_dict.Add(
                "autodesk.aec.water:component.results.eventMapping-1.0.0",
                typeof(Autodesk_aec_water_component_results_eventMapping_1_0_0_infoObj)
            );
            // The guid class has a mapping but no base type in global_types, so it is reached only
            // through a "$typeid" lookup in ReadJson.
            global_typeid2ClassType_dict.Add(
                "autodesk.aec:property.guid-1.0.0",
                typeof(Autodesk_aec_property_guid_1_0_0_infoObj)
            );
        }
    }


}
