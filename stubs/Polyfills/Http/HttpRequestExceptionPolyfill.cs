// Polyfill for .NET Framework: HttpRequestException.StatusCode (newer .NET), read from the status the exception's message names.
using System.Net;
using System.Text.RegularExpressions;

namespace System.Net.Http
{
    internal static class HttpRequestExceptionPolyfill
    {
        private static readonly Regex StatusInMessage = new Regex(@"\b([1-5]\d\d) \(", RegexOptions.CultureInvariant);

        extension(HttpRequestException exception)
        {
            /// <summary>
            /// The status of the response that EnsureSuccessStatusCode rejected ("… 404 (Not Found)"),
            /// or null when no response arrived.
            /// </summary>
            public HttpStatusCode? StatusCode
            {
                get
                {
                    var match = StatusInMessage.Match(exception.Message ?? string.Empty);
                    return match.Success ? (HttpStatusCode)int.Parse(match.Groups[1].Value) : (HttpStatusCode?)null;
                }
            }
        }
    }
}
