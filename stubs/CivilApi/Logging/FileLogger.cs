// Stand-in for the civil layer's logging: a logger that appends lines to a text file.
using System;
using System.Globalization;
using System.IO;

namespace Autodesk.Civil.Logging
{
    public class FileLogger
    {
        public enum LogType
        {
            eInfo,
            eWarning,
            eError
        }

        private readonly string logFile;

        public FileLogger(string logFile)
        {
            this.logFile = logFile;
        }

        /// <summary>The civil log in the temporary folder.</summary>
        public static string GetLogFile()
        {
            return Path.Combine(Path.GetTempPath(), "CivilLog.txt");
        }

        public void Log(LogType type, string message)
        {
            var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} {1} {2}{3}",
                DateTime.Now, type.ToString().Substring(1), message, Environment.NewLine);
            File.AppendAllText(logFile, line);
        }
    }
}
