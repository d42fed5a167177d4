/*
 * Carries a Desktop Connector ReturnCode with an exception, and the drive classes copy that code
 * into the ReturnCode they give back to their callers.
 */
using Autodesk.DesktopConnector.API;
using System;

namespace ZalvoTix
{    
    /// <summary>
    /// A catch block reads Code and returns it in place of the generic InternalError.
    /// </summary>
    public class DesktopConnectorException : Exception
    {
        public DesktopConnectorException(ReturnCode errorCode)
        {
            this.Code = errorCode;
        }

        public DesktopConnectorException(ReturnCode errorCode, string message)
            : base(message)
        {
            this.Code = errorCode;
        }

        public DesktopConnectorException(ReturnCode errorCode, Exception innerException)
            : base(innerException.Message, innerException)
        {
            this.Code = errorCode;
        }

        public ReturnCode Code { get; set; }
    }
}
