/*
 * Starts a drainage analysis on the remote service, waits for it to finish and turns the result
 * into an IPC response string. StartAnalysis sends the validation id and starts a status listener.
 * The listener's callback stores each status in a shared static cache and cancels a linked token
 * once the status is SUCCEEDED or FAILED. The calling thread blocks on that token, then
 * GetAnalysisResults fetches and deserializes the result. The static AnalysisId and
 * AnalysisStatusCache connect these steps and are cleared after each successful run.
 */
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.API.Data.Utils;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Client.Notifications;
using Autodesk.Civil.IDDA.Command;
using Autodesk.Civil.IDDA.Data.Result;
using Autodesk.Civil.IDDA.Resources;
using Autodesk.Civil.IDDA.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Autodesk.Civil.IDDA.Service;

public static class AnalysisService {
    /// <summary>
    /// Read and written by StartAnalysis, the status callback, GetAnalysisResults and GetDebugInfo.
    /// Because it is static, every caller shares one current analysis.
    /// </summary>
    private static string? AnalysisId;
    private static AnalysisStatus? AnalysisStatusCache;

    public static void ResetAnalysisData() {
        AnalysisId = null;
        AnalysisStatusCache = null;
    }

    public static string StartAnalysis(string validationId, CancellationToken token) {
        // State left by an earlier call that threw before ResetAnalysisData is used to fetch that
        // analysis's results instead of starting a new one.
        if (AnalysisId != null && AnalysisStatusCache != null) {
            var reAnalysisResults = GetAnalysisResults(token);
            ResetAnalysisData();
            return reAnalysisResults;
        }

        // Linked to the caller's token, so either a caller cancel or the status callback's Cancel
        // releases the wait below; it is disposed when the method returns.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(token);

        var analysisStatusListener = CreateAnalysisStatusNotificationHandler(cts);

        // A null response from the client becomes an IPC error whose debug info carries the
        // current id and UTC time.
        string response = IDDAClient.StartAnalysis(ToAPSReferenceText(validationId))
            ?? throw new IPCException(IPCCode.ERR_APS_ANALYSIS_START_FAILED, debugInfo: GetDebugInfo());

        var startAnalysisResponse = JsonConvert.DeserializeObject<CreateAnalysisResponse>(response);
        AnalysisId = startAnalysisResponse.analysisId;

        if (string.IsNullOrEmpty(AnalysisId)) {
            throw new IPCException(IPCCode.ERR_APS_ANALYSIS_START_FAILED, debugInfo: GetDebugInfo());
        }

        // Listening can start only here, once the service has returned a non-empty id.
        analysisStatusListener.StartListening(AnalysisId);

        AnalysisCommand.InvokeOnUI(() => {
            Logger.LogInfo(Resources.Resources.ANALYSIS_ID + AnalysisId);
        });

        // wait until the analysis is finished, then try to get the result
        cts.Token.WaitHandle.WaitOne();
        // The caller's token is passed instead of the linked one, because the linked token is
        // already cancelled on success or failure and would make the polling loop return
        // AERR_CANCELLED at once.
        string analysisResults = GetAnalysisResults(token);

        ResetAnalysisData();
        return analysisResults;
    }

    public static void SaveAnalysisCriteriaToNod(AnalysisCriteria criteria) {
        Document document = Application.DocumentManager.MdiActiveDocument;
        if (document == null) {
            return;
        }

        // The document lock is held while writing to its database. The method does nothing when no
        // drawing is active.
        using (document.LockDocument()) {
            DatabaseUtils.SaveAnalysisCriteriaToNod(document.Database, criteria);
        }
    }

