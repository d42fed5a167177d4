// Stand-in for the visual-programming host's engine: the compile-side core of a graph.
namespace ProtoCore
{
    public class Core
    {
        public Core(RuntimeCore runtimeCore)
        {
            RuntimeCore = runtimeCore;
        }

        public RuntimeCore RuntimeCore { get; }
    }
}
