/*
 * Writes timestamped, level-tagged lines to the command line of the active drawing, so nothing is
 * written when no document is open.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Civil.IDDA.Client;

public static class Logger
{
  private enum Level
  {
    Info,
    Warn,
    Error
  }

  private static void Log(Level level, string message)
  {
    Document document = Application.DocumentManager.MdiActiveDocument;

    if (document != null)
    {
      string timestamp = DateTime.Now.ToLongTimeString();
      // Example: an error logged at 3:04:05 PM prints "[ERROR] 3:04:05 PM: text". The time format
      // follows the current culture.
      document.Editor.WriteMessage($"[{level.ToString().ToUpperInvariant()}] {timestamp}: {message}\n");
    }
  }

  public static void LogInfo(string message)
  {
    Log(Level.Info, message);
  }

  public static void LogWarn(string message)
  {
    Log(Level.Warn, message);
  }

  public static void LogError(string message)
  {
    Log(Level.Error, message);
  }

  public static bool IsLogEnabled()
  {
    // True only when the QAFLAGS system variable equals exactly 399; the Log methods never check
    // this.
    return Convert.ToInt32(Application.GetSystemVariable("QAFLAGS")) == 399;
  }
}
