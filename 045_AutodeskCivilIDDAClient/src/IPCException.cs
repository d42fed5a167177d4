/*
 * Exception that carries an IPCCode and optional debug text. ReturnData turns the code and message
 * into a dictionary.
 */
using Autodesk.Civil.IDDA.API.Data;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Client;

public class IPCException : Exception
{
  public DataApi.IPCCode ErrorCode { get; }
  public string DebugInfo { get; }


  public IPCException(DataApi.IPCCode errorCode, string message = null, string debugInfo = null) : base(message)
  {
    ErrorCode = errorCode;
    DebugInfo = debugInfo;
  }

  public IPCException(DataApi.IPCCode errorCode, string message, string debugInfo, Exception innerException)
      : base(message, innerException)
  {
    ErrorCode = errorCode;
    DebugInfo = debugInfo;
  }

  /// <summary>
  /// Built anew on each access with the keys "retCode" and "retErrorString". DebugInfo and any
  /// inner exception are left out.
  /// </summary>
  public Dictionary<string, object> ReturnData => new Dictionary<string, object>
    {
      { "retCode", ErrorCode },
      { "retErrorString", Message },
    };
}
