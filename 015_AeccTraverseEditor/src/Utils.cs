/*
 * Logging helpers: WriteLog appends timestamped lines to a file in the temp folder. The exception
 * overload of WriteDebugLog forwards to the string overload and to Utilities.WriteExceptionLog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AeccTraverseEditor
{
	public static class Utils
	{
		private readonly static string LogFile = Path.GetTempPath() + "AeccTraverseEditor_Log.txt";
		/// <summary>
		/// While ShowLog is false, WriteLog returns at once and writes nothing.
		/// </summary>
		private readonly static bool ShowLog = false;

		internal static void WriteLog(string str)
		{
			if (ShowLog == false)
				return;

			try
			{
				string dir = Path.GetDirectoryName(LogFile);
				if (Directory.Exists(dir) == false)
					Directory.CreateDirectory(dir);

				FileStream fs = new FileStream(LogFile, FileMode.Append, FileAccess.Write);
				StreamWriter sw = new StreamWriter((Stream)fs);
				// The timestamp uses the current culture's default date and time format.
				string time = DateTime.Now.ToString();
				string msg = time + " " + str;
				sw.WriteLine(msg);
				sw.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				Utils.WriteDebugLog(ex);
			}
		}

		internal static void WriteDebugLog(string str)
		{
		}

		internal static void WriteDebugLog(System.Exception ex)
		{
			WriteDebugLog(ex.ToString());
			Utilities.WriteExceptionLog(ex);
		}
	}
}
