/*
 * Defines an empty internal class with no members or state.
 */
namespace vc.cppcli.modopts
{
    internal class ThisPointer { }
}
