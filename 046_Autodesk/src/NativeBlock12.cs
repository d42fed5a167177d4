/*
 * Reserves 12 bytes of native C++ class layout around a single private int field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=12), NativeCppClass]
internal struct NativeBlock12
{
    private int data;
}
