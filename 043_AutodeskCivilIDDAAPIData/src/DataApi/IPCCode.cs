/*
 * Result codes for data API responses. ApiService answers unreadable request JSON with
 * ParsingError, and an unknown operation or an unreadable payload with InvalidParameters. A failed
 * rainfall import answers RefuseToImport.
 */
namespace Autodesk.Civil.IDDA.API.Data.DataApi
{
    /// <summary>
    /// Result codes returned to the web UI with every callback and data API response.
    /// </summary>
    public enum IPCCode
    {
        /// <summary>
        /// Members have no explicit values, so each value is its position (Success is 0, SUCCESS is
        /// 1), and inserting or reordering members renumbers every later code.
        /// </summary>
        Success,
        SUCCESS,
        DA_IPC_OK,
        ABORTED,
        AERR_CANCELLED,
        ACI_IPC_INTERNAL_ERROR,
        DA_IPC_INTERNAL_ERROR,
        DA_IPC_INVALID_VAL_DETAILS,
        DA_IPC_INVALID_VAL_RESULTS,
        ERR_APS_ANALYSIS_FAILED,
        ERR_APS_ANALYSIS_REPORT_FAILED,
        ERR_APS_ANALYSIS_RESULT_GENERATION_FAILED,
        ERR_APS_ANALYSIS_START_FAILED,
        GetFailed,
        InvalidParameters,
        ParsingError,
        UnknownError,
        Unauthorized,
        Forbidden,
        CommunicationError,
        BadGateway,
        RainfallApiError,
        RefuseToImport,
        ResultsApplyFailed,
        ValidationAlreadyRun,
        AnalysisWasCancelled,
        ExportIsRunning,
        ExportWasCancelled,
        ZoomFailed,
    }
}
