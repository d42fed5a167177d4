/*
 * Builds the base URL of the rainfall and runoff service once, on first use, from the environment
 * type.
 */
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Client;

internal static class RainfallRunoffServiceInfo
{
  private static string _host = "https://developer.api.autodesk.com";
  private static readonly string _service = "water-rainfall";
  private static readonly string _apiVersion = "v1";

  static RainfallRunoffServiceInfo()
  {
    var env = ServiceUtils.GetEnvironmentType();
    // QA and Dev get their own hosts, and any other value uses the production host. The base
    // endpoint is then the host plus "/water-rainfall/v1".
    _host = env switch
    {
      EnvironmentType.QA => "https://developer-stg.api.autodesk.com",
      EnvironmentType.Dev => "https://developer-dev.api.autodesk.com",
      _ => "https://developer.api.autodesk.com",
    };
    // IDDA_SERVICE_HOST, when set, replaces the host of every environment (a local service).
    _host = Environment.GetEnvironmentVariable("IDDA_SERVICE_HOST") ?? _host;
  }

  public static string GetBaseEndpoint()
  {
    return $"{_host}/{_service}/{_apiVersion}";
  }
}
