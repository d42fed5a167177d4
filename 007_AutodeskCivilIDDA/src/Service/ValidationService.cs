/*
 * Runs a server-side validation of the drainage payload and turns its outcome into an IPC response
 * string. StartValidation serializes the reader's payload, submits it through IDDAClient and
 * stores the returned run ID in the shared static ValidationId. It then hands off to
 * GetValidationResults, which polls every two seconds until the status is SUCCEEDED, FAILED or
 * SUCCEEDED_WITH_WARNINGS, or the token is cancelled. Entries in ManningsnWarnings and
 * OutfallTypeWarnings are merged into the server's details through CreateLocalWarnings.
 * ValidationId must be set before polling, and it is cleared after each normal return so the next
 * call starts a new run.
 */
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Command;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Data.Result;
using Autodesk.Civil.IDDA.Resources;
using Autodesk.Civil.IDDA.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Civil.IDDA.API.Data.DataApi;

namespace Autodesk.Civil.IDDA.Service
{
    public static class ValidationService
    {
        /// <summary>
        /// Run ID of the pending validation, shared by all callers of this static class and read by
        /// the polling loop and by GetDebugInfo; null when no run is pending.
        /// </summary>
        private static string? ValidationId = null;

        /// <summary>
        /// Discarding the ID makes the next StartValidation submit a new run instead of polling the
        /// old one.
        /// </summary>
        public static void ResetValidationId()
        {
            ValidationId = null;
        }

        public static string StartValidation(APSDrainageSystemReader apsDsReader, CancellationToken token)
        {
            // If ValidationId is not null and by right it will not be at this point, we can just get the results from server.
            if (ValidationId != null)
            {
                string results = GetValidationResults(apsDsReader.ApsPayload, token);
                ResetValidationId();
                return results;
            }

            // We first start the validation. Validation doesnt return detail results. We need to get another call to the server using the id httpcallback
            string DrainageSystemsstring = apsDsReader.SerializeToJson();
            // A null reply from the client is an internal error; at this point ValidationId is
            // null, so the debug info carries an empty validationId.
            string? res = IDDAClient.StartValidation(DrainageSystemsstring) ?? throw new IPCException(IPCCode.DA_IPC_INTERNAL_ERROR, debugInfo: ValidationService.GetDebugInfo());
            var startValidationResponse = JsonConvert.DeserializeObject<StartValidationResponse>(res);
            ValidationId = startValidationResponse?.validationRunId;

            // Covers both an unparseable reply and one without validationRunId; the raw reply is
            // attached as debug info.
            if (string.IsNullOrEmpty(ValidationId))
            {
                throw new IPCException(IPCCode.DA_IPC_INTERNAL_ERROR, debugInfo: res);
            }

            // Need to use UI log for guaranteed log sequencing.
            AnalysisCommand.InvokeOnUI(() => Logger.LogInfo(Resources.Resources.VALIDATION_ID + ValidationId));
            AnalysisCommand.LogIntoFile(DrainageSystemsstring, ValidationId, "validation-input-aps.json");
            // Tells the web front end through acjsInvokeAsync that validation is running, with a
            // payload whose isRunning is true.
            WebInterop.acjsInvokeAsync("validationRequestStatus", JsonConvert.SerializeObject(
                new
                {
                    isRunning = true
                }
            ));
            // Blocks the calling thread while polling; the ID is then cleared whatever status came
            // back.
            string results2 = GetValidationResults(apsDsReader.ApsPayload, token);
            ResetValidationId();
            return results2;
        }

