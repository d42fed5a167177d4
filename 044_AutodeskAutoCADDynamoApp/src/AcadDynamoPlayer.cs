/*
 * Starts Dynamo for the player and acts on journal-style command data, a string map whose keys say
 * whether to show the editor, shut down a running model, open a .dyn path, set input node values
 * and force a run. Execute chooses by AcDynamoRuntime.DynamoState. A RUNNER model is shut down
 * when the UI or a shutdown is requested and is otherwise reused. An OPEN model is always reused.
 * In any other case a model is created, with or without an editor window, and
 * TryOpenAndExecuteWorkspaceInCommandData then applies the data. Usage waypoints are recorded at
 * launch, after opening and when evaluation completes, and the opened and closed callbacks live in
 * static events that Launch sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Exception = System.Exception;
using Autodesk.Civil.Internal;
using Autodesk.AutoCAD.DynamoApp;
using Dynamo.Models;
using CoreNodeModels;
using Newtonsoft.Json;
using DynamoPlayer;

namespace Autodesk.AutoCAD.DynamoApp
{    
/// <summary>
/// Holds the key/value map that the journal checks read. JournalData may be null, and the lookups
/// in AcadDynamoPlayer treat a null map as if every key were absent.
/// </summary>
internal class DynamoCommandData
    {
        /// <summary>
        /// Values are strings, and boolean entries are read with Boolean.TryParse, so "true" and
        /// "True" count as true and any other text counts as false.
        /// </summary>
        public IDictionary<string, string> JournalData { get; set; }

        /// <summary>
        /// Need empty data structure for de-serialize
        /// </summary>
        public DynamoCommandData() { }

        public DynamoCommandData(IDictionary<string, string> commandData)
        {
            this.JournalData = commandData;
        }
    }

    /// <summary>
    /// These are keys into DynamoCommandData.JournalData. Flag keys hold "true" or "false" strings,
    /// DynPathKey holds a file path, and ModelNodesInfo holds a JSON list of node entries.
    /// </summary>
    internal static class JournalKeys
    {
        public static readonly string ShowUiKey = "dynShowUI";          // Key to identify if it should open DynamoEditor
        public static readonly string AutomationModeKey = "dynAutomation";  // Key to identify if running in automation mode
        public static readonly string DynPathKey = "dynPath";   // Key to identify the dyn file path
        public static readonly string DynPathExecuteKey = "dynPathExecute"; // Key to identify if it should run the dyn
        public static readonly string ForceManualRunKey = "dynForceManualRun"; // Key to identify if Automatic run is disable. means run mode is manual
        public static readonly string ModelShutDownKey = "dynModelShutDown"; // Key to identify if Dynamo's model is open the save should be shutDown.
        public static readonly string DynPathCheckExisting = "dynPathCheckExisting"; // Key to identify if dyn path should checked if it versus existing
        public static readonly string ModelNodesInfo = "dynModelNodesInfo"; // Key to identify Model nodes new input values 
    }

    /// <summary>
    /// Each object in the ModelNodesInfo JSON list must carry all three of these keys, or that
    /// entry is skipped.
    /// </summary>
    internal static class JournalNodeKeys
    {
        public static readonly string Id = "Id";
        public static readonly string Name = "Name";
        public static readonly string Value = "Value";
    }

    internal class AcadDynamoPlayer
    {        
        /// <summary>
        /// Launch subscribes a callback only while the event is still empty, so the first non-null
        /// callback is kept and callbacks passed by later launches are ignored.
        /// </summary>
        private static event System.Action DynamoOpened;
        private static event System.Action DynamoClosed; 

        internal static void Launch(
            string hostname, 
            string samplepath,
            string helplink,
            string releaseVer,
            bool asPlayer,
            System.Action playeropened, 
            System.Action playerclosed,
            System.Action dynamoopened,
            System.Action dynamoclosed)
        {
            // The player is started before the callbacks are registered. PlayerEntryPoint.Execute
            // may return without launching anything, but the registration below still runs on
            // every call.
            PlayerEntryPoint.Execute(hostname, samplepath, helplink, releaseVer, asPlayer, playeropened ,playerclosed);
            if (DynamoOpened == null)
            {
                DynamoOpened += dynamoopened;
            }

            if (DynamoClosed == null)
            {
                DynamoClosed += dynamoclosed;
            }
        }


        /// <summary>
        /// This overload defaults to false, so a flag that is missing counts as off.
        /// </summary>
        private static bool CheckJournalForKey(DynamoCommandData commandData, string key)
        {
            return CheckJournalForKey(commandData, key, false);
        }

        /// <summary>
        /// The method returns defaultReturn when the map is null or the key is absent. When the key
        /// is present, TryParse sets returnValue to false on bad text, so the default is lost. For
        /// example, with defaultReturn true, a missing ShowUiKey gives true, while a ShowUiKey of
        /// "yes" gives false.
        /// </summary>
        private static bool CheckJournalForKey(DynamoCommandData commandData, string key, bool defaultReturn)
        {
            bool returnValue = defaultReturn;

            if (commandData.JournalData == null)
            {
                return defaultReturn;
            }

            if (commandData.JournalData.ContainsKey(key))
            {
                Boolean.TryParse(commandData.JournalData[key], out returnValue);
            }

            return returnValue;
        }


        /// <summary>
        /// If valid file path, run it, otherwise run current workspace.
        /// </summary>
        /// <param name="commandData">command data</param>
        private static void TryOpenAndExecuteWorkspaceInCommandData(DynamoCommandData commandData)
        {
            if (commandData.JournalData == null)
            {
                return;
            }

            // Nothing below runs without a dyn path. That covers opening the file, setting node
            // values, forcing a run and recording waypoints, so data without DynPathKey makes this
            // method do nothing.
            if (commandData.JournalData.ContainsKey(JournalKeys.DynPathKey))
            {
                // try open and run
                bool isAutomaticRun = CheckJournalForKey(commandData, JournalKeys.ForceManualRunKey);
                bool isWorkspaceAlreadyOpen = false;

                // When DynPathCheckExisting is true and the current workspace file matches the
                // path, ignoring case, the file is not reopened. Node values and a forced run are
                // still applied to the open graph.
                if (CheckJournalForKey(commandData, JournalKeys.DynPathCheckExisting)
                    && AcDynamoRuntime.DynamoModel.CurrentWorkspace.FileName.Equals(commandData.JournalData[JournalKeys.DynPathKey], StringComparison.OrdinalIgnoreCase))
                {
                    isWorkspaceAlreadyOpen = true;
                }

                // try to open
                if (!isWorkspaceAlreadyOpen)
                {
                    // In RUNNER state the file is opened directly through the model. Otherwise it
                    // goes through the view model's OpenIfSavedCommand, and the start page is
                    // hidden. The RunScriptFromPlayer flag is raised only for the duration of the
                    // open, and the finally block clears it even when a bad path throws and the
                    // exception is swallowed.
                    if (AcDynamoRuntime.DynamoState == AcDynamoRuntime.DynamoModelState.RUNNER)
                    {
                        try
                        {
                            AcDynamoRuntime.RunScriptFromPlayer = true;
                            AcDynamoRuntime.DynamoModel.OpenFileFromPath(commandData.JournalData[JournalKeys.DynPathKey], isAutomaticRun);
                            AcDynamoRuntime.RunScriptFromPlayer = false;
                        }
                        catch (Exception)
                        {
                            // Invalid file path will throw, do nothing
                        }
                        finally
                        {
                            AcDynamoRuntime.RunScriptFromPlayer = false;
                        }
                    }
                    else
                    {
                        AcDynamoRuntime.ViewModel.OpenIfSavedCommand.Execute(new Dynamo.Models.DynamoModel.OpenFileCommand(commandData.JournalData[JournalKeys.DynPathKey], isAutomaticRun));
                        AcDynamoRuntime.ViewModel.ShowStartPage = false;
                    }
                }

                // Collect dynamo data
                AcDynamoRuntime.DynamoModel.EvaluationCompleted += DynamoModel_EvaluationCompleted;
                // The EvaluationCompleted handler subscribed just above reports the next
                // evaluation's outcome and then removes itself. This waypoint records what the
                // launch asked for and is sent once at the end of this block.
                var waypoint = new AdpWaypoint("CIV3D.LaunchDynamoPlayer");
                if (commandData.JournalData.ContainsKey(JournalKeys.ModelNodesInfo))
                {
                    try
                    {
                        // The JSON is expected to be a list of string-valued objects, for example
                        // [{"Id":"abc","Name":"x","Value":"5"}]. The empty catch swallows any
                        // parse or command failure, and entries already applied before the failure
                        // stay applied.
                        var openedModelNodeInput = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(commandData.JournalData[JournalKeys.ModelNodesInfo]);
                        if (openedModelNodeInput != null)
                        {
                            // ParameterCount counts every entry in the list, including entries
                            // skipped below for missing keys.
                            waypoint.addAttribute("CheckParameters", 1);
                            waypoint.addAttribute("ParameterCount", openedModelNodeInput.Count);

                            // set input nodes values
                            foreach (var iNode in openedModelNodeInput)
                            {
                                // Each complete entry becomes an UpdateModelValueCommand run
                                // through the model. These commands run before the optional forced
                                // run, so the run sees the new values.
                                if (iNode.ContainsKey(JournalNodeKeys.Id) && iNode.ContainsKey(JournalNodeKeys.Name) && iNode.ContainsKey(JournalNodeKeys.Value))
                                {
                                    DynamoModel.UpdateModelValueCommand cmd = new DynamoModel.UpdateModelValueCommand(iNode[JournalNodeKeys.Id],
                                        iNode[JournalNodeKeys.Name], iNode[JournalNodeKeys.Value]);
                                    AcDynamoRuntime.DynamoModel.ExecuteCommand(cmd);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (commandData.JournalData.ContainsKey(JournalKeys.DynPathExecuteKey))
                {
                    bool executeOpenedFile = false;
                    // An absent or unparseable DynPathExecuteKey means no forced run.
                    Boolean.TryParse(commandData.JournalData[JournalKeys.DynPathExecuteKey], out executeOpenedFile);
                    if (executeOpenedFile)
                    {
                        // run through the command, in case automated process needs to have the boolean set.
                        try
                        {
                            AcDynamoRuntime.RunScriptFromPlayer = true;
                            // The run goes through ExecuteCommand with RunScriptFromPlayer raised.
                            // The finally block clears the flag even if the command throws.
                            AcDynamoRuntime.DynamoModel.ExecuteCommand(new DynamoModel.ForceRunCancelCommand(false, false));
                            AcDynamoRuntime.RunScriptFromPlayer = false;
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            AcDynamoRuntime.RunScriptFromPlayer = false;
                        }

                        // This attribute is added even when the run threw, because the catch
                        // swallows the exception.
                        waypoint.addAttribute("RunScript", 1);
                    }
                }
                waypoint.reached();
            }
        }

        /// <summary>
        /// The handler copies the runtime's current warnings and records either a warning count or
        /// a clean run. It then unsubscribes, so each subscription reports only one evaluation.
        /// </summary>
        private static void DynamoModel_EvaluationCompleted(object sender, Dynamo.Models.EvaluationCompletedEventArgs e)
        {
            var waypoint = new AdpWaypoint("CIV3D.LaunchDynamoPlayer");
            List<ProtoCore.Runtime.WarningEntry> warnings = new List<ProtoCore.Runtime.WarningEntry>(AcDynamoRuntime.DynamoModel.EngineController.LiveRunnerRuntimeCore.RuntimeStatus.Warnings);
            if (warnings.Count > 0)
            {
                waypoint.addAttribute("RunCompletedWithWarning", 1);
                waypoint.addAttribute("WarningCount", warnings.Count);
            }
            else
            {
                waypoint.addAttribute("RunCompletedWithoutWarning", 1);
            }
            waypoint.reached();
            AcDynamoRuntime.DynamoModel.EvaluationCompleted -= DynamoModel_EvaluationCompleted;
        }

        /// <summary>
        /// Example: PrepareDynamoModelForExecution passes ModelShutDownKey "true" and ShowUiKey
        /// "false". In RUNNER state the model is shut down and the state becomes SHUTDOWN. Because
        /// the state is not OPEN and ShowUi is false, a windowless model is then created and the
        /// state set to RUNNER. TryOpenAndExecuteWorkspaceInCommandData then finds no DynPathKey
        /// and returns.
        /// </summary>
        internal static void Execute(DynamoCommandData commandData)
        {
            if (AcDynamoRuntime.DynamoState == AcDynamoRuntime.DynamoModelState.RUNNER)
            {
                // ShowUiKey defaults to true here, so command data that omits it shuts down a
                // RUNNER model and opens the editor instead.
                if (CheckJournalForKey(commandData, JournalKeys.ShowUiKey, true)
                    || CheckJournalForKey(commandData, JournalKeys.ModelShutDownKey))
                {
                    // new dynamo model open will run, but command's showui are conflicted.
                    // this will help avoid that session.
                    AcDynamoRuntime.DynamoModel.ShutDown(false);
                    AcDynamoRuntime.DynamoState = AcDynamoRuntime.DynamoModelState.SHUTDOWN;
                }
                else
                {
                    TryOpenAndExecuteWorkspaceInCommandData(commandData);
                    return;
                }
            }

            // An already open editor model is reused whatever ShowUiKey says.
            if (AcDynamoRuntime.DynamoState == AcDynamoRuntime.DynamoModelState.OPEN)
            {
                TryOpenAndExecuteWorkspaceInCommandData(commandData);
                return;
            }

            if (CheckJournalForKey(commandData, JournalKeys.ShowUiKey, true))
            {
                // This branch builds the model with a UI and shows the core view as a modeless
                // AutoCAD window. It marks the state OPEN and raises DynamoOpened. Subscribing to
                // ShutdownCompleted makes closing this model raise DynamoClosed.
                AcDynamo.Instance.CreateDynamo(false);
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModelessWindow(AcDynamo.Instance.CreateCoreView(AcDynamoRuntime.ViewModel));

                AcDynamoRuntime.DynamoState = AcDynamoRuntime.DynamoModelState.OPEN;
                if (DynamoOpened != null)
                {
                    DynamoOpened();
                }
                AcDynamoRuntime.DynamoModel.ShutdownCompleted += DynamoModel_ShutdownCompleted;
                
                var waypoint = new AdpWaypoint("CIV3D.LaunchDynamoPlayer");
                waypoint.addAttribute("LaunchDynamoEditor", 1);               
                waypoint.reached();
            }
            else
            {     
                // This branch builds a windowless model for player use. The opened and closed
                // callbacks are not raised on this path.
                AcDynamo.Instance.CreateDynamo(true);

                AcDynamoRuntime.DynamoState = AcDynamoRuntime.DynamoModelState.RUNNER;

            }
            // Both newly created models then receive the same open, set-values and run handling.
            TryOpenAndExecuteWorkspaceInCommandData(commandData);
        }

        /// <summary>
        /// The handler raises DynamoClosed and removes itself, so each editor opening gets a single
        /// subscription.
        /// </summary>
        private static void DynamoModel_ShutdownCompleted(DynamoModel model)
        {
            if (DynamoClosed != null)
            {
                DynamoClosed();
            }
            AcDynamoRuntime.DynamoModel.ShutdownCompleted -= DynamoModel_ShutdownCompleted;
        }
    }
}
