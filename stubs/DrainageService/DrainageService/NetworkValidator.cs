// Stand-in for the cloud drainage analysis service: the checks a validation runs on an input payload.
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    /// <summary>
    /// Checks the input the way an analysis needs it: the payload kind, a rainfall to run, and for
    /// every system that each connection joins known nodes with a positive length, a cross section
    /// and a roughness, that every inflow drains to a known node, and that the system has an outfall.
    /// A connection that rises in the direction of flow is a warning.
    /// </summary>
    public static class NetworkValidator
    {
        public const string InputTypeId = "autodesk.aec.water.payload:idda.input-1.0.1";

        public static ValidationOutcome Validate(string payload)
        {
            var outcome = new ValidationOutcome();
            JObject input;
            try
            {
                input = DrainageSystem.Unwrap(JObject.Parse(payload));
            }
            catch (JsonException ex)
            {
                outcome.Error("schema", "JSON failed schema", "$", ex.Message);
                return outcome;
            }

            if ((string)input["$typeid"] != InputTypeId || !(input["$value"]?["drainageSystems"] is JObject))
            {
                outcome.Error("schema", "JSON failed schema", "$['$typeid']", "Expected an " + InputTypeId + " payload with drainage systems");
                return outcome;
            }

            var rainfalls = input["$value"]?["analysisCriteria"]?["water.analysisCriteria"]?["rainfalls"] as JArray;
            if (rainfalls == null || rainfalls.Count == 0)
            {
                outcome.Error("analysisCriteria", "No Rainfall", "$['$value']['analysisCriteria']['water.analysisCriteria']['rainfalls']",
                    "The analysis criteria select no rainfall");
            }

            foreach (var system in DrainageSystem.Read(input))
            {
                foreach (var link in system.Links)
                {
                    if (link.From == null || !system.Nodes.ContainsKey(link.From))
                        outcome.Error("drainageNetworks", "Missing Reference", link.Path + "['startStructureReference']", $"Connection {link.Name} starts at no known structure");
                    if (link.To == null || !system.Nodes.ContainsKey(link.To))
                        outcome.Error("drainageNetworks", "Missing Reference", link.Path + "['endStructureReference']", $"Connection {link.Name} ends at no known structure");
                    if (!(link.Length > 0))
                        outcome.Error("drainageNetworks", "Invalid Length", link.Path + "['length']", $"Connection {link.Name} has no positive length");
                    if (link.SectionType == null)
                        outcome.Error("drainageNetworks", "Missing Cross Section", link.Path + "['crossSection']", $"Connection {link.Name} has no cross section");
                    if (!(link.Roughness > 0))
                        outcome.Error("drainageNetworks", "Missing Roughness", link.Path + "['velocityCalculation']", $"Connection {link.Name} has no roughness");
                    if (link.UpstreamInvert < link.DownstreamInvert)
                        outcome.Warning("drainageNetworks", "Adverse Slope", link.Path + "['upstreamInvertLevel']", $"Connection {link.Name} rises in the direction of flow");
                }

                foreach (var inflow in system.Inflows)
                {
                    if (inflow.Destination == null || !system.Nodes.ContainsKey(inflow.Destination))
                        outcome.Error("drainageNetworks", "Missing Reference", inflow.Path + "['destinationReference']", $"Inflow {inflow.Name} drains to no known structure");
                }

                if (system.Links.Count > 0 && !system.Nodes.Values.Any(n => n.IsOutfall))
                {
                    outcome.Error("drainageNetworks", "No Outfall", $"$['$value']['drainageSystems']['{system.Id}']", "The drainage system has no outfall");
                }
            }
            return outcome;
        }
    }
}
