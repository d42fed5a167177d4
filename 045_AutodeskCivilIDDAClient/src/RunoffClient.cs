/*
 * Creates a runoff on the rainfall service and reads it back to get its hydrograph as a list of
 * numbers. CreateAndGetHydrograph chains CreateRunoff and GetRunoff through HttpServiceUtils.
 * Unlike the rainfall client, it keeps no state between calls.
 */
using Autodesk.Civil.IDDA.API.Data;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Client;


public static class RunoffClient
{
  public static string CreateRunoff(string payload)
  {
    string url = RainfallRunoffServiceInfo.GetBaseEndpoint() + "/runoffs";
    return HttpServiceUtils.Post(url, payload);
  }

  public static string? GetRunoff(string runoffId)
  {
    string url = RainfallRunoffServiceInfo.GetBaseEndpoint() + "/runoffs/" + runoffId;
    return HttpServiceUtils.Get(url);
  }

  public static List<double> CreateAndGetHydrograph(string payload)
  {
    var createRunoffRes = CreateRunoff(payload);
    // Failures use the RainfallApiError code, the same as for rainfalls. A null body or a null
    // parse result throws.
    var createRunoffResObj = createRunoffRes == null ?
            throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to create runoff: empty response") :
            JsonConvert.DeserializeObject<CreateRunoffResponse>(createRunoffRes) ??
            throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to parse CreateRunoff response");

    var getRunoffRes = GetRunoff(createRunoffResObj.RunoffId);

    var getRunoffResObj = getRunoffRes == null ?
            throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to get runoff: empty response") :
            JsonConvert.DeserializeObject<GetRunoffResponse>(getRunoffRes);
    if (getRunoffResObj == null)
    {
      throw new CommunicationException(DataApi.IPCCode.RainfallApiError, "Failed to parse GetRunoff response");
    }

    // The new runoff id is neither returned nor stored; only the hydrograph values reach the
    // caller.
    return getRunoffResObj.Hydrograph;
  }
}
