// Stand-in for the graph player's host SDK: the player program's process, started by the host.
using System;
using System.Diagnostics;
using System.Threading;

namespace DynamoPlayer
{
    public class PlayerAppProcess
    {
        private static readonly AutoResetEvent wakeUp = new AutoResetEvent(false);
        private static Process lastStarted;
        private Process process;
        private bool started;

        public enum AppState
        {
            STARTING,
            RUNNING,
            TERMINATED
        }

        public int Port { get; set; }

        public AppState State
        {
            get
            {
                if (started && process == null)
                    process = lastStarted;
                // Not started, or the program could not be started.
                if (process == null)
                    return AppState.TERMINATED;
                return process.HasExited ? AppState.TERMINATED : AppState.RUNNING;
            }
        }

        /// <summary>Marks the process as starting; StartNewProcess starts it.</summary>
        protected void StartApp()
        {
            started = true;
            process = null;
            lastStarted = null;
        }

        /// <summary>Starts the player program; a program that is not installed leaves the player terminated.</summary>
        public static void StartNewProcess(string fileName, string arguments)
        {
            try
            {
                lastStarted = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                lastStarted = null;
                DynamoPlayerLogger.Default.LogError("cannot start " + fileName + ": " + ex.Message);
            }
        }

        public void Terminate()
        {
            try
            {
                if (process != null && !process.HasExited)
                    process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            started = false;
        }

        /// <summary>Wakes the host's wait for the next player request.</summary>
        public static void WakeUpHost() => wakeUp.Set();

        public static bool WaitForWakeUp(int milliseconds) => wakeUp.WaitOne(milliseconds);
    }
}
