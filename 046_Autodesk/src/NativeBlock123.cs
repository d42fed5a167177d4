/*
 * Gives a native block 123 bytes (0x7B), marked UnsafeValueType, with one private long at its
 * start.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x7b)]
internal struct NativeBlock123
{
    private long data;
}
