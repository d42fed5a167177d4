/*
 * Declares a 64-byte (0x40) UnsafeValueType native layout with one private long at its start.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x40)]
internal struct NativeBlock64
{
    private long data;
}
