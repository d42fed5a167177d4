// Stand-in for the visual-programming host: the base of a class that writes to the host's log.
using System;

namespace Dynamo.Logging
{
    public abstract class LogSourceBase : ILogSource
    {
        public event Action<LogMessage> MessageLogged;

        protected void Log(string message) => Log(LogMessage.Info(message));

        protected void Log(LogMessage message) => MessageLogged?.Invoke(message);
    }
}
