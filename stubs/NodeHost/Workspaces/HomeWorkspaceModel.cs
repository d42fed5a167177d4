// Stand-in for the visual-programming host: the graph opened to run (with its engine and the trace data it starts from).
using System;
using System.Collections.Generic;
using Dynamo.Engine;
using Dynamo.Models;
using ProtoCore;

namespace Dynamo.Graph.Workspaces
{
    public class HomeWorkspaceModel : WorkspaceModel
    {
        public HomeWorkspaceModel()
        {
            EngineController = new EngineController();
        }

        public EngineController EngineController { get; private set; }

        public RunSettings RunSettings { get; } = new RunSettings();

        /// <summary>
        /// Trace data read from outside (a graph file or a drawing) that the nodes start from on the
        /// next run; it is handed to the engine when that run starts, then cleared.
        /// </summary>
        public IEnumerable<KeyValuePair<Guid, List<CallSite.RawTraceData>>> PreloadedTraceData { get; set; }

        /// <summary>Runs the graph: every node in order, through <see cref="GraphRunner"/>.</summary>
        public void Run()
        {
            if (PreloadedTraceData != null)
            {
                EngineController.LiveRunnerRuntimeCore.RuntimeData.SetTraceDataForNodes(PreloadedTraceData);
                PreloadedTraceData = null;
            }
            GraphRunner.Run(this);
        }

        public override void Dispose()
        {
            base.Dispose();
            EngineController = null;
        }
    }
}
