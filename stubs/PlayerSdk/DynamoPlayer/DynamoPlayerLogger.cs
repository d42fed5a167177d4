// Stand-in for the graph player's host SDK: the shared log of the player host (written to the trace).
namespace DynamoPlayer
{
    public class DynamoPlayerLogger
    {
        public static DynamoPlayerLogger Default { get; } = new DynamoPlayerLogger();

        public void LogInfo(string message) => System.Diagnostics.Trace.WriteLine("Player: " + message);

        public void LogError(string message) => System.Diagnostics.Trace.WriteLine("Player error: " + message);
    }
}
