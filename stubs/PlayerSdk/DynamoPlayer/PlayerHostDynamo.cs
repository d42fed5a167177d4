// Stand-in for the graph player's host SDK: the host side of the player (a queue of the player's requests run on the host's graph model).
using System.Collections.Generic;
using System.Linq;
using Dynamo.Graph.Nodes;
using Dynamo.Models;
using Dynamo.ViewModels;

namespace DynamoPlayer
{
    public abstract class PlayerHostDynamo
    {
        private readonly Queue<PlayerAction> waiting = new Queue<PlayerAction>();
        private PlayerAction inProgress;

        protected PlayerHostDynamo(DynamoModel dynamoModel, IDynamoPlayerLogger<PlayerHostDynamo> logger)
        {
            DynamoModel = dynamoModel;
            Logger = logger;
        }

        public DynamoModel DynamoModel { get; set; }

        public DynamoViewModel DynamoViewModel { get; set; }

        public PlayerAppProcess AppProcess { get; set; }

        protected IDynamoPlayerLogger<PlayerHostDynamo> Logger { get; }

        /// <summary>The document name last sent to the player.</summary>
        public string DocumentName { get; private set; }

        public void QueueAction(PlayerAction action)
        {
            lock (waiting)
                waiting.Enqueue(action);
            RaiseExecutionEvent();
        }

        public bool HasActionWaiting()
        {
            lock (waiting)
                return waiting.Count > 0;
        }

        public bool HasAction() => HasActionWaiting() || inProgress != null;

        protected bool ActionRequiresUI
        {
            get
            {
                lock (waiting)
                    return waiting.Count > 0 && waiting.Peek().ShowUI;
            }
        }

        public DynamoModelState GetDynamoModelState()
        {
            if (DynamoModel == null || DynamoModel.ShutdownRequested)
                return DynamoModelState.SHUTDOWN;
            return DynamoModel.IsServiceMode ? DynamoModelState.RUNNER : DynamoModelState.START;
        }

        public bool IsDynamoModelBusy() => DynamoModel != null && DynamoModel.IsEvaluating;

        /// <summary>Runs the next waiting request on the model: open its graph, set its inputs, run it.</summary>
        public void RunAction()
        {
            lock (waiting)
            {
                if (waiting.Count == 0)
                    return;
                inProgress = waiting.Dequeue();
            }
            DynamoModel.ExecuteCommand(new DynamoModel.OpenFileCommand(inProgress.GraphPath, true));
            foreach (var input in inProgress.Inputs)
                DynamoModel.ExecuteCommand(new DynamoModel.UpdateModelValueCommand(input.Key, "Value", input.Value));
            foreach (var node in DynamoModel.CurrentWorkspace.Nodes.Where(n => n.IsSetAsInput).ToList())
                ExecuteNode(node);
            if (inProgress.Run)
                DynamoModel.ExecuteCommand(new DynamoModel.ForceRunCancelCommand(false, false));
        }

        public void RemovePlayerItemInProgress() => inProgress = null;

        public void RemoveWaitingAction()
        {
            lock (waiting)
                if (waiting.Count > 0)
                    waiting.Dequeue();
        }

        public void SendDocumentName(string name)
        {
            DocumentName = name;
            Logger?.LogInfo("document " + name);
        }

        public virtual void HandleHostShutdown()
        {
            lock (waiting)
                waiting.Clear();
            inProgress = null;
            DynamoModel?.ShutDown(false);
        }

        /// <summary>Executes an input node that needs the host (a selection).</summary>
        public abstract void ExecuteNode(NodeModel node);

        /// <summary>Wakes the host up so it looks at the queue.</summary>
        protected abstract void RaiseExecutionEvent();
    }
}
