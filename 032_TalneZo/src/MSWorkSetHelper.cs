/*
 * Loads an add-in DLL stored beside the program into a running MicroStation and sends it a key-in
 * that switches the workspace and workset. The private SetWorkSet does the work. It stops early
 * when the application is null, when either name is empty, or when the DLL file is not found.
 * Otherwise it makes sure the program folder is on MS_ADDINPATH, loads the DLL with an mdl load
 * command, and sends the RUNEX key-in. The public SetWorkSet passes the names through.
 * WaitForMvbaRun passes placeholder names only to get past the empty-name check, and sends RUNEX
 * with no arguments.
 */
using System;
using System.IO;
using Bentley.Interop.MicroStationDGN;

namespace TalneZo
{
    public class MSWorkSetHelper
    {
        public static void WaitForMvbaRun(Application msApp)
        {
            Utils.WriteLog("Try to wait for Mvba Run by calling SetWorkSet");
            SetWorkSet(msApp,
                "fakeWorkSpaceName",
                "fakeWorkSetName",
                false);
        }

        public static void SetWorkSet(Application msApp,
                                      string workSpaceName,
                                      string workSetName)
        {
            SetWorkSet(msApp,
                        workSpaceName,
                        workSetName,
                        true);
        }

        private static void SetWorkSet(Application msApp, 
                                      string workSpaceName, 
                                      string workSetName,
                                      bool doSetWorkSet)
        {
            if (msApp == null)
                return;

            if (doSetWorkSet)
            {
                Utils.WriteLog(string.Format("SetWorkSet workSpaceName={0};workSetName={1}", workSpaceName, workSetName));
            }
            if (string.IsNullOrEmpty(workSpaceName) ||
                string.IsNullOrEmpty(workSetName))
            {
                return;
            }

            string path = Utils.GetCurModulePath();
            string addinDllFile = Path.Combine(path, DefinedStrings.BelretecSetMSWorksetDll);
            if (!File.Exists(addinDllFile))
            {
                Utils.WriteLog(string.Format("Error, the {0} does not exist.", DefinedStrings.BelretecSetMSWorksetDll));
                return;
            }

            var msAddinPath = msApp.ActiveWorkspace.ConfigurationVariableValue(DefinedStrings.MS_ADDINPATH, false);
            // The check ignores case. When the folder is missing it is appended after a semicolon,
            // so C:\A plus C:\Tool gives C:\A;C:\Tool.
            if (!msAddinPath.ToLower().Contains(path.ToLower()))
            {
                string v = string.Format("{0};{1}", msAddinPath, path);
                msApp.ActiveWorkspace.AddConfigurationVariable(DefinedStrings.MS_ADDINPATH, v, false);
            }

            var cmd = string.Format(@"mdl load ""{0}""", addinDllFile);
            msApp.CadInputQueue.SendCommand(cmd);

            if (doSetWorkSet)
            {
                if (Utils.IsWriteLog)
                {
                    // The extra Writelog argument is sent only while Utils logging is on.
                    msApp.CadInputQueue.SendKeyin(string.Format("BelretecSetMSWorkset RUNEX \"{0}\" \"{1}\" \"Writelog\"", workSpaceName, workSetName));
                }
                else
                {
                    msApp.CadInputQueue.SendKeyin(string.Format("BelretecSetMSWorkset RUNEX \"{0}\" \"{1}\"", workSpaceName, workSetName));
                }
            }
            else
            {
                msApp.CadInputQueue.SendKeyin(string.Format("BelretecSetMSWorkset RUNEX"));
            }
        }
    }
}