        private static string GetValidationResults(API.Data.AnalysisModel.Autodesk_aec_water_payload_idda_input_1_0_1 drainageSystem, CancellationToken token)
        {
            if (ValidationId == null)
            {
                throw new IPCException(IPCCode.DA_IPC_INTERNAL_ERROR, debugInfo: ValidationService.GetDebugInfo());
            }

            // Each pass fetches the current run status; any status other than the three handled
            // below falls through to the two-second delay at the end of the loop.
            while (!token.IsCancellationRequested)
            {
                string? validationResult = IDDAClient.GetValidationResults(ValidationId) ?? throw new IPCException(IPCCode.DA_IPC_INVALID_VAL_RESULTS, debugInfo: ValidationService.GetDebugInfo());

                // Checked again after the network call, so a cancellation during the request
                // returns ABORTED rather than acting on the fetched status.
                if (token.IsCancellationRequested)
                {
                    return Utils.ReturnIPCError(IPCCode.ABORTED);
                }

                ValidationRunStatus? validationStatus = JsonConvert.DeserializeObject<ValidationRunStatus>(validationResult) ?? throw new IPCException(IPCCode.DA_IPC_INVALID_VAL_RESULTS, debugInfo: ValidationService.GetDebugInfo());

                // True when either local warning list is non-empty. Example: the server says
                // SUCCEEDED and ManningsnWarnings holds one connection GUID, so the status becomes
                // SUCCEEDED_WITH_WARNINGS and takes the details branch below.
                bool hasMannings = ManningsnWarnings.ConnectionGuids.Count > 0 || OutfallTypeWarnings.Outfalls.Count > 0;
                if (validationStatus.analysisValidation.status == "SUCCEEDED" && hasMannings)
                {
                    validationStatus.analysisValidation.status = "SUCCEEDED_WITH_WARNINGS";
                }

                // Only a success with no local warnings reaches here; the raw status JSON is
                // logged and the analysisValidation object is returned.
                if (validationStatus.analysisValidation.status == "SUCCEEDED")
                {
                    AnalysisCommand.LogIntoFile(validationResult, ValidationId, "validation-result.json");
                    return Utils.ReturnIPCResponse(IPCCode.DA_IPC_OK, validationStatus.analysisValidation);
                }

                if (validationStatus.analysisValidation.status == "FAILED" || validationStatus.analysisValidation.status == "SUCCEEDED_WITH_WARNINGS")
                {
                    // Details live at a separate path given by the status, so a second request
                    // fetches them.
                    string? valDetailsString = IDDAClient.GetValidationResultDetails(validationStatus.analysisValidation.detail.path);

                    if (valDetailsString == null)
                    {
                        throw new IPCException(IPCCode.DA_IPC_INVALID_VAL_DETAILS, debugInfo: ValidationService.GetDebugInfo());
                    }

                    AnalysisCommand.LogIntoFile(valDetailsString, ValidationId, "validation-details.json");

                    // if failed it has detail object result which error message contain the validation errors
                    ValidationDetails? valDetails =
                        JsonConvert.DeserializeObject<ValidationDetails>(valDetailsString)
                       
                    ?? throw new IPCException(IPCCode.DA_IPC_INVALID_VAL_DETAILS, debugInfo: ValidationService.GetDebugInfo());

                    // When Utils.HasDevError reports true, the raw status JSON goes into an ACI
                    // internal-error exception instead of the details being returned.
                    if (Utils.HasDevError(valDetails))
                    {
                        throw new IPCException(IPCCode.ACI_IPC_INTERNAL_ERROR, validationResult, validationResult);
                    }

                    if (hasMannings)
                    {
                        valDetails.drainageNetworks ??= new ErrorsWarnings();
                        // Local warnings are attributed to the first drainage system's key; with
                        // no entries the default key is null and unknownNetwork is used.
                        string networkGuid = drainageSystem.DrainageSystems.FirstOrDefault().Key ?? "unknownNetwork";
                        valDetails.drainageNetworks.warnings = [
                            .. valDetails.drainageNetworks.warnings,
                            .. CreateLocalWarnings(networkGuid)
                        ];
                    }

                    // set flag validation failed only after validation failure details have been retrieved back from the server
                    _ = AdpTrackValidationAnalysis.ValidationResult = AdpTrackValidationAnalysis.VALIDATION_FAILED;
                    // FAILED and SUCCEEDED_WITH_WARNINGS both return DA_IPC_OK; callers tell them
                    // apart by the status field, and details holds the server and local warnings.
                    var res = Utils.ReturnIPCResponse(IPCCode.DA_IPC_OK, new
                    {
                        validationId = ValidationId,
                        status = validationStatus?.analysisValidation.status,
                        details = valDetails
                    });
                    return res;
                }

                // If the token is cancelled during this wait, Wait throws instead of the loop
                // reaching the ABORTED return.
                Task.Delay(2000, cancellationToken: token).Wait(token);
            }

            // Reached when cancellation is seen at the top of the loop.
            return Utils.ReturnIPCError(IPCCode.ABORTED);
        }

        /// <summary>
        /// Builds one warning per ManningsnWarnings connection GUID and one per OutfallTypeWarnings
        /// entry, each with a JSONPath into the submitted payload. Example: network N1 and
        /// connection C7 give a path through ['N1']['connections']['C7'] ending at the velocity
        /// calculation coefficient.
        /// </summary>
        private static IEnumerable<WarningWithPath> CreateLocalWarnings(string networkGuid) 
        { 
            var conWarnings = 
                ManningsnWarnings.ConnectionGuids.Select(conn => 
                new WarningWithPath { 
                    errorPath  = $"$['$value']['drainageSystems']['{networkGuid}']['connections']['{conn}']['water.connection']['$value']['velocityCalculation']['$value']['coefficient']",
                    warning = new ErrorOrWarning
                    {
                        type = "Default Value Used",
                        detail = new Dictionary<string, string>
                        {
                            {"description", "" }
                        }
                    }
                });
            // outfallcounter goes in unquoted, as an array index into the outfall structure's
            // outfallDetails.
            var outfallWarnings =
                OutfallTypeWarnings.Outfalls.Select(o => new WarningWithPath
                {
                    errorPath = $"$['$value']['drainageSystems']['{networkGuid}']['structures']['{o.outfallguid}']['water.structure']['$value']['outfallDetails'][{o.outfallcounter}]",
                    warning = new ErrorOrWarning
                    {
                        type = "Unsupported Outfall Type",
                        detail = new Dictionary<string, string>
                        {
                            { "outfallType", o.outfallname.ToString() }
                        }
                    }
                });
            // Connection warnings come before outfall warnings; both sequences are lazy and read
            // the shared lists only when enumerated.
            return conWarnings.Concat(outfallWarnings);
        }

        /// <summary>
        /// Debug payload for exceptions: the current ValidationId, or an empty string when none,
        /// plus the UTC time to the second.
        /// </summary>
        private static string GetDebugInfo()
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "validationId", ValidationId ?? "" },
                { "utcTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") }
            });
        }
    }
}
