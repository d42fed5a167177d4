/*
 * Polls the service base endpoint every 5 s and reports online or offline to the web UI as
 * {"online":true} or {"online":false}. One static flag and one static cancellation source let
 * StopMonitoring end the loop and allow monitoring to start again later.
 */
using Autodesk.Civil.IDDA.Client;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Autodesk.Civil.IDDA.Service;

public static class NetworkMonitor {
    private static readonly string HEALTHCHECK_URL = ServiceInfo.GetBaseEndpoint();
    private static readonly int HEALTHCHECK_INTERVAL = 5000;
    private static readonly HttpClient client = new();
    private static bool started = false;
    private static CancellationTokenSource cts = new();

    /// <summary>
    /// Any completed GET counts as online, whatever its status code, and any exception reports
    /// offline. The loop ends when either the caller's token or the static source is cancelled; a
    /// cancel during the delay leaves the method by an OperationCanceledException.
    /// </summary>
    public static async Task StartMonitoring(CancellationToken token) {
        // The flag keeps a second caller from starting another loop; StopMonitoring resets it, so
        // the next call starts monitoring again.
        if (started) {
            return;
        }
        started = true;
        using var linked = CancellationTokenSource.CreateLinkedTokenSource(token, cts.Token);
        token = linked.Token;

        while (!token.IsCancellationRequested) {
            try {
                await client.GetAsync(HEALTHCHECK_URL);
                var statusOk = new Dictionary<string, bool> { { "online", true } };
                WebInterop.acjsInvokeAsync("networkStatus", JsonConvert.SerializeObject(statusOk));
            }
            catch {
                var statusError = new Dictionary<string, bool> { { "online", false } };
                WebInterop.acjsInvokeAsync("networkStatus", JsonConvert.SerializeObject(statusError));
            }
            await Task.Delay(HEALTHCHECK_INTERVAL, token);
        }
    }

    /// <summary>
    /// Cancels the running loop and installs a fresh source, so a later StartMonitoring links to a
    /// token that is not already cancelled.
    /// </summary>
    public static void StopMonitoring() {
        cts.Cancel();
        cts = new();
        started = false;
    }
}
