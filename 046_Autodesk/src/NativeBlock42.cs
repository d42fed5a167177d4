/*
 * Declares a 42-byte (0x2A) UnsafeValueType native layout padded out from one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x2a)]
internal struct NativeBlock42
{
    private long data;
}
