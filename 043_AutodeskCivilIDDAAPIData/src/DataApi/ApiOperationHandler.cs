using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.API.Data.DataApi
{
    /// <summary>
    /// An operation that takes no payload.
    /// </summary>
    public abstract class ApiOperationHandler : IApiOperation
    {
        public abstract ApiResponse HandleRequest();

        public ApiResponse Handle(JToken payload) => HandleRequest();
    }

    /// <summary>
    /// An operation whose payload is read as <typeparamref name="T"/>; a missing or unreadable
    /// payload is answered with InvalidParameters.
    /// </summary>
    public abstract class ApiOperationHandler<T> : IApiOperation
    {
        public abstract ApiResponse HandleRequest(T payload);

        public ApiResponse Handle(JToken payload)
        {
            T value;
            try
            {
                value = payload == null || payload.Type == JTokenType.Null ? default : payload.ToObject<T>();
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                return ApiResponse.Error(IPCCode.InvalidParameters, ex.Message);
            }
            if (value == null)
            {
                return ApiResponse.Error(IPCCode.InvalidParameters, "Missing payload");
            }
            return HandleRequest(value);
        }
    }
}
