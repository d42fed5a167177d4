using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.API.Data.DataApi
{
    /// <summary>
    /// Dispatches a request of the form {"operation": "Name", "payload": ...} to the operation of
    /// that name, and stamps the response with the operation and whether it changes data.
    /// </summary>
    public abstract class ApiService<TOp> where TOp : struct, Enum
    {
        protected Dictionary<TOp, IApiOperation> Operations { get; set; } = new Dictionary<TOp, IApiOperation>();

        protected abstract bool IsMutationOperation(TOp operation);

        public ApiResponse HandleRequest(string request)
        {
            JObject root;
            try
            {
                root = JObject.Parse(request ?? string.Empty);
            }
            catch (JsonException ex)
            {
                return ApiResponse.Error(IPCCode.ParsingError, ex.Message);
            }

            var name = root["operation"]?.ToString();
            if (!Enum.TryParse(name, false, out TOp operation) || !Operations.TryGetValue(operation, out var handler))
            {
                return ApiResponse.Error(IPCCode.InvalidParameters, $"Unknown operation: {name}");
            }

            var response = handler.Handle(root["payload"]);
            response.Meta = new ApiResponseMeta { Operation = operation.ToString(), IsMutation = IsMutationOperation(operation) };
            return response;
        }
    }
}
