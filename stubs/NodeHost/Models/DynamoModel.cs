// Stand-in for the visual-programming host: the host's model (the open graph, its runs, commands and shutdown).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dynamo.Engine;
using Dynamo.Graph.Nodes;
using Dynamo.Graph.Workspaces;

namespace Dynamo.Models
{
    public partial class DynamoModel : IDisposable
    {
        private HomeWorkspaceModel currentWorkspace;
        private bool running;

        public DynamoModel()
        {
            currentWorkspace = new HomeWorkspaceModel();
        }

        /// <summary>Whether the model runs without a view (a player or a command runs graphs).</summary>
        public bool IsServiceMode { get; set; }

        public WorkspaceModel CurrentWorkspace => currentWorkspace;

        /// <summary>
        /// Only the open graph is listed here, whereas the host's model also lists the custom-node
        /// workspaces it has opened.
        /// </summary>
        public IEnumerable<WorkspaceModel> Workspaces => new WorkspaceModel[] { currentWorkspace };

        public EngineController EngineController => currentWorkspace?.EngineController;

        public bool IsEvaluating => running;

        public bool ShutdownRequested { get; private set; }

        public event EventHandler<EventArgs> EvaluationStarted;

        public event EventHandler<EvaluationCompletedEventArgs> EvaluationCompleted;

        public event Action<WorkspaceModel> WorkspaceAdded;

        public event Action<WorkspaceModel> WorkspaceRemoved;

        public event DynamoModelHandler ShutdownStarted;

        public event DynamoModelHandler ShutdownCompleted;

        /// <summary>Opens a graph file as the home workspace; it runs at once unless the run is forced manual or the graph runs manually.</summary>
        public void OpenFileFromPath(string filePath, bool forceManualExecutionMode = false)
        {
            if (!File.Exists(filePath))
                throw new FileNotFoundException("Graph file not found.", filePath);
            var workspace = GraphRunner.Open(filePath);
            var old = currentWorkspace;
            if (old != null)
            {
                WorkspaceRemoved?.Invoke(old);
                old.Dispose();
            }
            currentWorkspace = workspace;
            foreach (var node in workspace.Nodes)
                node.Modified += OnNodeModified;
            WorkspaceAdded?.Invoke(workspace);
            if (!forceManualExecutionMode && workspace.RunSettings.RunType == RunType.Automatic)
                ForceRun();
        }

        private void OnNodeModified(NodeModel node)
        {
            if (!running && currentWorkspace.RunSettings.RunType == RunType.Automatic && currentWorkspace.RunSettings.RunEnabled)
                ForceRun();
        }

        /// <summary>Runs the home workspace now: EvaluationStarted, every node in order, EvaluationCompleted.</summary>
        public void ForceRun()
        {
            var workspace = currentWorkspace;
            if (workspace == null || running)
                return;
            running = true;
            Exception error = null;
            try
            {
                OnEvaluationStarted(workspace);
                workspace.Run();
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                running = false;
            }
            OnEvaluationCompleted(workspace, new EvaluationCompletedEventArgs(true, error));
        }

        protected virtual void OnEvaluationStarted(HomeWorkspaceModel workspace)
        {
            EvaluationStarted?.Invoke(workspace, EventArgs.Empty);
        }

        protected virtual void OnEvaluationCompleted(HomeWorkspaceModel workspace, EvaluationCompletedEventArgs e)
        {
            EvaluationCompleted?.Invoke(workspace, e);
        }

        public void ExecuteCommand(RecordableCommand command)
        {
            command?.Execute(this);
        }

        /// <summary>Shuts the model down; shutdownHost says whether the host program ends with it.</summary>
        public void ShutDown(bool shutdownHost)
        {
            if (ShutdownRequested)
                return;
            ShutdownRequested = true;
            ShutdownStarted?.Invoke(this);
            currentWorkspace?.Dispose();
            ShutdownCompleted?.Invoke(this);
        }

        public void Dispose()
        {
            ShutDown(false);
        }
    }
}
