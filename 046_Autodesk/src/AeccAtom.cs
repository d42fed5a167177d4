/*
 * Declares AeccAtom as a 4-byte native C++ class holding exactly one private int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass]
internal struct AeccAtom
{
    private int data;
}
