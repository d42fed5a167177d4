// Stand-in for the visual-programming host's engine: the operators of the output script.
namespace ProtoCore.DSASM
{
    public enum Operator
    {
        assign,
        add,
        sub,
        mul,
        div,
        mod,
        eq,
        nq,
        lt,
        gt,
        le,
        ge,
        and,
        or
    }
}