    /// <summary>
    /// Checks the cached status every 2 s. FAILED throws, SUCCEEDED fetches and returns the result,
    /// and any other status waits. A cancelled token or a cleared id or cache ends the loop with
    /// AERR_CANCELLED, and with a null cache on entry the loop body never runs.
    /// </summary>
    private static string GetAnalysisResults(CancellationToken token) {
        // wait until the analysis has SUCCEEDED or FAILED, then prepare the final Results class
        while (!token.IsCancellationRequested && AnalysisId != null && AnalysisStatusCache != null) {
            if (AnalysisStatusCache.analysis.status == "FAILED") {
                throw new IPCException(IPCCode.ERR_APS_ANALYSIS_FAILED);
            }

            // make the actual API call to, after the analysis has actually finished
            if (AnalysisStatusCache.analysis.status == "SUCCEEDED") {
                string response = IDDAClient.GetAnalysisResult(AnalysisId)
                    ?? throw new IPCException(IPCCode.ERR_APS_ANALYSIS_RESULT_GENERATION_FAILED, debugInfo: GetDebugInfo());

                if (token.IsCancellationRequested) {
                    return Utils.ReturnIPCError(IPCCode.AERR_CANCELLED);
                }

                // Logging the raw data of the analysis result
                AnalysisCommand.InvokeOnUI(() => {
                    Utils.LogAnalysisDataIntoFile(response, AnalysisId, "result-aps-raw.json");
                });

                var resultAps = JsonConvert.DeserializeObject<ApsAnalysisResult>(response, new JsonSerializerSettings {
                    NullValueHandling = NullValueHandling.Ignore
                });

                // An empty rainfall label map is rebuilt from the document the analysis was
                // started from.
                if (resultAps.LabelsMap.Rainfalls.Count == 0) {
                    ReloadRainfallLabelsInSwappedDocument(resultAps);
                }

                AnalysisCommand.LogIntoFile(JsonConvert.SerializeObject(resultAps), AnalysisId, "result-aps.json");

                return Utils.ReturnIPCResponse(IPCCode.SUCCESS, resultAps);
            }

            // poll the analysis status every 2000 milliseconds
            Task.Delay(2000, token).Wait(token);
        }

        return Utils.ReturnIPCError(IPCCode.AERR_CANCELLED);
    }

    /// <summary>
    /// Temporarily makes the linked document's database the working database so
    /// ReloadRainfallsLabelMap reads from it. The previous database is restored in finally, even if
    /// the reload throws. If no open document matches, the labels stay empty.
    /// </summary>
    private static void ReloadRainfallLabelsInSwappedDocument(ApsAnalysisResult resultAps) {
        DocumentCollection documents = Application.DocumentManager;
        if (AnalysisWindow.LinkedDocument != null) {
            // the rainfalls where not found, the document was swapped while the analysis was running.
            // getting the rainfalls from the original document where the analysis requests were done.
            foreach (Document document in documents) {
                if (document == AnalysisWindow.LinkedDocument) {
                    var workingDatabase = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
                    try {
                        Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = document.Database;
                        resultAps.LabelsMap = resultAps.ReloadRainfallsLabelMap();
                        return;
                    }
                    finally {
                        Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = workingDatabase;
                    }
                }
            }
        }
    }

    private static NotificationsHandler<AnalysisStatus> CreateAnalysisStatusNotificationHandler(CancellationTokenSource cancellationTokenSource) {
        // A missing or unparsable registry value leaves realTimeNotifications false.
        bool.TryParse(RegistryInteractor.LoadItem(RegistryInteractorEntry.RealtimeNotifications), out bool realTimeNotifications);

        return new NotificationsHandler<AnalysisStatus>((string analysisId) => {
            // poll request
            string? response = IDDAClient.GetAnalysis(analysisId);
            // A null response is parsed as an empty object, so the callback still receives an
            // AnalysisStatus instance, just with its fields unset.
            return JObject.Parse(response ?? "{}").ToObject<AnalysisStatus>() ?? new AnalysisStatus();
        }, (AnalysisStatus payload) => {
            AnalysisStatusCache = payload;

            if (Logger.IsLogEnabled()) {
                AnalysisCommand.InvokeOnUI(() => {
                    Logger.LogInfo("received for analysisId: " + payload?.analysis?.id + ", status: " + payload?.analysis?.status);
                });
            }

            // forward data to JS
            WebInterop.acjsInvokeAsync("analysisStatus", JsonConvert.SerializeObject(payload));
            // Cancelling releases StartAnalysis from its wait. The cache is assigned first so that
            // GetAnalysisResults then sees the final status.
            if (payload?.analysis?.status is "SUCCEEDED" or "FAILED") {
                cancellationTokenSource.Cancel();
            }
        }, realTimeNotifications, cancellationTokenSource.Token);
    }

    /// <summary>
    /// Wraps the id in an input object; for example, id abc gives {"input":{"validationId":"abc"}}.
    /// </summary>
    public static string ToAPSReferenceText(string validationId) {
        var result = new Dictionary<string, Dictionary<string, string>> {
            { "input", new Dictionary<string, string> {
                    { "validationId", validationId }
                }
            }
        };
        return JsonConvert.SerializeObject(result, new JsonSerializerSettings {
            NullValueHandling = NullValueHandling.Ignore
        });
    }

    private static string GetDebugInfo() {
        // An empty string stands for no id yet, and the time is the current UTC time in a fixed
        // yyyy-MM-ddTHH:mm:ssZ format.
        var debugParams = new Dictionary<string, object> {
            { "analysisId", AnalysisId ?? "" },
            { "utcTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") }
        };

        return JsonConvert.SerializeObject(debugParams);
    }
}
