// Stand-in for the visual-programming host: a message for the host's log (kept in the log's list and traced).
using System;
using System.Collections.Generic;

namespace Dynamo.Logging
{
    public class LogMessage
    {
        private static readonly List<LogMessage> all = new List<LogMessage>();

        /// <summary>
        /// Each message made here is also kept in a static list for the life of the process and
        /// traced. The host's own log message keeps no such record.
        /// </summary>
        private LogMessage(string message, string level)
        {
            Message = message;
            Level = level;
            lock (all)
                all.Add(this);
            System.Diagnostics.Trace.WriteLine(level + ": " + message);
        }

        public string Message { get; }

        public string Level { get; }

        /// <summary>The messages logged so far.</summary>
        public static IReadOnlyList<LogMessage> Logged
        {
            get
            {
                lock (all)
                    return all.ToArray();
            }
        }

        public static LogMessage Info(string message) => new LogMessage(message, "Info");

        public static LogMessage Warning(string message) => new LogMessage(message, "Warning");

        public static LogMessage Error(string message) => new LogMessage(message, "Error");

        public static LogMessage Error(Exception exception) => new LogMessage(exception?.ToString(), "Error");
    }
}
