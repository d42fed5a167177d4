using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.API.Data.DataApi
{
    /// <summary>
    /// One operation of a data API service; the payload is the request's "payload" member, or null.
    /// </summary>
    public interface IApiOperation
    {
        ApiResponse Handle(JToken payload);
    }
}
