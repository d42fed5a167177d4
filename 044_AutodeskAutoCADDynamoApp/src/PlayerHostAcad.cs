using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using DynamoPlayer;
using Dynamo.Models;
using Dynamo.Graph.Nodes;
using static Dynamo.Models.DynamoModel;
using CoreNodeModels;

namespace Autodesk.AutoCAD.DynamoApp
{
    /// <summary>
    ///     This class interfaces all player/manifest commands with Dynamo's API. Used by Dynamo for AutoCAD's Player.
    /// </summary>
    ///
    internal class PlayerHostAcad : PlayerHostDynamo
    {
        private Document DynamoModelDocument { get; set; }

        public DynamoStartOrRestartEvent DynamoStartOrRestartEvent { get; set; }

        /// <summary>
        /// The idle and document-activated hooks are never removed, so they live as long as the
        /// AutoCAD session.
        /// </summary>
        public PlayerHostAcad(DynamoModel dynamoModel, IDynamoPlayerLogger<PlayerHostDynamo> logger) : base(dynamoModel, logger)
        {
            // register events
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += this.OnAcadIdle;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentActivated += this.OnAcadDocumentActivated;
            DynamoStartOrRestartEvent = new DynamoStartOrRestartEvent(this);
        }

      private void OnAcadDocumentActivated(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            if (sender == null || e == null || e.Document == null) { return; }
            SendDocumentName(e.Document.Name);
        }

        /// <summary>
        ///     Executes the input node.
        /// </summary>
        ///
        /// <param name="node"></param>
        ///
        public override void ExecuteNode(NodeModel node)
        {
            // Only nodes that are both input nodes and marked as inputs are handled, and only
            // entity or point selections that can currently select.
            if (!node.IsInputNode || !node.IsSetAsInput) { return; }

            if (node is SelectionBase<Entity, Autodesk.AutoCAD.DatabaseServices.Entity> entitySelection
                 && entitySelection.CanSelect)
            {
                entitySelection.Select(null);
            }
            else if (node is SelectionBase<Autodesk.AutoCAD.Geometry.Point3d, Autodesk.AutoCAD.Geometry.Point3d> pointSelection
                  && pointSelection.CanSelect)
            {
                pointSelection.Select(null);
            }
        }

        /// <summary>
        /// A restart is required whenever no document has been recorded, no document is active, or
        /// the active document differs from the one the model was prepared for.
        /// </summary>
        private bool DocumentContextRequiresModelRestart()
        {
            bool docContextAlreadyAccountedFor =
                DynamoModelDocument != null && Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument != null && DynamoModelDocument.Equals(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
            if (!docContextAlreadyAccountedFor)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Called through the synchronization context of the AutoCAD document.
        /// </summary>
        ///
        public void ExecuteNextPlayerItem()
        {
            if (this.HasActionWaiting())
            {

                var state = GetDynamoModelState();
                var requiresShowUI = ActionRequiresUI;

                // In START state, the action runs directly only when the document is unchanged and
                // no UI is requested; otherwise a restart is queued. A SHUTDOWN state always
                // queues a restart.
                switch (state)
                {
                    case DynamoModelState.START:
                        // if in 'add trigger' mode or in the middle of a listen cycle, user requires dynamo ui editor window during trigger construction
                        // Open dynamo window if manifest asks for a new file to be opened, script execution with a new document context or UI requested
                        if (DocumentContextRequiresModelRestart() || requiresShowUI)
                        {
                            DynamoStartOrRestartEvent.Raise(requiresShowUI);
                        }
                        else
                        {
                            RunAction();
                        }
                        break;

                    case DynamoModelState.SHUTDOWN:
                        DynamoStartOrRestartEvent.Raise(requiresShowUI);
                        break;

                    case DynamoModelState.RUNNER:
                        if (DocumentContextRequiresModelRestart() || requiresShowUI)
                        {
                            DynamoStartOrRestartEvent.Raise(requiresShowUI);
                        }
                        else
                        {
                            RunAction();
                        }
                        break;

                    default:
                        Dynamo.Logging.LogMessage.Error("Unknown dynamo model state ");
                        break;
                }
            }
        }

        /// <summary>
        ///     Updates the references to the dynamo model and view model to the latest references in case a reference changes.
        /// </summary>
        private void UpdateDynamoModel()
        {
            DynamoModel = AcDynamoRuntime.DynamoModel;
            DynamoViewModel = AcDynamoRuntime.ViewModel;
        }

        /// <summary>
        ///     Executes an action if any are waiting, otherwise returns.
        ///     Used as the event handler for Idle events registered with AutoCAD.
        /// </summary>
        ///
        private void OnAcadIdle(object sender, EventArgs e)
        {
            // The references are refreshed on every idle, because a restart replaces the runtime's
            // model and view model.
            UpdateDynamoModel();
            if (!HasAction()) { return; }

            // Device event raise, if the action in the parent process
            // has not been reset yet, we let the act process through 
            // the child process check the action, which has been set 
            // already, so that the commands execution can progress.
            RaiseExecutionEvent();

            if (MustWaitForNextOnIddle())
            {
                return;
            }

            // After removing the executing item, look for next item
            // in the queue.
            RemovePlayerItemInProgress();

            // Remove current waiting action if there are no open documents
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument == null)
            {
                RemoveWaitingAction();
            }

            ExecuteNextPlayerItem();

            // Restart the model after we are finished processing all the events.
            if (this.DynamoStartOrRestartEvent.Raised)
            {
                this.DynamoStartOrRestartEvent.Execute();
            }
        }

        private bool MustWaitForNextOnIddle()
        {
            // Wait for the busy model to finish, which 
            // should occur with the next idle event.
            if (GetDynamoModelState() != DynamoModelState.SHUTDOWN && IsDynamoModelBusy())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Wakes up the host so it resumes execution of the manifest executor.
        /// </summary>
        protected override void RaiseExecutionEvent()
        {
            DynamoPlayerAppProcess.WakeUpHost();
        }

        /// <summary>
        ///     Prepares Dynamo's model before restarting the model for subsequent processing. If 'showUI' is false, we know
        ///     that the model will be run automatically without any interaction by the user and that a UI SHOULD NOT be shown.
        /// </summary>
        ///
        /// <param name="showUI"> Only show Dynamo UI if true. </param>
        ///
        public void PrepareDynamoModelForExecution(bool showUI)
        {
            // The model-shutdown flag is always set, so a runner model is shut down and recreated
            // with the requested UI mode instead of being reused.
            DynamoCommandData dynCommandData = new DynamoCommandData();
            dynCommandData.JournalData = new Dictionary<string, string>();
            dynCommandData.JournalData.Add(JournalKeys.ModelShutDownKey, "true");
            if (showUI)
            {
                dynCommandData.JournalData.Add(JournalKeys.ShowUiKey, "true");
            }
            else
            {
                dynCommandData.JournalData.Add(JournalKeys.ShowUiKey, "false");
            }

            // Need to reset current document
            DynamoModelDocument = null;
            // The document is recorded before Execute, so the next restart check compares against
            // the document this model was built for.
            DynamoModelDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            AcadDynamoPlayer.Execute(dynCommandData);

            // Device event raise, if the action in the parent process
            // has not been reset yet, we let the act process through 
            // the child process check the action, which has been set 
            // already, so that the commands execution can progress.
            RaiseExecutionEvent();
        }
    }
}
