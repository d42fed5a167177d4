/*
 * Exception for failed web service calls that carries an IPCCode; DebugInfo is always passed as
 * null.
 */
using Autodesk.Civil.IDDA.API.Data;

namespace Autodesk.Civil.IDDA.Client;

public class CommunicationException : IPCException
{
  public CommunicationException(DataApi.IPCCode retCode, string message) : base(retCode, message, null) { }

  public CommunicationException(DataApi.IPCCode retCode, string message, Exception innerException) : base(retCode, message, null, innerException) { }
}
