// Stand-in for the civil layer: whether a subassembly parameter is read in, written out, or both.
namespace Autodesk.Civil.Runtime
{
    public enum ParamAccessType
    {
        None = 0,
        Input,
        Output,
        InputAndOutput,
    }
}
