/*
 * Runs the drainage analysis plug-in end to end. One DrainageServer, started once when the class
 * is first used, serves every test at its BaseUrl. Each test saves a small pipe network drawing to
 * a fresh temp folder, starts the host process on it through HostSession, and types commands and
 * page calls at its prompts, reading each call's JSON result from the host's output. Saved
 * drawings are then read back as text, and the exported workbook through ClosedXML and the Open
 * XML SDK. Prompts are matched in the order they are written, so each Answer must name the next
 * prompt the host shows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using ClosedXML.Excel;
using DrainageService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The drainage analysis plug-in, run from the host's start: its three commands, and the web
    /// page's calls typed as the page would make them (the palette's through WEBCALL, the modal
    /// dialogs' at their "Page: " prompt).
    /// </summary>
    public class AutodeskCivilIDDATests
    {
        /// <summary>
        /// Being static readonly, the server starts before the first test uses it and stays up for
        /// every test in the class.
        /// </summary>
        private static readonly DrainageServer Service = StartService();

        private static DrainageServer StartService()
        {
            var server = new DrainageServer();
            server.Start();
            return server;
        }

        /// <summary>
        /// Two structures (a manhole and an outfall), the pipe between them and a catchment
        /// draining to the manhole, made through the civil layer in a metric drawing.
        /// </summary>
        private static string NetworkDrawing(out string manholeHandle)
        {
            // The two true flags build a default drawing that is not tied to an open document.
            var db = new Database(true, true);
            // Each call gets its own folder, so the report files and saved drawings of different
            // tests never mix.
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "idda" + Path.GetRandomFileName())).FullName, "network.dwg");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                // The pipe drops from invert 98 at the manhole to 97.5 at the outfall over 50 m, a
                // 1% grade. Its 0.45 m bore puts the crown at 98.45 at the upper end.
                var manhole = new Structure { Name = "MH-1", Position = new Point3d(0, 0, 100), RimElevation = 100, SumpElevation = 98, InnerDiameterOrWidth = 1.2, StructureType = PipeNetworkStructureType.Manhole };
                var outfall = new Structure { Name = "OF-1", Position = new Point3d(50, 0, 99), RimElevation = 99, SumpElevation = 97.5, InnerDiameterOrWidth = 1.2, StructureType = PipeNetworkStructureType.Outfall };
                space.AppendEntity(manhole);
                tr.AddNewlyCreatedDBObject(manhole, true);
                space.AppendEntity(outfall);
                tr.AddNewlyCreatedDBObject(outfall, true);
                var pipe = new Pipe
                {
                    Name = "P-1", StartPoint = new Point3d(0, 0, 98), EndPoint = new Point3d(50, 0, 97.5),
                    StartStructureId = manhole.ObjectId, EndStructureId = outfall.ObjectId,
                    StartInvertElevation = 98, EndInvertElevation = 97.5, InnerDiameterOrWidth = 0.45, ManningCoefficient = 0.013,
                };
                space.AppendEntity(pipe);
                tr.AddNewlyCreatedDBObject(pipe, true);
                // The catchment drains to the manhole by the rational method, with C = 0.6 and a
                // 10-minute time of concentration.
                var catchment = new Catchment { Name = "C-1", ReferenceDischargeObjectId = manhole.ObjectId, RunoffMethod = RunoffMethod.RationalFormula, RunoffCoefficient = 0.6, TimeOfConcentration = 10 };
                // The boundary is 40 m by 50 m: 2000 m², or 0.2 ha, the area the report's runoff
                // sheet must show.
                catchment.SetBoundary(new[] { new Point3d(0, 10, 100), new Point3d(40, 10, 100), new Point3d(40, 60, 100), new Point3d(0, 60, 100) });
                space.AppendEntity(catchment);
                tr.AddNewlyCreatedDBObject(catchment, true);
                // The handle's text is the answer the test later types at the analysis command's
                // object prompt.
                manholeHandle = manhole.Handle.ToString();
                tr.Commit();
            }
            db.SaveAs(path, DwgVersion.Current);
            return path;
        }

        /// <summary>A rainfall library file with one IDF set (10-year event).</summary>
        private static string LibraryFile(string folder)
        {
            string path = Path.Combine(folder, "library.json");
            // Event E10 is marked for use in analysis. A straight line between the 5- and
            // 15-minute points gives 120 − 40 · 6/10 = 96 mm/h at 11 minutes.
            File.WriteAllText(path, @"{""rainfalls"":[{""$typeid"":""autodesk.aec.water:rainfall.idf-1.0.0"",""$value"":{""guid"":""R1"",""versionGUID"":""R1"",""label"":""City IDF"",
""stormDetails"":[{""guid"":""E10"",""returnPeriod"":10,""durationIntensitys"":[{""duration"":5,""intensity"":120},{""duration"":15,""intensity"":80},{""duration"":60,""intensity"":40}]}]}}],
""metadata"":{""rainfalls"":{""R1"":{""events"":{""E10"":{""eventLabel"":""10"",""useInAnalysis"":true}}}}}}");
            return path;
        }

        [Fact]
        public void DrainageAnalysisReadsNetworkAnalysesItAppliesResultsAndExportsReport()
        {
            string drawing = NetworkDrawing(out string manhole);
            string folder = Path.GetDirectoryName(drawing);
            string saved = Path.Combine(folder, "analysed.dwg");

            using (var host = HostSession.Start(drawing, Service.BaseUrl))
            {
                // The library file answers the import's JSON file prompt. The empty Page line then
                // ends the rainfall manager, and the host returns to its Command prompt.
                host.Answer("Command: ", "AeccRainfallManager");
                host.Answer("Page: ", "RM_ImportRainfallLibrary {\"overwriteData\":true}");
                host.Answer("(json): ", LibraryFile(folder));
                host.Answer("Page: ", "");
                host.Answer("Command: ", "AeccDrainageAnalysis");
                host.Answer("analyze: ", manhole);
                // Palette calls go through Call, which types WEBCALL at the command prompt. This
                // call selects rainfall R1 for the analysis.
                host.Call("AnalysisCriteriaApi {\"operation\":\"UpsertRainfallSelection\",\"payload\":[\"R1\"]}");

                var validation = host.Call("ValidateSite {}");
                // The validation's id is what CreateAnalysis is given to build the analysis.
                string validationId = (string)validation["retValue"]["id"];
                Assert.Equal("SUCCEEDED", (string)validation["retValue"]["status"]);

                var analysis = host.Call("CreateAnalysis \"" + validationId + "\"");
                // Single asserts that the analysis has exactly one run. Its JSON is passed back
                // unchanged to apply its results to the drawing.
                var run = (JObject)((JObject)analysis["retValue"]["$value"]["analysisRuns"]).Properties().Single().Value;
                Assert.Equal(0, (int)host.Call("ApplyAnalysisResult " + run.ToString(Newtonsoft.Json.Formatting.None))["retCode"]);
                // The edits re-read the model while the host waits at its prompt, before the export.
                host.Peek("Page <- updateModel");

                // Column order comes from orderedFields, so the "Max inflow" header lands in
                // column 2 of the Network sheet. The report goes to a Report folder beside the
                // drawing.
                var report = new JObject
                {
                    ["exportPaths"] = new JObject { ["folderPath"] = folder, ["folderName"] = "Report" },
                    ["exportOptionsSelection"] = new JObject { ["analysisCriteria"] = true, ["inputData"] = true, ["analysisResults"] = true, ["includeGraphs"] = true },
                    ["resultExportData"] = new JArray(new JObject
                    {
                        ["rainfallEventInfo"] = new JObject { ["RainfallId"] = "R1", ["EventId"] = "E10", ["RainfallLabel"] = "City IDF", ["EventLabel"] = "10" },
                        ["network"] = new JObject
                        {
                            ["name"] = "Network",
                            ["result"] = new JArray(new JObject { ["maxInflow"] = 33.3 }),
                            ["settings"] = new JObject { ["orderedFields"] = new JArray("name", "maxInflow") },
                            ["columnHeaders"] = new JObject { ["name"] = "Name", ["maxInflow"] = "Max inflow" },
                        },
                    }),
                };
                var exported = host.Call("ExportReport " + report.ToString(Newtonsoft.Json.Formatting.None));
                // The host's whole output is added to the failure message, so a failed export
                // shows why.
                Assert.True(exported["retValue"]?["FolderName"] != null, exported.ToString() + host.Written);

                // SAVEAS writes the analysed drawing and QUIT ends the session. WaitForExit closes
                // the input and must see exit code 0.
                host.Answer("Command: ", "SAVEAS");
                host.Answer(">: ", saved);
                host.Answer("Command: ", "QUIT");
                Assert.Equal(0, host.WaitForExit());
            }

            // The pipe carries the grade lines, flow and return period of the 10-year run.
            var pipe = JObject.Parse(File.ReadLines(saved).Single(l => l.Contains("DatabaseServices.Pipe")))["Data"];
            // The hydraulic grade line at the upper end must sit above the invert of 98 and no
            // higher than the crown at 98.45. The energy line must lie above it.
            Assert.InRange((double)pipe["HydraulicGradeLineUp"], 98.01, 98.45);
            Assert.True((double)pipe["EnergyGradeLineUp"] > (double)pipe["HydraulicGradeLineUp"]);
            // FlowRate is in m³/s, so this window is 33.3 to 33.4 L/s. The return period of 10
            // matches the 10-year event E10.
            Assert.InRange((double)pipe["FlowRate"], 0.0333, 0.0334);
            Assert.Equal(10, (int)pipe["ReturnPeriod"]);

            // Single asserts that the export wrote exactly one workbook into the Report folder.
            string workbook = Directory.GetFiles(Path.Combine(folder, "Report"), "*.xlsx").Single();
            using (var book = new XLWorkbook(workbook))
            {
                Assert.Equal("Max inflow", book.Worksheet("Network").Cell(1, 2).GetString());
                Assert.True(book.Worksheets.Count >= 3);
                // The 40 m x 50 m catchment: 2000 m² = 0.2 ha.
                Assert.Equal("AREA (ha)", book.Worksheet("RATIONAL_METHOD_RUNOFF").Cell(1, 3).GetString());
                Assert.Equal(0.2, book.Worksheet("RATIONAL_METHOD_RUNOFF").Cell(2, 3).GetDouble(), 6);
            }
            // The rainfall and runoff graphs are chart parts drawn on their sheets.
            using (var package = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(workbook, false))
            {
                // Sheets without drawings contribute no chart parts. Across all sheets, exactly
                // two charts are expected.
                var charts = package.WorkbookPart.WorksheetParts.SelectMany(w => w.DrawingsPart?.ChartParts ?? Enumerable.Empty<DocumentFormat.OpenXml.Packaging.ChartPart>()).ToList();
                Assert.Equal(2, charts.Count);
                // Runoff peak: 0.6 · 96 mm/h (the IDF at tc + 1 min) · 0.002 km² / 3.6 = 0.032 m³/s = 32 L/s.
                var runoff = charts.SelectMany(c => c.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.AreaChartSeries>()).Single(s => s.SeriesText.InnerText == "Flow (L/s)");
                Assert.Equal(32.0, runoff.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.Values>().Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericValue>().Max(v => double.Parse(v.Text, System.Globalization.CultureInfo.InvariantCulture)), 3);
            }
        }

        [Fact]
        public void RainfallManagerImportsCsvRainfallIntoLibraryAndListsIt()
        {
            string drawing = NetworkDrawing(out _);
            string csv = Path.Combine(Path.GetDirectoryName(drawing), "storm.csv");
            // A header plus three rows, with depths in mm at 0, 30 and 60 minutes.
            File.WriteAllLines(csv, new[] { "Time (min),Depth (mm)", "0,0", "30,12.5", "60,20" });

            using (var host = HostSession.Start(drawing, Service.BaseUrl))
            {
                host.Answer("Command: ", "AeccRainfallManager");
                // The dialog's page is driven at its Page prompt, and the CSV path answers the
                // file prompt that the import opens.
                var imported = host.CallInDialog("RM_ImportRainfallFromCsv {}", csv);
                var depths = (JArray)imported["retValue"]["timeDepths"];
                Assert.Equal(new[] { 0, 30, 60 }, depths.Select(d => (int)d["time"]).ToArray());

                // The page saves the curve it read as a known-rainfall set, then lists the library.
                var set = new JObject
                {
                    ["id"] = "K1", ["rainfallLabel"] = (string)imported["retValue"]["fileName"], ["rainfallType"] = "autodesk.aec.water:rainfall.knownRainfall-1.0.0",
                    ["rainfallEvents"] = new JArray(new JObject
                    {
                        ["id"] = "S1", ["eventLabel"] = "Storm",
                        ["stormDetail"] = new JObject
                        {
                            ["useInAnalysis"] = true,
                            ["stormDetail"] = new JObject
                            {
                                ["$type"] = "Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_rainfall_knownRainfall_knownStormDetail_1_0_0, Autodesk.Civil.IDDA.API.Data",
                                ["guid"] = "S1",
                                ["timeDepths"] = new JArray(depths.Select(d => new JObject { ["time"] = d["time"], ["depth"] = d["depth"] })),
                            },
                        },
                    }),
                };
                Assert.Equal(0, (int)host.CallInDialog("RainfallManagerApi " + new JObject { ["operation"] = "CreateRainfallSets", ["payload"] = new JArray(set) }.ToString(Newtonsoft.Json.Formatting.None))["retCode"]);
                var listed = host.CallInDialog("RainfallManagerApi {\"operation\":\"GetRainfallSetsOverviews\"}");
                // Single asserts that the library holds only this one set.
                Assert.Equal("storm", (string)listed["retValue"].Single()["rainfallLabel"]);
                host.Answer("Page: ", "");
                host.Answer("Command: ", "QUIT");
                Assert.Equal(0, host.WaitForExit());
            }
        }

        [Fact]
        public void CurveManagerSavesCurveAndReloadsItAfterReopening()
        {
            string drawing = NetworkDrawing(out _);
            string saved = Path.Combine(Path.GetDirectoryName(drawing), "curves.dwg");
            // One curve keyed T1 with two time-elevation points. The second point, 98.1 at 60
            // minutes, is the value checked after reopening.
            const string curve = "{\"T1\":{\"name\":\"Tide\",\"description\":\"High tide\",\"curveContinuation\":0,\"timeElevations\":[{\"time\":0,\"elevation\":97.6},{\"time\":60,\"elevation\":98.1}]}}";

            using (var host = HostSession.Start(drawing, Service.BaseUrl))
            {
                host.Answer("Command: ", "AeccCurveManager");
                Assert.Equal(0, (int)host.CallInDialog("CreateElevationCurves " + curve)["retCode"]);
                host.Answer("Page: ", "");
                host.Answer("Command: ", "SAVEAS");
                host.Answer(">: ", saved);
                host.Answer("Command: ", "QUIT");
                Assert.Equal(0, host.WaitForExit());
            }

            // A new host process on the saved copy reads the curves back.
            using (var host = HostSession.Start(saved, Service.BaseUrl))
            {
                host.Answer("Command: ", "AeccCurveManager");
                var curves = host.CallInDialog("GetElevationCurves {}");
                // The read-back uses other key names than the write: Name, Description, and a
                // Profile list whose level is the elevation that was written.
                Assert.Equal("Tide", (string)curves["retValue"]["T1"]["Name"]);
                Assert.Equal("High tide", (string)curves["retValue"]["T1"]["Description"]);
                Assert.Equal(98.1, (double)curves["retValue"]["T1"]["Profile"][1]["level"]);
                host.Answer("Page: ", "");
                host.Answer("Command: ", "QUIT");
                Assert.Equal(0, host.WaitForExit());
            }
        }

        [Fact]
        public void PageCallWithUnsupportedIdfFormatIsRefusedWithoutImporting()
        {
            string drawing = NetworkDrawing(out _);
            using (var host = HostSession.Start(drawing, Service.BaseUrl))
            {
                host.Answer("Command: ", "AeccRainfallManager");
                // The "Custom" IDF format is refused: the file prompt gets an empty answer and the
                // result is an empty array.
                var refused = host.CallInDialog("RM_ImportIDF \"Custom\"", "");
                Assert.Empty((JArray)refused["retValue"]);
                host.Answer("Page: ", "");
                host.Answer("Command: ", "QUIT");
                Assert.Equal(0, host.WaitForExit());
            }
        }

        /// <summary>
        /// The host started as its users start it, driven line by line: each answer waits for its
        /// prompt, so a page call can use what an earlier one returned.
        /// </summary>
        private sealed class HostSession : IDisposable
        {
            /// <summary>
            /// The host process, with both standard streams redirected. Output collects everything
            /// the host writes, and consumed is the offset up to which prompts have already been
            /// matched and answered.
            /// </summary>
            private readonly Process process;
            private readonly StringBuilder output = new StringBuilder();
            private int consumed;

            private HostSession(Process process)
            {
                this.process = process;
                // A background thread copies standard output into the buffer in chunks, under its
                // lock, and wakes any waiter in Peek. It stops when Read returns 0 at the end of
                // the stream, and being a background thread it does not keep the test run alive.
                var reader = new Thread(() =>
                {
                    var buffer = new char[4096];
                    int n;
                    while ((n = process.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                        lock (output)
                        {
                            output.Append(buffer, 0, n);
                            Monitor.PulseAll(output);
                        }
                }) { IsBackground = true };
                reader.Start();
            }

            public static HostSession Start(string drawing, string serviceUrl)
            {
                string bin = HostHarness.BinFolder;
                string host = Path.Combine(bin, "Host.exe");
                // On Mono the host runs through the mono launcher with Host.exe as its first
                // argument; elsewhere Host.exe starts directly. The drawing path is quoted in case
                // it holds spaces.
                bool onMono = Type.GetType("Mono.Runtime") != null;
                var psi = new ProcessStartInfo(onMono ? "mono" : host, (onMono ? "\"" + host + "\" " : string.Empty) + "\"" + drawing + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    WorkingDirectory = bin,
                };
                // The service's BaseUrl and an access token reach the host through its
                // environment.
                psi.EnvironmentVariables["IDDA_SERVICE_HOST"] = serviceUrl;
                psi.EnvironmentVariables["IDDA_ACCESS_TOKEN"] = "user1.token";
                return new HostSession(Process.Start(psi));
            }

            /// <summary>Waits for the prompt, types the line and gives what the host wrote before the prompt.</summary>
            public string Answer(string prompt, string line)
            {
                // The line is typed only after the prompt shows, so it answers that prompt and not
                // an earlier one.
                string before = WaitFor(prompt);
                process.StandardInput.WriteLine(line);
                process.StandardInput.Flush();
                return before;
            }

            /// <summary>Calls a callback of the palette's page through WEBCALL and gives its JSON result.</summary>
            public JObject Call(string callLine)
            {
                // WEBCALL asks for the call at its JSON prompt. The result is read before the next
                // Command prompt, which stays unconsumed for the following Answer.
                Answer("Command: ", "WEBCALL");
                Answer("JSON: ", callLine);
                return Result("Command: ");
            }

            /// <summary>Calls a callback of the open dialog's page, answering a file prompt with the given line if one is given.</summary>
            public JObject CallInDialog(string callLine, string fileAnswer = null)
            {
                Answer("Page: ", callLine);
                // Prompts ending in "): ", such as the "(json): " file prompt, get the file
                // answer. The result is then read at the next Page prompt.
                if (fileAnswer != null)
                    Answer("): ", fileAnswer);
                return Result("Page: ");
            }

            private JObject Result(string nextPrompt)
            {
                string text = Peek(nextPrompt);
                // Splitting on newlines and trimming drops carriage returns. The last line that
                // starts with {"retCode" is taken, so any other output before it does not matter.
                string line = text.Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.StartsWith("{\"retCode\"", StringComparison.Ordinal));
                Assert.True(line != null, "No result before " + nextPrompt + ":\n" + text);
                return JObject.Parse(line);
            }

            /// <summary>All the host has written so far.</summary>
            public string Written { get { lock (output) return output.ToString(); } }

            /// <summary>The text written from the last consumed position up to the prompt, leaving the prompt unconsumed.</summary>
            public string Peek(string prompt)
            {
                lock (output)
                {
                    // The whole wait is limited to 90 seconds. The search starts at consumed, so a
                    // prompt that was already answered is not found again. Monitor.Wait releases
                    // the lock, which lets the reader thread append.
                    var deadline = DateTime.UtcNow.AddSeconds(90);
                    int at;
                    while ((at = output.ToString().IndexOf(prompt, consumed, StringComparison.Ordinal)) < 0)
                    {
                        // After the host has exited, one more 200 ms wait gives the reader a
                        // chance to deliver the last output. If nothing arrives, the prompt is
                        // reported missing along with all output so far.
                        if (DateTime.UtcNow > deadline || process.HasExited && !Monitor.Wait(output, 200))
                            throw new TimeoutException("No prompt \"" + prompt + "\":\n" + output);
                        Monitor.Wait(output, 200);
                    }
                    // Returns the text between the consumed offset and the prompt, without moving
                    // consumed.
                    return output.ToString(consumed, at - consumed);
                }
            }

            private string WaitFor(string prompt)
            {
                string before = Peek(prompt);
                // Moves consumed past the text and the prompt, so the next search begins after
                // this prompt. For example, with consumed at 0, ten characters before "Command: "
                // (nine characters) move it to 19.
                lock (output)
                    consumed += before.Length + prompt.Length;
                return before;
            }

            public int WaitForExit()
            {
                // Closing standard input gives the host end of input. It then has 60 s to end
                // before a timeout that carries its output.
                process.StandardInput.Close();
                if (!process.WaitForExit(60000))
                    throw new TimeoutException("Host did not end:\n" + output);
                process.WaitForExit();
                return process.ExitCode;
            }

            public void Dispose()
            {
                // A host still running, after a failed assertion for example, is killed so that it
                // does not outlive the test.
                if (!process.HasExited)
                    process.Kill();
                process.Dispose();
            }
        }
    }
}
