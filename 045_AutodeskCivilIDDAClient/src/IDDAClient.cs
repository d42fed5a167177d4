/*
 * Calls the water analysis service to start and read analysis validations, and to start analyses
 * and read their status and result summary. Each public method builds a URL from
 * ServiceInfo.GetBaseEndpoint and goes through PostRequest or GetRequest to SendRequest.
 * SendRequest adds a bearer token and a region header read from the registry, sends the request on
 * a shared HttpClient and returns the body as a string. Failures are logged and mapped to
 * CommunicationException codes; if a failure type is not mapped, the method returns null. Apart
 * from the HttpClient, no state is kept between calls.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using Autodesk.Civil.IDDA.API.Data;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Client;

public static class IDDAClient
{
  /// <summary>
  /// Returns false rather than throwing. The Unauthorized exception for an empty token is caught by
  /// this method's own catch block and logged.
  /// </summary>
  private static bool AddAuthorizationHeader(HttpRequestHeaders headers)
  {
    try
    {
      string token = ServiceUtils.GetO2Tk("data:read");
      if (string.IsNullOrEmpty(token))
      {
        throw new CommunicationException(DataApi.IPCCode.Unauthorized, "Unauthorized");
      }
      headers.Add("Authorization", "Bearer " + token);
      return true;
    }
    catch (Exception ex)
    {
      Logger.LogError(ex.Message);
      return false;
    }
  }

  /// <summary>
  /// The enum name becomes the header value; for example, IDDARegion.GBR sends "x-ads-region: GBR".
  /// </summary>
  public static void AddServiceRegionHeader(HttpRequestHeaders headers, ServiceInfo.IDDARegion region)
  {
    headers.Add("x-ads-region", region.ToString());
  }

  /// <summary>
  /// Shared across all requests. Unlike the client in HttpServiceUtils, it keeps the default
  /// timeout and Accept headers.
  /// </summary>
  private static readonly HttpClient httpClient = new HttpClient();

  /// <summary>
  /// A missing token stops the request with Unauthorized. A missing or unparsable region only logs
  /// an error, and the request is still sent without the region header.
  /// </summary>
  private static string? SendRequest(HttpRequestMessage request)
  {
    if (!AddAuthorizationHeader(request.Headers))
    {
      Logger.LogError("Failed to add Authorization Header");
      throw new CommunicationException(DataApi.IPCCode.Unauthorized, "Unauthorized");
    }
    // The registry string must match an IDDARegion name such as "USA"; this overload of
    // Enum.TryParse is case-sensitive.
    if (Enum.TryParse(Utils.ReadServiceRegionFromRegistry(), out ServiceInfo.IDDARegion region))
    {
      AddServiceRegionHeader(request.Headers, region);
    }
    else
    {
      Logger.LogError("Failed to add service region to header");
    }

    try
    {
      var response = httpClient.Send(request);

      response.EnsureSuccessStatusCode();
      // Reading the body through Result blocks the thread and wraps any failure in an
      // AggregateException, which is handled below.
      return response?.Content?.ReadAsStringAsync().Result;
    }
    catch (AggregateException ex)
    {
      // Each inner exception is mapped in turn. The first one that maps throws and ends the loop;
      // if none maps, the method returns null.
      foreach (var innerException in ex.InnerExceptions)
      {
        Logger.LogError(innerException.Message);
        HandleCommunicationException(innerException);
      }
    }
    catch (Exception ex)
    {
      Logger.LogError(ex.Message);
      HandleCommunicationException(ex);
    }

    return null;
  }

  /// <summary>
  /// Uses the same mapping as HttpServiceUtils.HandleCommunicationException, but the thrown
  /// CommunicationException carries no inner exception. Any other type returns without throwing.
  /// </summary>
  private static void HandleCommunicationException(Object ex)
  {
    if (ex is System.Net.WebException || ex is System.Net.Sockets.SocketException)
    {
      throw new CommunicationException(DataApi.IPCCode.CommunicationError, "Network Offline");
    }
    else if (ex is HttpRequestException)
    {
      HttpRequestException? httpEx = ex as HttpRequestException;
      // A null status code, as from a connection failure rather than an error response, counts as
      // offline.
      if (httpEx?.StatusCode == null)
      {
        throw new CommunicationException(DataApi.IPCCode.CommunicationError, "Network Offline");
      }
      else if (httpEx.StatusCode == System.Net.HttpStatusCode.Unauthorized)
      {
        throw new CommunicationException(DataApi.IPCCode.Unauthorized, "Unauthorized");
      }
      else if (httpEx.StatusCode == System.Net.HttpStatusCode.Forbidden ||
               httpEx.StatusCode == System.Net.HttpStatusCode.NotFound)
      {
        throw new CommunicationException(DataApi.IPCCode.Forbidden, "Access Denied");
      }
      else
      {
        throw new CommunicationException(DataApi.IPCCode.BadGateway, "Server Unreachable");
      }
    }
  }

  /// <summary>
  /// The payload must already be JSON text; it is sent unchanged as a UTF-8 body.
  /// </summary>
  private static string? PostRequest(string url, string payload)
  {
    var request = new HttpRequestMessage(
            HttpMethod.Post,
            url
        )
    {
      Content = new StringContent(payload, Encoding.UTF8, "application/json")
    };
    return SendRequest(request);
  }

  private static string? GetRequest(string url)
  {
    var request = new HttpRequestMessage(
            HttpMethod.Get,
            url
        );
    return SendRequest(request);
  }

  public static string? StartValidation(string payload)
  {
    return StartValidation(payload, ServiceInfo.EngineType.swmmifd);
  }

  public static string? StartValidation(string payload, ServiceInfo.EngineType engine)
  {
    // The engine name goes into the path unchanged. With the one-argument overload, the URL is the
    // base endpoint followed by "/analysis-validations/swmmifd".
    string url = ServiceInfo.GetBaseEndpoint() + $"/analysis-validations/{engine}";
    return PostRequest(url, payload);
  }

  public static string? GetValidationResults(string validationId)
  {
    string url = ServiceInfo.GetBaseEndpoint() + "/analysis-validations/" + validationId;
    return GetRequest(url);
  }

  /// <summary>
  /// detailPath is appended directly to the base endpoint, so it must start with "/"; for example,
  /// "/x" gives the base endpoint plus "/x".
  /// </summary>
  public static string? GetValidationResultDetails(string detailPath)
  {
    string url = ServiceInfo.GetBaseEndpoint() + detailPath;
    return GetRequest(url);
  }

  public static string? StartAnalysis(string payload)
  {
    return StartAnalysis(payload, ServiceInfo.EngineType.swmmifd);
  }

  public static string? StartAnalysis(string payload, ServiceInfo.EngineType engine)
  {
    string url = ServiceInfo.GetBaseEndpoint() + $"/analyses/{engine}";
    return PostRequest(url, payload);
  }

  public static string? GetAnalysis(string analysisId)
  {
    string url = ServiceInfo.GetBaseEndpoint() + $"/analyses/{analysisId}";
    return GetRequest(url);
  }

  public static string? GetAnalysisResult(string analysisId)
  {
    // Reads the result summary. GetAnalysis above reads the analysis itself from the same path
    // without the "/result-summary" suffix.
    string url = ServiceInfo.GetBaseEndpoint() + $"/analyses/{analysisId}/result-summary";
    return GetRequest(url);
  }

  /// <summary>
  /// Only forwards to ServiceUtils.IsAuthenticated; it neither fetches a token nor calls the
  /// service.
  /// </summary>
  public static bool IsAuthenticated()
  {
    return ServiceUtils.IsAuthenticated();
  }
}
