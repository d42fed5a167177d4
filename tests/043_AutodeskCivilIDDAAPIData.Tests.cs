/*
 * Tests for the analysis-model JSON schema and for the rainfall import and selection repositories.
 * SmallNetwork builds a small input graph in code, and two tests serialize it with Newtonsoft.Json
 * and read it back through InfoObj_base_Converter, checking that each polymorphic record returns
 * as its concrete infoObj type, named by its "$typeid". The import and selection tests first
 * install a new in-memory Database as the working database, then call the factories. The selection
 * test also reads back through a second repository instance, so its assertion depends on the
 * stored selection outliving the repository object.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every check here runs on plain data objects or on a freshly created working Database, so no
    /// test depends on a drawing opened elsewhere.
    /// </summary>
    public class AutodeskCivilIDDAAPIDataTests
    {
        /// <summary>
        /// Wraps an id string in a data reference whose ObjectId.Id is that string. Connections and
        /// catchments point at structures by the same string that keys the Structures dictionary
        /// and fills each structure's Id, for example "MH1".
        /// </summary>
        private static Autodesk_data_reference_2_0_0 Ref(string id) =>
            new Autodesk_data_reference_2_0_0 { ObjectId = new Autodesk_data_identifier_1_0_0 { Id = id } };

        /// <summary>A manhole draining through one circular pipe to an outfall, one rational catchment, one IDF rainfall.</summary>
        internal static InputTopClass SmallNetwork()
        {
            // Value is used straight away with no assignment, so this relies on InputTopClass
            // creating its Value object itself. Otherwise the next line would throw a
            // NullReferenceException.
            var input = new InputTopClass();
            input.Value.Name = "IDDA input json";
            // The criteria hold one IDF rainfall ("R1") with one 10-year event given by two
            // points: 120 at duration 5 and 80 at duration 15.
            input.Value.AnalysisCriteria = new Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1
            {
                Id = "criteria",
                WaterAnalysisCriteria = new Autodesk_aec_water_component_analysisCriteria_1_0_1
                {
                    Rainfalls = new List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj>
                    {
                        new Autodesk_aec_water_rainfall_idf_1_0_0_infoObj
                        {
                            // The rainfall sits inside an infoObj wrapper typed as the base
                            // rainfall, so it is written with a "$typeid" envelope and has to be
                            // resolved back to the IDF type when read.
                            Value = new Autodesk_aec_water_rainfall_idf_1_0_0
                            {
                                Guid = "R1", Label = "IDF", VersionGUID = "R1",
                                StormDetails = new List<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0>
                                {
                                    new Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0
                                    {
                                        // The event Guid "E10" is the key the import test's
                                        // metadata also uses for a 10-year event.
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

            // Each dictionary key equals the Id of its entry. MH1 has cover 12 and invert 10, and
            // OUT carries one free-discharge outfall detail. P1 runs 50 from MH1 to OUT, falling
            // from 10 to 9.5, which gives a slope of 0.5 / 50 = 1%. Catchment C1 drains to MH1.
            var system = new Autodesk_aec_water_payload_idda_drainageSystem_1_0_0
            {
                Structures = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_structure_1_0_0>
                {
                    ["MH1"] = new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
                    {
                        Id = "MH1",
                        WaterStructure = new Autodesk_aec_water_component_manhole_1_0_1_infoObj
                        {
                            Value = new Autodesk_aec_water_component_manhole_1_0_1 { Name = "MH1", CoverLevel = 12, InvertLevel = 10 }
                        }
                    },
                    ["OUT"] = new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
                    {
                        Id = "OUT",
                        WaterStructure = new Autodesk_aec_water_component_structure_1_0_1_infoObj
                        {
                            Value = new Autodesk_aec_water_component_structure_1_0_1
                            {
                                Name = "Outfall",
                                OutfallDetails = new List<OutfallDetails_infoObj_base> { new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj() }
                            }
                        }
                    },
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
                                StartStructureReference = Ref("MH1"), EndStructureReference = Ref("OUT"),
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
            };
            // The tests look the system up under the key "DS1".
            input.Value.DrainageSystems = new Dictionary<string, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0> { ["DS1"] = system };
            return input;
        }

        [Fact]
        public void SchemaRoundTripKeepsConcreteRecordsByTypeId()
        {
            // Null properties are left out, and this one settings object is used for both
            // serializations, so the two strings compared at the end omit nulls in the same way.
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var json = JsonConvert.SerializeObject(SmallNetwork(), settings);
            // The connection record is written as an envelope whose "$typeid" is its schema id.
            // "water.connection" is the JSON name of the property that holds it.
            Assert.Contains("\"$typeid\":\"autodesk.aec.water:component.hydraulicConnection-1.0.0\"", json);
            Assert.Contains("\"water.connection\"", json);

            // The converter is passed only when reading. The checks below confirm it turns each
            // "$typeid" envelope back into the concrete infoObj type rather than the declared base
            // type.
            var read = JsonConvert.DeserializeObject<InputTopClass>(json, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = { new InfoObj_base_Converter() }
            });

            var system = read.Value.DrainageSystems["DS1"];
            // Assert.IsType checks the exact runtime type and returns the cast object, so a
            // failure here means the converter produced the wrong record class.
            var pipe = Assert.IsType<Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj>(system.Connections["P1"].WaterConnection).Value;
            Assert.Equal(300, Assert.IsType<Autodesk_aec_water_crossSection_circular_1_0_0_infoObj>(pipe.CrossSection).Value.Diameter);
            // The reference to the end structure comes back with its id, so the link from pipe P1
            // to OUT survives the round trip.
            Assert.Equal("OUT", pipe.EndStructureReference.ObjectId.Id);
            var outfall = Assert.IsType<Autodesk_aec_water_component_structure_1_0_1_infoObj>(system.Structures["OUT"].WaterStructure).Value;
            Assert.IsType<Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj>(outfall.OutfallDetails.Single());
            var catchment = Assert.IsType<Autodesk_aec_water_component_catchment_1_0_1_infoObj>(system.Inflows["C1"].WaterInflow).Value;
            Assert.Equal(0.9, Assert.IsType<Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj>(catchment.RunOffDetails).Value.RunoffCoefficient);
            var idf = Assert.IsType<Autodesk_aec_water_rainfall_idf_1_0_0_infoObj>(read.Value.AnalysisCriteria.WaterAnalysisCriteria.Rainfalls.Single());
            // The cast to the base rainfall type reads Typeid, which holds the schema id string
            // the envelope was read from.
            Assert.Equal("autodesk.aec.water:rainfall.idf-1.0.0", ((Autodesk_aec_water_baseRainfall_1_0_0_infoObj)idf).Typeid);

            // Writing the read object again gives exactly the first string. This shows nothing was
            // dropped, added or reordered by the round trip.
            Assert.Equal(json, JsonConvert.SerializeObject(read, settings));
        }

        [Fact]
        public void SchemaReadsNullRecordAsNull()
        {
            // Runoff details are set to null, and the object is serialized without the
            // ignore-nulls settings. The JSON therefore holds an explicit null where a "$typeid"
            // envelope would normally be.
            var input = SmallNetwork();
            ((Autodesk_aec_water_component_catchment_1_0_1_infoObj)input.Value.DrainageSystems["DS1"].Inflows["C1"].WaterInflow).Value.RunOffDetails = null;
            var json = JsonConvert.SerializeObject(input);

            // The converter must turn that explicit null into a null property without failing. The
            // next assertions also check that the rest of the graph, such as P1, is still read
            // with its concrete types.
            var read = JsonConvert.DeserializeObject<InputTopClass>(json, new InfoObj_base_Converter());

            var system = read.Value.DrainageSystems["DS1"];
            Assert.Null(Assert.IsType<Autodesk_aec_water_component_catchment_1_0_1_infoObj>(system.Inflows["C1"].WaterInflow).Value.RunOffDetails);
            Assert.IsType<Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj>(system.Connections["P1"].WaterConnection);
        }

        [Fact]
        public void ImportingAddsRainfallsUnderNewIdsAndUniqueLabels()
        {
            // A new Database(true, true) with its default contents becomes the working database,
            // so records from other tests are not seen here.
            HostApplicationServices.WorkingDatabase = new Database(true, true);
            // The export holds one IDF set with guid "R1" and event "E10". Its metadata is keyed
            // by the same two guids and supplies the event label "10" and the analysis flag.
            const string export = @"{
              ""rainfalls"": [ { ""$typeid"": ""autodesk.aec.water:rainfall.idf-1.0.0"",
                ""$value"": { ""guid"": ""R1"", ""versionGUID"": ""R1"", ""label"": ""City IDF"",
                  ""stormDetails"": [ { ""guid"": ""E10"", ""returnPeriod"": 10,
                    ""durationIntensitys"": [ { ""duration"": 5, ""intensity"": 120 } ] } ] } } ],
              ""metadata"": { ""rainfalls"": { ""R1"": { ""events"": { ""E10"": { ""eventLabel"": ""10"", ""useInAnalysis"": true } } } } }
            }";
            // The same export is imported twice into one drawing.
            var import = Autodesk.Civil.IDDA.API.Data.RainfallManagement.RainfallImportFactory.Create();

            import.ImportRainfallSets(export, false);
            import.ImportRainfallSets(export, false);

            var sets = Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository.RainfallRepositoryFactory.Create().GetRainfallSets().ToList();
            // The first import keeps its label and the second gets " (1)" appended. No stored set
            // keeps the id "R1", and the two ids differ, so each import assigns fresh ids instead
            // of reusing the guid from the file.
            Assert.Equal(new[] { "City IDF", "City IDF (1)" }, sets.Select(s => s.rainfallLabel).ToArray());
            Assert.DoesNotContain(sets, s => s.id == "R1");
            Assert.NotEqual(sets[0].id, sets[1].id);
            // The storm detail is nested two levels deep. The IDF point with intensity 120 and the
            // metadata label "10" both come through on the second, renamed set.
            var storm = Assert.IsType<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0>(sets[1].rainfallEvents.Single().stormDetail.stormDetail);
            Assert.Equal(120, storm.DurationIntensitys.Single().Intensity);
            Assert.Equal("10", sets[1].rainfallEvents.Single().eventLabel);
        }

        [Fact]
        public void ImportingTwoSetsThatShareANewLabelRenamesTheSecond()
        {
            HostApplicationServices.WorkingDatabase = new Database(true, true);
            // The template is filled with string.Replace rather than string.Format, because the
            // JSON braces would make string.Format throw.
            const string idf = @"{ ""$typeid"": ""autodesk.aec.water:rainfall.idf-1.0.0"",
                ""$value"": { ""guid"": ""{0}"", ""versionGUID"": ""{0}"", ""label"": ""City IDF"", ""stormDetails"": [] } }";
            // Two identical custom distributions, D1 and D2, are added, and both are labelled
            // "Storm" in the metadata.
            const string pattern = @"{ ""profileType"": ""MinCustom"", ""timeRains"": [] }";
            // One export carries two rainfall sets that share the label "City IDF" and two
            // patterns that share the label "Storm". The drawing holds neither label beforehand,
            // so any clash comes from within the same import.
            string export = "{ \"rainfalls\": [ " + idf.Replace("{0}", "R1") + ", " + idf.Replace("{0}", "R2") + " ],"
                + " \"customDistributions\": { \"D1\": " + pattern + ", \"D2\": " + pattern + " },"
                + @" ""metadata"": { ""rainfalls"": { ""R1"": { }, ""R2"": { } },
                    ""customDistributions"": { ""D1"": { ""label"": ""Storm"" }, ""D2"": { ""label"": ""Storm"" } } } }";

            Autodesk.Civil.IDDA.API.Data.RainfallManagement.RainfallImportFactory.Create().ImportRainfallSets(export, false);

            var repository = Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository.RainfallRepositoryFactory.Create();
            Assert.Equal(new[] { "City IDF", "City IDF (1)" }, repository.GetRainfallSets().Select(s => s.rainfallLabel).ToArray());
            // Temporal patterns follow the same rule as rainfall sets: the second "Storm" becomes
            // "Storm (1)".
            Assert.Equal(new[] { "Storm", "Storm (1)" }, repository.GetAllTemporalPatterns().Select(p => p.label).ToArray());
        }

        [Fact]
        public void RemovingRainfallsFromSelectionDropsEveryOccurrenceInTheDrawing()
        {
            HostApplicationServices.WorkingDatabase = new Database(true, true);
            var repository = AnalysisCriteriaRepositoryFactory.Create();
            // The selection deliberately holds "b" twice.
            repository.UpsertRainfallSelection(new[] { "a", "b", "b", "c" });

            // Removal drops both copies of "b". The id "x" is not in the selection and is skipped
            // without an error.
            repository.RemoveRainfallsFromSelection(new[] { "b", "x" });

            // A new repository instance reads the stored selection. It shows "a" and "c" keep
            // their order once the removal is done.
            Assert.Equal(new[] { "a", "c" }, AnalysisCriteriaRepositoryFactory.Create().GetRainfallSelection().ToArray());
        }
    }
}
