/*
 * Adapts the node host's model to the drawing program. It forwards workspace additions and the
 * start and end of each evaluation to TraceData, keeps DynamicUpdateLogic off while a graph runs,
 * and relays document manager events as DocumentEvent values. The constructor subscribes to the
 * document manager, and the ShutdownCompleted handler removes those subscriptions, so a shut-down
 * model hears no more document events. Service mode or a player run makes TraceData treat runs as
 * the player's.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Dynamo.Graph.Workspaces;
using Dynamo.Models;

namespace Autodesk.AutoCAD.DynamoApp
{
    /// <summary>
    /// The node host's model inside the drawing program: it hands the graph's runs to the binding
    /// data (trace data kept in the drawing) and tells nodes about document changes.
    /// </summary>
    public class AcDynamoModel : DynamoModel
    {
        public enum DocumentEventType
        {
            DocumentActivated,
            DocumentToBeDeactivated,
            DefaultDocumentChanged,
            DocumentToBeDestroyed
        }

        public AcDynamoModel(bool isServiceMode)
        {
            IsServiceMode = isServiceMode;
            WorkspaceAdded += OnWorkspaceAdded;
            var documents = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            documents.DocumentActivated += OnDocumentActivated;
            documents.DocumentToBeDeactivated += OnDocumentToBeDeactivated;
            documents.DocumentToBeDestroyed += OnDocumentToBeDestroyed;
            ShutdownCompleted += model =>
            {
                documents.DocumentActivated -= OnDocumentActivated;
                documents.DocumentToBeDeactivated -= OnDocumentToBeDeactivated;
                documents.DocumentToBeDestroyed -= OnDocumentToBeDestroyed;
            };
        }

        public event Action<DocumentEventType> DocumentEvent;

        /// <summary>Whether runs count as the player's (headless) for where binding data is kept.</summary>
        private bool RunFromPlayer => IsServiceMode || AcDynamoRuntime.RunScriptFromPlayer;

        private void OnWorkspaceAdded(Dynamo.Graph.Workspaces.WorkspaceModel workspace)
        {
            if (workspace is HomeWorkspaceModel home)
                TraceData.OnWorkspaceAdded(home, RunFromPlayer);
        }

        protected override void OnEvaluationStarted(HomeWorkspaceModel workspace)
        {
            // Dynamic updates are off for the length of the run and are switched back on only in
            // OnEvaluationCompleted.
            DynamicUpdateLogic.Instance.Available = false;
            // The run works on the document active when it starts, even if another becomes active meanwhile.
            DocumentContext.StartupDocument = DocumentContext.StartupDocument;
            TraceData.OnEvaluationStarted(workspace, RunFromPlayer);
            base.OnEvaluationStarted(workspace);
        }

        protected override void OnEvaluationCompleted(HomeWorkspaceModel workspace, EvaluationCompletedEventArgs e)
        {
            TraceData.OnEvaluationCompleted(workspace, RunFromPlayer);
            // Turned back on only for automatic runs outside service mode; a run of any other
            // type, or any run in service mode, leaves dynamic updates off.
            DynamicUpdateLogic.Instance.Available = !IsServiceMode && workspace.RunSettings.RunType == RunType.Automatic;
            base.OnEvaluationCompleted(workspace, e);
        }

        private void OnDocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            DocumentEvent?.Invoke(DocumentEventType.DocumentActivated);
            // DocumentActivated is always raised. DefaultDocumentChanged follows only when a
            // non-null document other than the current StartupDocument becomes active, and only
            // after StartupDocument has been moved to it.
            if (e.Document != null && !e.Document.Equals(DocumentContext.StartupDocument))
            {
                DocumentContext.StartupDocument = e.Document;
                DocumentEvent?.Invoke(DocumentEventType.DefaultDocumentChanged);
            }
        }

        private void OnDocumentToBeDeactivated(object sender, DocumentCollectionEventArgs e) => DocumentEvent?.Invoke(DocumentEventType.DocumentToBeDeactivated);

        private void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // Dispose stays disabled while listeners handle the document's destruction, and the
            // finally block re-enables it even if a listener throws.
            DisposeLogic.DisableDispose = true;
            try
            {
                DocumentEvent?.Invoke(DocumentEventType.DocumentToBeDestroyed);
            }
            finally
            {
                DisposeLogic.DisableDispose = false;
            }
        }
    }
}
