// Stand-in for the native content catalog API: the trace log file.
using System;
using System.IO;

public class CaMgdTraceLog
{
    private static readonly CaMgdTraceLog instance = new CaMgdTraceLog();
    private readonly object gate = new object();
    private string logFile;
    private CaMgdSyslogLevel priority = CaMgdSyslogLevel.LOG_ERR;
    private bool enabled;

    public static CaMgdTraceLog Instance
    {
        get { return instance; }
    }

    public void SetLogFile(string path)
    {
        logFile = path;
    }

    /// <summary>
    /// Messages less urgent than this level are not written.
    /// </summary>
    public void SetPriority(CaMgdSyslogLevel level)
    {
        priority = level;
    }

    public void EnableTrace(bool enable)
    {
        enabled = enable;
    }

    public void Crit(string message)
    {
        Trace(CaMgdSyslogLevel.LOG_CRIT, message);
    }

    public void Error(string message)
    {
        Trace(CaMgdSyslogLevel.LOG_ERR, message);
    }

    public void Trace(CaMgdSyslogLevel level, string message)
    {
        if (!enabled || level > priority || string.IsNullOrEmpty(logFile))
            return;
        lock (gate)
        {
            File.AppendAllText(logFile, string.Format("{0:u} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine));
        }
    }
}
