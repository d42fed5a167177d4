/*
 * Declares a 20-byte native C++ class layout holding one private int plus padding.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=20), NativeCppClass]
internal struct NativeBlock20
{
    private int data;
}
