/*
 * Logging helpers. WriteLog appends a timestamped line to a log file in the user's temp folder,
 * but it returns at once while ShowLog is false. The WriteDebugLog overloads turn an exception
 * into its ToString text for the string overload.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.Civil.UiCogo {
  /// <summary>
  /// Utiliti class for debuging purpose
  /// </summary>
  public static class Utils {
    #region log methods

    static readonly string LogFile = Path.GetTempPath() + "AeccUiCogoMgd_Log.txt";
    static readonly bool ShowLog = false;

    /// <summary>
    /// Writes the log
    /// </summary>
    /// <param name="str">The string to write to log file.</param>
    internal static void WriteLog(string str) {
      if (!ShowLog)
        return;
      try {
        string logDir = Path.GetDirectoryName(LogFile);
        if (!Directory.Exists(logDir))
          Directory.CreateDirectory(logDir);
        // The file opens in append mode and is created when missing; any exception in this block
        // is caught, so logging never breaks the caller.
        FileStream fs = new FileStream(LogFile, FileMode.Append, FileAccess.Write);
        StreamWriter sw = new StreamWriter(fs);
        string wStr = Convert.ToString(DateTime.Now) + " " + str;
        sw.WriteLine(wStr);
        sw.Close();
        fs.Close();
      }
      catch (System.Exception) {
        return;
      }
    }
    #endregion

    #region DebugLog to editor messages

    internal static void WriteDebugLog(string str) {
    }

    internal static void WriteDebugLog(System.Exception ex) {
      WriteDebugLog(ex.ToString());
    }
    #endregion
  }
}
