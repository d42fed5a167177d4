/*
 * Separate 28-byte native layout type with the same int field and size as NativeBlock28.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x1c)]
internal struct NativeBlock28B
{
    private int data;
}
