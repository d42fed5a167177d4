// Stand-in for the visual-programming host's engine: the state of a graph's runs (call sites, warnings).
using ProtoCore.DSASM;

namespace ProtoCore
{
    public class RuntimeCore
    {
        public RuntimeData RuntimeData { get; } = new RuntimeData();

        public Executable DSExecutable { get; } = new Executable();

        public RuntimeStatus RuntimeStatus { get; } = new RuntimeStatus();
    }
}
