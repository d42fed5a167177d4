// Stand-in for the visual-programming host: the channel through which a running node reports a warning or a note.
using System;

namespace DynamoServices
{
    /// <summary>The host listens while a node runs and attaches what is reported to that node.</summary>
    public static class LogWarningMessageEvents
    {
        public static event Action<string> LogWarningMessage;

        public static event Action<string> LogInfoMessage;

        public static void OnLogWarningMessage(string message) => LogWarningMessage?.Invoke(message);

        public static void OnLogInfoMessage(string message) => LogInfoMessage?.Invoke(message);
    }
}
