/*
 * Runs the drainage analysis client against a DrainageServer started in-process, using a small
 * network built in code. Payload serializes a one-pipe network whose downstream end can be
 * redirected, so the same network either passes or fails validation. The tests call validation,
 * then analysis, then result reads, in the order the service needs; a rainfall-runoff chain and a
 * signed-out refusal are checked alongside.
 */
using System;
using System.Collections.Generic;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Client;
using DrainageService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class AutodeskCivilIDDAClientTests
    {
        /// <summary>
        /// One server serves every test in the class, and the variables it sets are process-wide,
        /// so all tests share both.
        /// </summary>
        private static readonly DrainageServer Service = StartService();

        private static DrainageServer StartService()
        {
            var server = new DrainageServer();
            server.Start();
            // The base URL is only known after Start, so the host variable is set afterwards. The
            // token set next is the one the signed-out test removes and restores.
            Environment.SetEnvironmentVariable("IDDA_SERVICE_HOST", server.BaseUrl);
            Environment.SetEnvironmentVariable("IDDA_ACCESS_TOKEN", "user1.token");
            return server;
        }

        /// <summary>
        /// A reference carries only the target's id, and nothing here checks that id, so
        /// Ref("MISSING") builds a reference to a structure that does not exist.
        /// </summary>
        private static Autodesk_data_reference_2_0_0 Ref(string id) =>
            new Autodesk_data_reference_2_0_0 { ObjectId = new Autodesk_data_identifier_1_0_0 { Id = id } };

        /// <summary>
        /// The id doubles as the name. Only an outfall gets OutfallDetails, holding a single
        /// free-discharge entry. For any other structure it stays null, and the null-ignoring
        /// serializer leaves it out of the JSON.
        /// </summary>
        private static Autodesk_aec_water_payload_elementSpec_structure_1_0_0 Structure(string id, bool outfall) =>
            new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
            {
                Id = id,
                WaterStructure = new Autodesk_aec_water_component_structure_1_0_1_infoObj
                {
                    Value = new Autodesk_aec_water_component_structure_1_0_1
                    {
                        Name = id,
                        OutfallDetails = outfall ? new List<OutfallDetails_infoObj_base> { new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj() } : null
                    }
                }
            };

        /// <summary>
        /// The payload as the drainage reader sends it: {"input": input}, nulls left out. A 300 mm pipe
        /// at 1 % from MH1 to OUT (n = 0.013) takes a 0.02 km² catchment with C = 0.9 and tc = 10 min
        /// under an IDF curve of 120 mm/h at 5 min and 80 mm/h at 15 min.
        /// </summary>
        private static string Payload(string pipeEnd)
        {
            // Value is used straight away, so InputTopClass must create it when it is constructed.
            var input = new InputTopClass();
            input.Value.AnalysisCriteria = new Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1
            {
                WaterAnalysisCriteria = new Autodesk_aec_water_component_analysisCriteria_1_0_1
                {
                    Rainfalls = new List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj>
                    {
                        new Autodesk_aec_water_rainfall_idf_1_0_0_infoObj
                        {
                            Value = new Autodesk_aec_water_rainfall_idf_1_0_0
                            {
                                Guid = "R1",
                                StormDetails = new List<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0>
                                {
                                    new Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0
                                    {
                                        // This Guid, not the rainfall's R1, keys the run under
                                        // analysisRuns in the result. The tc of 10 min lies
                                        // halfway between the 5 and 15 min points. The asserted
                                        // 500 L/s needs the curve read linearly: (120 + 80) / 2 =
                                        // 100 mm/h.
                                        Guid = "E10", ReturnPeriod = 10,
                                        DurationIntensitys = new List<Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0>
                                        {
                                            new Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0 { Duration = 5, Intensity = 120 },
                                            new Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0 { Duration = 15, Intensity = 80 },
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
            // One system, DS1: catchment C1 drains to MH1, and pipe P1 runs 50 m from MH1 to
            // pipeEnd, falling 0.5 m between inverts (the 1 % slope). Passing "OUT" connects P1 to
            // the outfall. Any id that is not a key of Structures leaves P1's end reference
            // unresolved.
            input.Value.DrainageSystems = new Dictionary<string, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0>
            {
                ["DS1"] = new Autodesk_aec_water_payload_idda_drainageSystem_1_0_0
                {
                    Structures = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_structure_1_0_0>
                    {
                        ["MH1"] = Structure("MH1", false),
                        ["OUT"] = Structure("OUT", true),
                    },
                    Connections = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_connection_1_0_0>
                    {
                        ["P1"] = new Autodesk_aec_water_payload_elementSpec_connection_1_0_0
                        {
                            Id = "P1",
                            WaterConnection = new Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj
                            {
                                Value = new Autodesk_aec_water_component_hydraulicConnection_1_0_0
                                {
                                    Name = "P1", Length = 50, NumberOfBarrels = 1,
                                    UpstreamInvertLevel = 10, DownstreamInvertLevel = 9.5,
                                    StartStructureReference = Ref("MH1"), EndStructureReference = Ref(pipeEnd),
                                    CrossSection = new Autodesk_aec_water_crossSection_circular_1_0_0_infoObj
                                    {
                                        Value = new Autodesk_aec_water_crossSection_circular_1_0_0 { Diameter = 300 }
                                    },
                                    VelocityCalculation = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj
                                    {
                                        Value = new Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0 { Coefficient = 0.013 }
                                    }
                                }
                            }
                        }
                    },
                    Inflows = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0>
                    {
                        ["C1"] = new Autodesk_aec_water_payload_elementSpec_inflow_1_0_0
                        {
                            Id = "C1",
                            WaterInflow = new Autodesk_aec_water_component_catchment_1_0_1_infoObj
                            {
                                Value = new Autodesk_aec_water_component_catchment_1_0_1
                                {
                                    Name = "C1", Area = 0.02, DestinationReference = Ref("MH1"),
                                    RunOffDetails = new Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj
                                    {
                                        Value = new Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0 { RunoffCoefficient = 0.9, TimeOfConcentration = 10 }
                                    }
                                }
                            }
                        }
                    },
                }
            };
            return JsonConvert.SerializeObject(new Dictionary<string, object> { { "input", input } },
                new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        [Fact]
        public void ValidatesAndAnalysesANetworkOnTheService()
        {
            // Reading the field forces its static initializer, so the server is up before the
            // first client call.
            Assert.NotNull(Service);
            var validationId = (string)JObject.Parse(IDDAClient.StartValidation(Payload("OUT")))["validationRunId"];
            // The result is read once with no polling, so the test expects the run to be finished
            // by the time StartValidation returns.
            var validation = JObject.Parse(IDDAClient.GetValidationResults(validationId));
            Assert.Equal("SUCCEEDED", (string)validation["analysisValidation"]["status"]);

            // The analysis request names only the validation run, as
            // {"input":{"validationId":...}}. The anonymous type takes its property name from the
            // variable.
            var analysisId = (string)JObject.Parse(IDDAClient.StartAnalysis(
                JsonConvert.SerializeObject(new { input = new { validationId } })))["analysisId"];
            Assert.Equal("SUCCEEDED", (string)JObject.Parse(IDDAClient.GetAnalysis(analysisId))["analysis"]["status"]);

            // Run results sit under $value, keyed by the storm detail's Guid E10. Connection and
            // structure summaries are keyed by element id.
            var run = JObject.Parse(IDDAClient.GetAnalysisResult(analysisId))["$value"]["analysisRuns"]["E10"];
            var pipe = run["connectionSummaryResults"]["P1"]["water.resultSummaries.connection"]["$value"];
            // Q = 0.9 · 100 mm/h · 0.02 km² / 3.6 = 0.5 m³/s; full-flow capacity of the pipe ≈ 96.7 L/s.
            Assert.Equal(500.0, (double)pipe["maximumFlow"], 6);
            // Manning full flow: A = π·0.3²/4 ≈ 0.0707 m², R = D/4 = 0.075 m, R^(2/3) ≈ 0.178, S =
            // 0.5/50 = 0.01. So Q = (1/0.013)·0.0707·0.178·0.1 ≈ 0.0967 m³/s. The 300 is therefore
            // read as millimetres, and flows are in L/s.
            Assert.Equal(96.7, (double)pipe["capacity"], 1);
            // With one catchment and one pipe, the outfall takes the whole pipe flow, so its peak
            // inflow equals the pipe's.
            Assert.Equal(500.0, (double)run["structureSummaryResults"]["OUT"]["water.resultSummaries.structure"]["$value"]["maximumInflow"], 6);
            Assert.Equal("R1", (string)run["resultSummaries.analysisRun"]["water.results.eventMapping"]["$value"]["rainfallId"]);
        }

        [Fact]
        public void AFailedValidationPointsToItsDetailsAndBlocksTheAnalysis()
        {
            Assert.NotNull(Service);
            var validationId = (string)JObject.Parse(IDDAClient.StartValidation(Payload("MISSING")))["validationRunId"];
            var status = JObject.Parse(IDDAClient.GetValidationResults(validationId))["analysisValidation"];
            Assert.Equal("FAILED", (string)status["status"]);

            // A failed status carries detail.path, which is passed back unchanged to fetch the
            // error list.
            var details = JObject.Parse(IDDAClient.GetValidationResultDetails((string)status["detail"]["path"]));
            // Only the one broken reference is reported, because the rest of the network is valid.
            var error = Assert.Single((JArray)details["drainageNetworks"]["errors"]);
            Assert.Equal("Missing Reference", (string)error["error"]["type"]);
            Assert.Contains("['connections']['P1']", (string)error["errorPath"]);

            // An analysis started from a failed validation is refused with a BadGateway
            // CommunicationException rather than with a failed status.
            var refused = Assert.Throws<CommunicationException>(() =>
                IDDAClient.StartAnalysis(JsonConvert.SerializeObject(new { input = new { validationId } })));
            Assert.Equal(Autodesk.Civil.IDDA.API.Data.DataApi.IPCCode.BadGateway, refused.ErrorCode);
        }

        [Fact]
        public void BuildsAHyetographAndTheRunoffOfACatchmentUnderIt()
        {
            Assert.NotNull(Service);
            // 40 mm in an hour, 70 % of it in the first half.
            var points = RainfallRunoffClient.CreateAndGetHyetograph(JsonConvert.SerializeObject(new
            {
                type = "UserDefined", timeRainsFromInput = new[] { new[] { 0.0, 0.0 }, new[] { 0.5, 0.7 }, new[] { 1.0, 1.0 } },
                userType = "Dim1", userDurationQuantity = 60, depthQuantity = 40, userDTmin = 0
            }));
            // Each time fraction is scaled by the 60 min duration, so 0, 0.5 and 1 become 0, 30
            // and 60 min. Depth is cumulative: the middle point holds 0.7 · 40 = 28 mm.
            Assert.Equal(new[] { 0.0, 30.0, 60.0 }, points.ConvertAll(p => p.DurationMinutes).ToArray());
            Assert.Equal(28.0, points[1].Depth, 9);

            // Time-area runoff of 0.01 km² at C = 0.5, tc = 10 min: 56 mm/h in the first half hour gives 77.8 L/s.
            var flows = RunoffClient.CreateAndGetHydrograph(JsonConvert.SerializeObject(new
            {
                method = "TOC", timeOfConcentration = 10, catchmentArea = 0.01, subOption = 0.5,
                sampleInterval = 10, analysisRunTime = 80, hyetographId = RainfallRunoffClient.HyetographId
            }));
            // An 80 min run sampled every 10 min gives nine flows, at minutes 0 to 80. The
            // hyetographId comes from static state left by the call above, so the hyetograph must
            // be made first.
            Assert.Equal(9, flows.Count);
            // Index 2 is minute 20, past tc, so the whole catchment contributes. The factor 1000
            // turns m³/s into L/s.
            Assert.Equal(0.5 * 0.01 / 3.6 * 56 * 1000, flows[2], 9);
            // Minute 80 is more than tc after the rain stops at 60 min, so no runoff remains.
            Assert.Equal(0.0, flows[8], 9);
        }

        [Fact]
        public void SignedOutRequestsAreRefusedAsUnauthorized()
        {
            Assert.NotNull(Service);
            // Setting the variable to null removes it from the process environment.
            Environment.SetEnvironmentVariable("IDDA_ACCESS_TOKEN", null);
            try
            {
                var refused = Assert.Throws<CommunicationException>(() => IDDAClient.StartValidation(Payload("OUT")));
                Assert.Equal(Autodesk.Civil.IDDA.API.Data.DataApi.IPCCode.Unauthorized, refused.ErrorCode);
            }
            finally
            {
                // The environment is shared with the other tests, so the token is put back even
                // when an assertion fails.
                Environment.SetEnvironmentVariable("IDDA_ACCESS_TOKEN", "user1.token");
            }
        }
    }
}
