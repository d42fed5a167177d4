namespace Autodesk.Civil.IDDA.API.Data.DataApi
{
    /// <summary>
    /// Response of one data API operation: a code, the data on success or a message on failure,
    /// and the operation it answers.
    /// </summary>
    public class ApiResponse
    {
        public IPCCode Code { get; set; }
        public object Data { get; set; }
        public string Message { get; set; }
        public ApiResponseMeta Meta { get; set; }

        public ApiResponse(IPCCode code, object data = null)
        {
            Code = code;
            Data = data;
        }

        public static ApiResponse Error(IPCCode code, string message)
        {
            return new ApiResponse(code) { Message = message };
        }
    }

    public class ApiResponseMeta
    {
        public string Operation { get; set; }
        public bool IsMutation { get; set; }
    }
}
