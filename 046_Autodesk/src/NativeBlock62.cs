/*
 * Reserves 62 bytes (0x3E) as an UnsafeValueType native C++ class holding a private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x3e)]
internal struct NativeBlock62
{
    private long data;
}
