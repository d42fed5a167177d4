/*
 * Computes the water analysis base URL once, on first use, from the environment type and an
 * optional host override. It also defines the engine and region names used in request paths and
 * headers.
 */
#nullable enable
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Client;

public static class ServiceInfo
{
  private static readonly string host;
  private static readonly string service;
  private static readonly string apiVersion;

  static ServiceInfo()
  {
    host = "https://developer.api.autodesk.com";
    service = "water-analysis";
    apiVersion = "v2";

    EnvironmentType environmentType = ServiceUtils.GetEnvironmentType();

    // Dev and QA both use the staging host and differ only in service name. An unrecognized type
    // is logged and keeps the production defaults set above.
    switch (environmentType)
    {
      case EnvironmentType.Dev:
        host = "https://developer-stg.api.autodesk.com";
        service = "water-analysis-dev";
        break;
      case EnvironmentType.QA:
        host = "https://developer-stg.api.autodesk.com";
        service = "water-analysis";
        break;
      case EnvironmentType.Prod:
        host = "https://developer.api.autodesk.com";
        service = "water-analysis";
        break;
      default:
        Logger.LogError($"Invalid Environment Type: {environmentType}");
        break;
    }

    // IDDA_SERVICE_HOST, when set, replaces the host of every environment (a local service).
    host = Environment.GetEnvironmentVariable("IDDA_SERVICE_HOST") ?? host;
  }

  /// <summary>
  /// Example: in Dev with no override, the result is the staging host followed by
  /// "/water-analysis-dev/v2".
  /// </summary>
  public static string GetBaseEndpoint()
  {
    return $"{host}/{service}/{apiVersion}";
  }

  /// <summary>
  /// Member names are used as they stand in URL paths, so renaming one changes the request path.
  /// </summary>
  public enum EngineType
  {
    swmmifd
  }

  /// <summary>
  /// Matched by name against the region string read from the registry, then sent as the
  /// x-ads-region header value.
  /// </summary>
  public enum IDDARegion
  {
    USA,
    GBR,
    AUS
  }
}
