/*
 * Sends authenticated, blocking JSON requests to a given URL and returns the response body as a
 * string. Post and Get build the request. Send adds a bearer token, sends the request through one
 * shared HttpClient and reads the body. Any failure is logged and then turned into a
 * CommunicationException by HandleCommunicationException. A token is fetched again for every
 * request, so each call needs a current sign-in.
 */
using System.Net.Http.Headers;
using Autodesk.Civil.IDDA.API.Data;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Client;

internal static class HttpServiceUtils
{
  /// <summary>
  /// Shared by every request for the life of the process. The static constructor sets a 30-second
  /// timeout and makes JSON the only default Accept type.
  /// </summary>
  private static readonly HttpClient httpClient;

  static HttpServiceUtils()
  {
    httpClient = new HttpClient();
    httpClient.Timeout = TimeSpan.FromSeconds(30);
    httpClient.DefaultRequestHeaders.Accept.Clear();
    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
  }

  /// <summary>
  /// Returns false instead of throwing. An empty token, or any error from the token lookup, is
  /// caught here and only logged; this includes the Unauthorized exception thrown just below.
  /// </summary>
  public static bool AddAuthorizationHeader(HttpRequestHeaders headers)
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
  /// A missing token throws Unauthorized before anything is sent. A non-success status makes
  /// EnsureSuccessStatusCode throw an HttpRequestException, which HandleCommunicationException maps
  /// to a CommunicationException.
  /// </summary>
  public static string Send(HttpRequestMessage request)
  {
    if (!AddAuthorizationHeader(request.Headers))
    {
      Logger.LogError("Failed to add Authorization Header");
      throw new CommunicationException(DataApi.IPCCode.Unauthorized, "Unauthorized");
    }
    try
    {
      using var response = httpClient.Send(request);
      response.EnsureSuccessStatusCode();
      return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
    }
    catch (Exception ex)
    {
      Logger.LogError(ex.Message);
      HandleCommunicationException(ex);
    }
    // Reached only when the caught exception matched none of the mappings in
    // HandleCommunicationException; such exceptions are only logged.
    return null;
  }

  /// <summary>
  /// Rethrows ex as a CommunicationException with ex as its inner exception, or returns normally if
  /// ex is of another type. Example: a 404 response gives IPCCode.Forbidden with "Access Denied",
  /// and a 500 gives BadGateway with "Server Unreachable".
  /// </summary>
  public static void HandleCommunicationException(Exception ex)
  {
    if (ex is System.Net.WebException || ex is System.Net.Sockets.SocketException)
    {
      throw new CommunicationException(DataApi.IPCCode.CommunicationError, "Network Offline", ex);
    }

    if (ex is HttpRequestException httpEx)
    {
      // No status code means no HTTP response arrived, as with a connection failure, so it is
      // reported as offline.
      if (httpEx.StatusCode == null)
      {
        throw new CommunicationException(DataApi.IPCCode.CommunicationError, "Network Offline", ex);
      }
      else if (httpEx.StatusCode == System.Net.HttpStatusCode.Unauthorized)
      {
        throw new CommunicationException(DataApi.IPCCode.Unauthorized, "Unauthorized", ex);
      }
      else if (httpEx.StatusCode == System.Net.HttpStatusCode.Forbidden ||
               httpEx.StatusCode == System.Net.HttpStatusCode.NotFound)
      {
        throw new CommunicationException(DataApi.IPCCode.Forbidden, "Access Denied", ex);
      }
      else
      {
        throw new CommunicationException(DataApi.IPCCode.BadGateway, "Server Unreachable", ex);
      }
    }
  }

  /// <summary>
  /// The payload goes out unchanged as a UTF-8 JSON body, so callers must pass JSON text that is
  /// already serialized.
  /// </summary>
  public static string Post(string url, string payload)
  {
    var request = new HttpRequestMessage(HttpMethod.Post, url)
    {
      Content = new StringContent(payload, System.Text.Encoding.UTF8, "application/json")
    };
    return Send(request);
  }

  public static string Get(string url)
  {
    var request = new HttpRequestMessage(HttpMethod.Get, url);
    return Send(request);
  }
}
