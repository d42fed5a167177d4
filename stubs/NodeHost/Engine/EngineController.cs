// Stand-in for the visual-programming host: the engine a workspace runs on.
using ProtoCore;

namespace Dynamo.Engine
{
    public class EngineController
    {
        public EngineController()
        {
            LiveRunnerRuntimeCore = new RuntimeCore();
            LiveRunnerCore = new ProtoCore.Core(LiveRunnerRuntimeCore);
        }

        public ProtoCore.Core LiveRunnerCore { get; }

        public RuntimeCore LiveRunnerRuntimeCore { get; }
    }
}
