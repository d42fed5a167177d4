// Stand-in for the cloud drainage analysis service: one drainage system read from an analysis input payload.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    /// <summary>
    /// The parts of a drainage system the validation and the analysis look at, read from
    /// $value.drainageSystems.{id} of the input payload. Units are those of the payload: metres,
    /// millimetres for cross sections, km² for areas, minutes for times of concentration and
    /// litres per second for base flows.
    /// </summary>
    public sealed class DrainageSystem
    {
        public sealed class Node
        {
            public string Id;
            public string Name;
            public bool IsOutfall;
            public string Path;
        }

        public sealed class Link
        {
            public string Id;
            public string Name;
            public double? Length;
            public double? UpstreamInvert;
            public double? DownstreamInvert;
            public string From;
            public string To;
            public string SectionType;
            public JObject Section;
            public string RoughnessType;
            public double? Roughness;
            public int Barrels = 1;
            public string Path;
        }

        public sealed class Inflow
        {
            public string Id;
            public string Name;
            public string Kind;
            public string Destination;
            public double? Area;
            public string RunoffMethod;
            public double? RunoffCoefficient;
            public double? TimeOfConcentration;
            public double? BaseFlow;
            public string Path;
        }

        public string Id { get; private set; }
        public Dictionary<string, Node> Nodes { get; } = new Dictionary<string, Node>();
        public List<Link> Links { get; } = new List<Link>();
        public List<Inflow> Inflows { get; } = new List<Inflow>();

        /// <summary>The client posts the input payload wrapped as {"input": payload}.</summary>
        public static JObject Unwrap(JObject root) => root["input"] as JObject ?? root;

        public static IEnumerable<DrainageSystem> Read(JObject input)
        {
            var systems = input["$value"]?["drainageSystems"] as JObject;
            if (systems == null)
            {
                yield break;
            }
            foreach (var system in systems.Properties())
            {
                yield return ReadSystem(system.Name, system.Value as JObject ?? new JObject());
            }
        }

        private static DrainageSystem ReadSystem(string id, JObject json)
        {
            var system = new DrainageSystem { Id = id };
            var root = $"$['$value']['drainageSystems']['{id}']";

            foreach (var (key, element) in Elements(json, "structures"))
            {
                var value = element["water.structure"]?["$value"];
                system.Nodes[key] = new Node
                {
                    Id = key,
                    Name = (string)value?["name"],
                    IsOutfall = (value?["outfallDetails"] as JArray)?.Count > 0,
                    Path = $"{root}['structures']['{key}']['water.structure']",
                };
            }
            foreach (var (key, element) in Elements(json, "stormWaterControls"))
            {
                var value = element["water.stormWaterControl"]?["$value"];
                system.Nodes[key] = new Node
                {
                    Id = key,
                    Name = (string)value?["name"],
                    IsOutfall = (value?["outfallDetails"] as JArray)?.Count > 0,
                    Path = $"{root}['stormWaterControls']['{key}']['water.stormWaterControl']",
                };
            }
            foreach (var (key, element) in Elements(json, "connections"))
            {
                var value = element["water.connection"]?["$value"];
                system.Links.Add(new Link
                {
                    Id = key,
                    Name = (string)value?["name"],
                    Length = (double?)value?["length"],
                    UpstreamInvert = (double?)value?["upstreamInvertLevel"],
                    DownstreamInvert = (double?)value?["downstreamInvertLevel"],
                    From = (string)value?["startStructureReference"]?["objectId"]?["id"],
                    To = (string)value?["endStructureReference"]?["objectId"]?["id"],
                    SectionType = (string)value?["crossSection"]?["$typeid"],
                    Section = value?["crossSection"]?["$value"] as JObject,
                    RoughnessType = (string)value?["velocityCalculation"]?["$typeid"],
                    Roughness = (double?)(value?["velocityCalculation"]?["$value"]?["coefficient"] ?? value?["velocityCalculation"]?["$value"]?["roughness"]),
                    Barrels = (int?)value?["numberOfBarrels"] ?? 1,
                    Path = $"{root}['connections']['{key}']['water.connection']['$value']",
                });
            }
            foreach (var (key, element) in Elements(json, "inflows"))
            {
                var inflow = element["water.inflow"];
                var value = inflow?["$value"];
                system.Inflows.Add(new Inflow
                {
                    Id = key,
                    Name = (string)value?["name"],
                    Kind = (string)inflow?["$typeid"],
                    Destination = (string)value?["destinationReference"]?["objectId"]?["id"],
                    Area = (double?)value?["area"],
                    RunoffMethod = (string)value?["runOffDetails"]?["$typeid"],
                    RunoffCoefficient = (double?)value?["runOffDetails"]?["$value"]?["runoffCoefficient"],
                    TimeOfConcentration = (double?)value?["runOffDetails"]?["$value"]?["timeOfConcentration"],
                    BaseFlow = (double?)value?["flowRate"],
                    Path = $"{root}['inflows']['{key}']['water.inflow']['$value']",
                });
            }
            return system;
        }

        private static IEnumerable<(string, JObject)> Elements(JObject system, string name)
        {
            return (system[name] as JObject)?.Properties()
                       .Where(p => p.Value is JObject)
                       .Select(p => (p.Name, (JObject)p.Value))
                   ?? Enumerable.Empty<(string, JObject)>();
        }
    }
}
