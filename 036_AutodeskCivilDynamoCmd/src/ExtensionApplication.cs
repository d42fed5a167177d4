/*
 * Serves as the host's extension entry point. Load and unload are forwarded to AeccDynamoRuntime.
 * The class also defines the AeccRunDynamoScript command. That command asks the user for a local
 * .dyn file in the active document and runs it through the Dynamo runtime, writing progress,
 * warnings or the failure message to the command line. It then records a timing waypoint. It
 * refuses to run while Dynamo has already been started.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DynamoCmd.Resources;
using Autodesk.Civil.Internal;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

#nullable disable
namespace Autodesk.Civil.DynamoCmd;

public class ExtensionApplication : IExtensionApplication
{
  public void Initialize() => AeccDynamoRuntime.Initialize();

  public void Terminate() => AeccDynamoRuntime.Terminate();

  [CommandMethod("AeccRunDynamoScript", CommandFlags.Redraw)]
  public static void RunDynamoScript()
  {
    // When this is true the command only prints a message and nothing is run or timed.
    if (AcDynamoRuntime.DynamoStarted)
    {
      AcDynamoRuntime.WriteLine(Autodesk.Civil.DynamoCmd.Resources.Resources.SCRIPT_NOT_RUN_FOR_DYNAMO_STARTED);
    }
    else
    {
      Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
      // With no active document the command ends silently.
      if (mdiActiveDocument == null)
        return;
      // AllowUrls and TransferRemoteFiles are both false, so the dialog yields local file paths
      // only.
      PromptOpenFileOptions promptOpenFileOptions = new PromptOpenFileOptions(Autodesk.Civil.DynamoCmd.Resources.Resources.OPEN_SCRIPT_FILE_PROMPT_MESSAGE)
      {
        DialogCaption = Autodesk.Civil.DynamoCmd.Resources.Resources.OPEN_SCRIPT_FILE_DIALOG_TITLE,
        Filter = $"{Autodesk.Civil.DynamoCmd.Resources.Resources.OPEN_SCRIPT_FILE_FILTER_PREFIX_DYNAMO_SCRIPT_FILES}|*.dyn",
        AllowUrls = false,
        TransferRemoteFiles = false
      };
      PromptFileNameResult fileNameForOpen = mdiActiveDocument.Editor.GetFileNameForOpen(promptOpenFileOptions);
      // A cancelled prompt, or any status other than OK, ends the command with no message.
      if (fileNameForOpen.Status != PromptStatus.OK)
        return;
      string executeScriptName = fileNameForOpen.StringResult;
      // A missing file is reported and no waypoint is recorded.
      if (File.Exists(executeScriptName))
      {
        // The timing covers the whole RunDynamoAction call, including runs that throw.
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        try
        {
          AcDynamoRuntime.RunDynamoAction(() =>
          {
            // The dialog filter does not stop a typed name with another extension. Such a file is
            // skipped here without a message, yet the run is still timed and a waypoint is still
            // recorded.
            if (!executeScriptName.EndsWith(".dyn", StringComparison.InvariantCultureIgnoreCase))
              return;
            AcDynamoRuntime.RunDynamoScript(executeScriptName);
          }, () => AcDynamoRuntime.WriteLine(Autodesk.Civil.DynamoCmd.Resources.Resources.SCRIPT_IS_RUNNING), warnings =>
          {
            AcDynamoRuntime.WriteLine(Autodesk.Civil.DynamoCmd.Resources.Resources.RUNNING_FINISHED);
            AcDynamoRuntime.WriteLine(string.Format(Autodesk.Civil.DynamoCmd.Resources.Resources.SCRIPT_RUN_RESULT_WITH_WARNING, warnings.Count));
            // Each warning goes on its own line, indented by a tab, after a line that gives the
            // warning count.
            foreach (string warning in warnings)
              AcDynamoRuntime.WriteLine("\t" + warning);
          }, null);
        }
        catch (System.Exception ex)
        {
          // Only the exception message is shown. Execution then falls through, so the waypoint is
          // still recorded for a failed run.
          AcDynamoRuntime.WriteLine(string.Format(Autodesk.Civil.DynamoCmd.Resources.Resources.FAILED_TO_RUN_SCRIPT, ex.Message));
        }
        stopwatch.Stop();
        AdpWaypoint waypoint = new AdpWaypoint("CIV3D.RunDynamoScript");
        // Elapsed seconds, for example 2.5, are turned into text with the current culture's number
        // format.
        waypoint.addAttribute("TimeSpan", stopwatch.Elapsed.TotalSeconds.ToString(), false);
        waypoint.addAttribute("DynamoVersion", AcDynamoRuntime.Version, false);
        waypoint.addAttribute("HostVersion", AcDynamoRuntime.HostVersion, false);
        // The waypoint is sent only after all three attributes have been added.
        waypoint.reached();
      }
      else
        AcDynamoRuntime.WriteLine(Autodesk.Civil.DynamoCmd.Resources.Resources.SCRIPT_FILE_DOES_NOT_EXIST);
    }
  }
}
