// Stand-in for the visual-programming host: something that writes to the host's log.
using System;

namespace Dynamo.Logging
{
    public interface ILogSource
    {
        event Action<LogMessage> MessageLogged;
    }
}
