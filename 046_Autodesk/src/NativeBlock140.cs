/*
 * Reserves 140 bytes (0x8C) as an UnsafeValueType native C++ class with no accessible members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x8c)]
internal struct NativeBlock140
{
    private long data;
}
