/*
 * Defines input records for mapping structure and connection payload elements, plus reference
 * records that tie a Civil structure, pipe or channel to an element. Each record gives a
 * type-specific name to the base record's ApsElements dictionary or ApsElement value, so that data
 * stays held by the base record.
 */
using System.Collections.Generic;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem
{
    public record StructureMappingInput : ReadMappingDataInput<Autodesk_aec_water_payload_elementSpec_structure_1_0_0>
    {
        /// <summary>
        /// Marked required, so an object initializer that leaves it out does not compile; the other
        /// required members here work the same way.
        /// </summary>
        public required OutfallData OutfallOverrides { init; get; }
        
        /// <summary>
        /// Each entry holds a rainfall id, one of its storm events and the id of one of its rainfall
        /// increases (empty for IDF rainfalls).
        /// </summary>
        public required IEnumerable<(string rainfallId, string rainfallEvent, string increaseId)> AllRainfallsAndEvents
        {
            init;
            get;
        }

        public required Dictionary<string, double> BaseFlows
        {
            init;
            get;
        }

        /// <summary>
        /// Returns the same dictionary instance as ApsElements, so changes made through either name
        /// are seen through both.
        /// </summary>
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_structure_1_0_0> Structures => ApsElements;
    }
    
    public record ConnectionMappingInput : ReadMappingDataInput<Autodesk_aec_water_payload_elementSpec_connection_1_0_0>
    {
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_connection_1_0_0> Connections => ApsElements;
    }
    
    public record StructureRef : ApsElementRef<Structure>
    {
        public Structure Structure => ApsElement;
    }

    public record ConnectionRef : ApsElementRef<Pipe>
    { 
        /// <summary>
        /// Exposes the base Pipe under the name Connection, matching the naming of
        /// ConnectionMappingInput.Connections.
        /// </summary>
        public Pipe Connection => ApsElement;
    }
    
    public record ChannelRef : ApsElementRef<Channel>
    {
        public Channel Channel => ApsElement;
    }
}
