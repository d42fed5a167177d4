// Stand-in for the cloud drainage analysis and rainfall/runoff services: the HTTP front on 127.0.0.1.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    /// <summary>
    /// Serves the analysis service (/water-analysis/v2, /water-analysis-dev/v2) and the rainfall and
    /// runoff service (/water-rainfall/v1) under one host. Every request needs a bearer token.
    /// Validations and analyses are worked out from the payload when it is posted and kept in memory
    /// under a new id.
    /// </summary>
    public sealed class DrainageServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, ValidationRun> validations = new ConcurrentDictionary<string, ValidationRun>();
        private readonly ConcurrentDictionary<string, JObject> analyses = new ConcurrentDictionary<string, JObject>();
        private readonly ConcurrentDictionary<string, JObject> analysisResults = new ConcurrentDictionary<string, JObject>();
        private readonly ConcurrentDictionary<string, JArray> hyetographs = new ConcurrentDictionary<string, JArray>();
        private readonly ConcurrentDictionary<string, JArray> hydrographs = new ConcurrentDictionary<string, JArray>();
        private Thread loop;

        /// <summary>Base address, e.g. http://127.0.0.1:50123 (no trailing slash).</summary>
        public string BaseUrl { get; }

        public DrainageServer(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUrl + "/");
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(Serve) { IsBackground = true, Name = "DrainageService" };
            loop.Start();
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            try
            {
                var auth = request.Headers["Authorization"] ?? string.Empty;
                // Only the presence of some bearer token is checked and any text is accepted,
                // unlike the cloud service, which validates the token.
                if (!auth.StartsWith("Bearer ", StringComparison.Ordinal) || auth.Length <= "Bearer ".Length)
                {
                    Reply(context, 401, new JObject { ["message"] = "Missing bearer token" });
                    return;
                }

                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var segments = request.Url.AbsolutePath.Trim('/').Split('/');
                if (segments.Length < 3)
                {
                    Reply(context, 404, new JObject { ["message"] = "Not found" });
                    return;
                }

                var service = segments[0];
                var path = new string[segments.Length - 2];
                Array.Copy(segments, 2, path, 0, path.Length);
                if (service.StartsWith("water-analysis", StringComparison.Ordinal))
                {
                    Route(context, request.HttpMethod, path, body, AnalysisRoute);
                }
                else if (service == "water-rainfall")
                {
                    Route(context, request.HttpMethod, path, body, RainfallRoute);
                }
                else
                {
                    Reply(context, 404, new JObject { ["message"] = "Unknown service " + service });
                }
            }
            catch (Exception ex)
            {
                Reply(context, 500, new JObject { ["message"] = ex.Message });
            }
        }

        private delegate (int status, JToken body) Router(string method, string[] path, string body);

        private static void Route(HttpListenerContext context, string method, string[] path, string body, Router router)
        {
            (int status, JToken reply) result;
            try
            {
                result = router(method, path, body);
            }
            catch (JsonException ex)
            {
                result = (400, new JObject { ["message"] = "Malformed JSON: " + ex.Message });
            }
            Reply(context, result.status, result.reply);
        }

        private (int, JToken) AnalysisRoute(string method, string[] path, string body)
        {
            // POST analysis-validations/{engine}, GET analysis-validations/{id}[/detail]
            if (path[0] == "analysis-validations")
            {
                if (method == "POST" && path.Length == 2)
                {
                    var run = new ValidationRun(NewId(), NetworkValidator.Validate(body), body);
                    validations[run.Id] = run;
                    return (202, new JObject { ["validationRunId"] = run.Id });
                }
                if (method == "GET" && path.Length >= 2 && validations.TryGetValue(path[1], out var found))
                {
                    return path.Length == 3 && path[2] == "detail"
                        ? (200, found.Outcome.Details)
                        : (200, new JObject { ["analysisValidation"] = found.ToStatus() });
                }
                return (404, new JObject { ["message"] = "Unknown validation" });
            }

            // POST analyses/{engine}, GET analyses/{id}[/result-summary]
            if (path[0] == "analyses")
            {
                if (method == "POST" && path.Length == 2)
                {
                    var validationId = JObject.Parse(body)["input"]?["validationId"]?.ToString();
                    if (validationId == null || !validations.TryGetValue(validationId, out var validation))
                    {
                        return (400, new JObject { ["message"] = "Unknown validation id" });
                    }
                    if (validation.Outcome.Status == "FAILED")
                    {
                        return (409, new JObject { ["message"] = "The validation of this input failed" });
                    }

                    var id = NewId();
                    var start = DateTime.UtcNow;
                    var analysis = new JObject { ["id"] = id, ["startTime"] = Stamp(start), ["status"] = "RUNNING" };
                    try
                    {
                        analysisResults[id] = RationalAnalysis.Run(DrainageSystem.Unwrap(JObject.Parse(validation.Payload)));
                        analysis["status"] = "SUCCEEDED";
                    }
                    catch (AnalysisException ex)
                    {
                        analysis["status"] = "FAILED";
                        analysis["failure"] = ex.Message;
                    }
                    analysis["completeTime"] = Stamp(DateTime.UtcNow);
                    analyses[id] = analysis;
                    return (202, new JObject { ["analysisId"] = id });
                }
                if (method == "GET" && path.Length >= 2 && analyses.TryGetValue(path[1], out var status))
                {
                    if (path.Length == 2)
                    {
                        return (200, new JObject { ["analysis"] = status });
                    }
                    if (path[2] == "result-summary" && analysisResults.TryGetValue(path[1], out var summary))
                    {
                        return (200, summary);
                    }
                }
                return (404, new JObject { ["message"] = "Unknown analysis" });
            }
            return (404, new JObject { ["message"] = "Not found" });
        }

        private (int, JToken) RainfallRoute(string method, string[] path, string body)
        {
            if (path[0] == "rainfalls")
            {
                if (method == "POST" && path.Length == 1)
                {
                    var id = NewId();
                    hyetographs[id] = RainfallRunoff.Hyetograph(JObject.Parse(body));
                    return (201, new JObject { ["rainfallId"] = id });
                }
                if (method == "GET" && path.Length == 2 && hyetographs.TryGetValue(path[1], out var points))
                {
                    return (200, new JObject { ["hyetograph"] = points });
                }
                return (404, new JObject { ["message"] = "Unknown rainfall" });
            }
            if (path[0] == "runoffs")
            {
                if (method == "POST" && path.Length == 1)
                {
                    var request = JObject.Parse(body);
                    JArray hyetograph = null;
                    var hyetographId = request["hyetographId"]?.ToString();
                    if (!string.IsNullOrEmpty(hyetographId))
                    {
                        hyetographs.TryGetValue(hyetographId, out hyetograph);
                    }
                    var id = NewId();
                    hydrographs[id] = RainfallRunoff.Hydrograph(request, hyetograph);
                    return (201, new JObject { ["runoffId"] = id });
                }
                if (method == "GET" && path.Length == 2 && hydrographs.TryGetValue(path[1], out var flows))
                {
                    return (200, new JObject { ["hydrograph"] = flows });
                }
                return (404, new JObject { ["message"] = "Unknown runoff" });
            }
            return (404, new JObject { ["message"] = "Not found" });
        }

        private static void Reply(HttpListenerContext context, int status, JToken body)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (HttpListenerException)
            {
                // The client went away.
            }
        }

        private int lastId;

        /// <summary>Ids are numbered in order per server ("1", "2", ...), so a scripted client can name the run it started.</summary>
        private string NewId() => System.Threading.Interlocked.Increment(ref lastId).ToString(System.Globalization.CultureInfo.InvariantCulture);

        private static string Stamp(DateTime time) => time.ToString("yyyy-MM-ddTHH:mm:ssZ");
    }
}
