/*
 * Reserves 101 bytes (0x65) of native layout marked UnsafeValueType, with one private long field
 * at its start.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x65)]
internal struct NativeBlock101
{
    private long data;
}
