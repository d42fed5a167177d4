/*
 * Creates a rainfall on the rainfall service and then reads it back to get its hyetograph.
 * CreateAndGetHyetograph chains CreateRainfall and GetRainfall, both sent through
 * HttpServiceUtils. It stores the new rainfall id in static state shared by all callers.
 */
using Autodesk.Civil.IDDA.API.Data;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Client;

public static class RainfallRunoffClient
{
  /// <summary>
  /// Empty until a CreateAndGetHyetograph call succeeds. It holds only the latest rainfall id, and
  /// the setter lets callers replace it.
  /// </summary>
  private static string hyetographId = "";
  public static string HyetographId
  {
    set => hyetographId = value;
    get => hyetographId;
  }

  public static string? CreateRainfall(string payload)
  {
    string url = RainfallRunoffServiceInfo.GetBaseEndpoint() + "/rainfalls";
    return HttpServiceUtils.Post(url, payload);
  }

  public static string? GetRainfall(string rainfallId)
  {
    string url = RainfallRunoffServiceInfo.GetBaseEndpoint() + "/rainfalls/" + rainfallId;
    return HttpServiceUtils.Get(url);
  }

  public static List<HyetographPoint> CreateAndGetHyetograph(string payload)
  {
    var createRainfallRes = CreateRainfall(payload);
    // A null body, or JSON that deserializes to null, becomes a RainfallApiError exception.
    // Malformed JSON throws the serializer's own exception instead.
    var createRainfallResObj = createRainfallRes == null ?
            throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to create rainfall: empty response") :
            JsonConvert.DeserializeObject<CreateRainfallResponse>(createRainfallRes) ??
            throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to parse CreateRainfall response");

    var getRainfallRes = GetRainfall(createRainfallResObj.RainfallId);

    var getRainfallResObj = getRainfallRes == null ?
            throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to get rainfall: empty response") :
            JsonConvert.DeserializeObject<GetRainfallResponse>(getRainfallRes);
    if (getRainfallResObj == null)
    {
      throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to parse GetRainfall response");
    }
    // Set only after both calls succeed, so a failure leaves the previous id in place.
    hyetographId = createRainfallResObj.RainfallId;
    return getRainfallResObj.Hyetograph;
  }
}
