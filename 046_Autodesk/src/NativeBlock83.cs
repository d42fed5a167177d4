/*
 * Fixes a native block at 83 bytes (0x53), flagged UnsafeValueType, over a private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x53)]
internal struct NativeBlock83
{
    private long data;
}
