// Stand-in for the visual-programming host's engine: the compiled program of a graph run.
namespace ProtoCore.DSASM
{
    public class Executable
    {
    }
}
