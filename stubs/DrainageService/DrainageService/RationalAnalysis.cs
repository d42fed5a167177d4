// Stand-in for the cloud drainage analysis service: peak flows by the rational method, capacities by Manning's equation.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    /// <summary>
    /// One run per storm event of the selected IDF and known rainfalls. A catchment gives
    /// Q = C·i·A (i in mm/h for a storm as long as its time of concentration, A in km², Q in m³/s,
    /// hence the 3.6), a base flow its flow rate; flows add up down the network, splitting evenly
    /// where a structure has several outgoing connections. A connection's full-flow capacity is
    /// Q = (1/n)·A·R^(2/3)·S^(1/2) for circular and rectangular sections. Flows are reported in
    /// L/s, velocities in m/s and the flow capacity as a percentage of the full-flow capacity.
    /// </summary>
    public static class RationalAnalysis
    {
        public const string ResultTypeId = "autodesk.aec.water.payload:idda.results-1.0.0";

        public static JObject Run(JObject input)
        {
            var events = StormEvents(input).ToList();
            if (events.Count == 0)
            {
                throw new AnalysisException("No IDF or known rainfall event to run");
            }
            var systems = DrainageSystem.Read(input).ToList();

            var runs = new JObject();
            foreach (var storm in events)
            {
                var connections = new JObject();
                var structures = new JObject();
                var inflows = new JObject();
                foreach (var system in systems)
                {
                    RunSystem(system, storm.Intensity, connections, structures, inflows);
                }
                runs[storm.StormId] = new JObject
                {
                    ["connectionSummaryResults"] = connections,
                    ["structureSummaryResults"] = structures,
                    ["inflowSummaryResults"] = inflows,
                    ["resultSummaries.analysisRun"] = new JObject
                    {
                        ["water.results.eventMapping"] = InfoObj("autodesk.aec.water:component.results.eventMapping-1.0.0", new JObject
                        {
                            ["rainfallId"] = storm.RainfallId,
                            ["stormId"] = storm.StormId,
                        }),
                    },
                };
            }

            return new JObject
            {
                ["$APS.JSON"] = "1.0.0",
                ["$typeid"] = ResultTypeId,
                ["$value"] = new JObject { ["analysisRuns"] = runs },
            };
        }

        private static void RunSystem(DrainageSystem system, Func<double, double> intensity, JObject connections, JObject structures, JObject inflows)
        {
            var local = system.Nodes.Keys.ToDictionary(k => k, k => 0.0);
            foreach (var inflow in system.Inflows)
            {
                double q;
                if (inflow.Kind != null && inflow.Kind.Contains("component.baseFlow"))
                {
                    q = (inflow.BaseFlow ?? 0) / 1000.0;
                }
                else if (inflow.RunoffMethod != null && (inflow.RunoffMethod.Contains("runoffDetails.rationalMethod") || inflow.RunoffMethod.Contains("runoffDetails.modifiedRationalMethod")))
                {
                    var i = intensity(inflow.TimeOfConcentration ?? 0);
                    q = (inflow.RunoffCoefficient ?? 0) * i * (inflow.Area ?? 0) / 3.6;
                    inflows[inflow.Id] = new JObject
                    {
                        ["id"] = inflow.Id,
                        ["water.resultSummaries.inflow"] = InfoObj("autodesk.aec.water:component.resultSummaries.inflow-1.0.0", new JObject
                        {
                            ["maximumOutflow"] = q * 1000.0,
                        }),
                    };
                }
                else
                {
                    throw new AnalysisException($"Inflow {inflow.Name}: runoff method {inflow.RunoffMethod ?? inflow.Kind} is not handled by the rational method");
                }
                if (inflow.Destination != null && local.ContainsKey(inflow.Destination))
                {
                    local[inflow.Destination] += q;
                }
            }

            var outgoing = system.Links.Where(l => l.From != null).GroupBy(l => l.From).ToDictionary(g => g.Key, g => g.Count());
            var incoming = system.Links.Where(l => l.To != null).GroupBy(l => l.To).ToDictionary(g => g.Key, g => g.ToList());
            var nodeFlow = new Dictionary<string, double>();
            var visiting = new HashSet<string>();

            double NodeFlow(string node)
            {
                if (nodeFlow.TryGetValue(node, out var known)) return known;
                if (!visiting.Add(node)) throw new AnalysisException("The network has a loop through structure " + node);
                var total = local.TryGetValue(node, out var own) ? own : 0;
                if (incoming.TryGetValue(node, out var links))
                {
                    total += links.Sum(LinkFlow);
                }
                visiting.Remove(node);
                return nodeFlow[node] = total;
            }

            double LinkFlow(DrainageSystem.Link link)
            {
                return link.From == null ? 0 : NodeFlow(link.From) / outgoing[link.From];
            }

            // Highest water level (m) found at each structure from the links reaching it.
            var nodeLevel = new Dictionary<string, (double hgl, double egl)>();

            foreach (var link in system.Links)
            {
                var q = LinkFlow(link);
                var (area, radius) = SectionGeometry(link);
                double? capacity = null;
                if (area > 0 && link.RoughnessType != null && link.RoughnessType.Contains("manningsRoughness") && link.Roughness > 0 && link.Length > 0)
                {
                    var slope = ((link.UpstreamInvert ?? 0) - (link.DownstreamInvert ?? 0)) / link.Length.Value;
                    capacity = slope <= 0 ? 0 : link.Barrels * area * Math.Pow(radius, 2.0 / 3.0) * Math.Sqrt(slope) / link.Roughness.Value;
                }
                var result = new JObject
                {
                    ["maximumFlow"] = q * 1000.0,
                    ["capacity"] = capacity * 1000.0,
                    ["flowCapacity"] = capacity > 0 ? q / capacity * 100.0 : (double?)null,
                    ["maximumVelocity"] = area > 0 ? q / (link.Barrels * area) : (double?)null,
                };

                // Grade lines: water depth from the part-full ratio of flow to capacity (running
                // full at or above capacity), velocity head added for the energy line.
                var rise = SectionRise(link);
                if (rise > 0 && link.UpstreamInvert.HasValue && link.DownstreamInvert.HasValue)
                {
                    var depth = capacity > 0 ? rise * Math.Min(1.0, Math.Sqrt(q / capacity.Value)) : rise;
                    var velocityHead = area > 0 ? Math.Pow(q / (link.Barrels * area), 2) / (2 * 9.81) : 0.0;
                    double hglUp = link.UpstreamInvert.Value + depth, hglDown = link.DownstreamInvert.Value + depth;
                    result["maximumDepth"] = depth;
                    result["hydraulicGradeLineUpstream"] = hglUp;
                    result["hydraulicGradeLineDownstream"] = hglDown;
                    result["energyGradeLineUpstream"] = hglUp + velocityHead;
                    result["energyGradeLineDownstream"] = hglDown + velocityHead;
                    Raise(nodeLevel, link.From, hglUp, hglUp + velocityHead);
                    Raise(nodeLevel, link.To, hglDown, hglDown + velocityHead);
                }

                connections[link.Id] = new JObject
                {
                    ["id"] = link.Id,
                    ["water.resultSummaries.connection"] = InfoObj("autodesk.aec.water:component.resultSummaries.connection-1.0.0", result),
                };
            }

            foreach (var node in system.Nodes.Values)
            {
                structures[node.Id] = new JObject
                {
                    ["id"] = node.Id,
                    ["water.resultSummaries.structure"] = InfoObj("autodesk.aec.water:component.resultSummaries.structure-1.0.0", nodeLevel.TryGetValue(node.Id, out var level)
                        ? new JObject
                        {
                            ["maximumInflow"] = NodeFlow(node.Id) * 1000.0,
                            ["hydraulicGradeLine"] = level.hgl,
                            ["energyGradeLine"] = level.egl,
                        }
                        : new JObject
                        {
                            ["maximumInflow"] = NodeFlow(node.Id) * 1000.0,
                        }),
                };
            }
        }

        private static void Raise(Dictionary<string, (double hgl, double egl)> levels, string node, double hgl, double egl)
        {
            if (node == null)
                return;
            levels[node] = levels.TryGetValue(node, out var known) ? (Math.Max(known.hgl, hgl), Math.Max(known.egl, egl)) : (hgl, egl);
        }

        /// <summary>Inside height (m) of a circular or rectangular section.</summary>
        private static double SectionRise(DrainageSystem.Link link)
        {
            var s = link.Section;
            if (s == null || link.SectionType == null) return 0;
            if (link.SectionType.Contains("crossSection.circular")) return ((double?)s["diameter"] ?? 0) / 1000.0;
            if (link.SectionType.Contains("crossSection.rectangular")) return ((double?)s["height"] ?? 0) / 1000.0;
            return 0;
        }

        /// <summary>Flow area (m²) and hydraulic radius (m) when running full.</summary>
        private static (double area, double radius) SectionGeometry(DrainageSystem.Link link)
        {
            var s = link.Section;
            if (s == null || link.SectionType == null) return (0, 0);
            if (link.SectionType.Contains("crossSection.circular"))
            {
                var d = ((double?)s["diameter"] ?? 0) / 1000.0;
                return (Math.PI * d * d / 4, d / 4);
            }
            if (link.SectionType.Contains("crossSection.rectangular"))
            {
                var w = ((double?)s["width"] ?? 0) / 1000.0;
                var h = ((double?)s["height"] ?? 0) / 1000.0;
                return w > 0 && h > 0 ? (w * h, w * h / (2 * (w + h))) : (0, 0);
            }
            return (0, 0);
        }

        private sealed class StormEvent
        {
            public string RainfallId;
            public string StormId;
            public Func<double, double> Intensity;
        }

        private static IEnumerable<StormEvent> StormEvents(JObject input)
        {
            var rainfalls = input["$value"]?["analysisCriteria"]?["water.analysisCriteria"]?["rainfalls"] as JArray ?? new JArray();
            foreach (var rainfall in rainfalls.OfType<JObject>())
            {
                var type = (string)rainfall["$typeid"] ?? string.Empty;
                var value = rainfall["$value"];
                var rainfallId = (string)value?["guid"];
                foreach (var storm in (value?["stormDetails"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    if (type.Contains("rainfall.idf"))
                    {
                        var points = (storm["durationIntensitys"] as JArray ?? storm["durationIntensities"] as JArray ?? new JArray())
                            .Select(p => ((double)p["duration"], (double)p["intensity"])).OrderBy(p => p.Item1).ToList();
                        if (points.Count > 0)
                            yield return new StormEvent { RainfallId = rainfallId, StormId = (string)storm["guid"], Intensity = d => Interpolate(points, d) };
                    }
                    else if (type.Contains("rainfall.knownRainfall"))
                    {
                        var points = (storm["timeDepths"] as JArray ?? new JArray())
                            .Select(p => ((double)p["time"], (double)p["depth"])).OrderBy(p => p.Item1).ToList();
                        if (points.Count > 1)
                            yield return new StormEvent { RainfallId = rainfallId, StormId = (string)storm["guid"], Intensity = d => MaxAverageIntensity(Cumulative(points), d) };
                    }
                }
            }
        }

        /// <summary>Linear interpolation of intensity (mm/h) at a duration (min), held flat beyond the ends.</summary>
        private static double Interpolate(List<(double x, double y)> points, double x)
        {
            if (x <= points[0].x) return points[0].y;
            for (int k = 1; k < points.Count; k++)
            {
                if (x <= points[k].x)
                {
                    var (x0, y0) = points[k - 1];
                    var (x1, y1) = points[k];
                    return x1 == x0 ? y1 : y0 + (y1 - y0) * (x - x0) / (x1 - x0);
                }
            }
            return points[points.Count - 1].y;
        }

        /// <summary>Depths that ever fall are read as depths per step and summed; otherwise they already accumulate.</summary>
        private static List<(double x, double y)> Cumulative(List<(double x, double y)> points)
        {
            bool rising = points.Zip(points.Skip(1), (a, b) => b.y >= a.y).All(r => r);
            if (rising) return points;
            double sum = 0;
            return points.Select(p => (p.x, sum += p.y)).ToList();
        }

        /// <summary>Highest mean intensity (mm/h) over any window of the given duration (min) of a cumulative depth curve.</summary>
        private static double MaxAverageIntensity(List<(double x, double y)> cumulative, double duration)
        {
            var total = cumulative[cumulative.Count - 1].x - cumulative[0].x;
            var window = Math.Max(Math.Min(duration, total), 1e-9);
            double best = 0;
            foreach (var start in cumulative.Select(p => p.x).Where(t => t + window <= cumulative[cumulative.Count - 1].x + 1e-9))
            {
                var depth = Interpolate(cumulative, start + window) - Interpolate(cumulative, start);
                best = Math.Max(best, depth / window * 60.0);
            }
            return best;
        }

        private static JObject InfoObj(string typeId, JObject value) => new JObject { ["$typeid"] = typeId, ["$value"] = value };
    }
}
