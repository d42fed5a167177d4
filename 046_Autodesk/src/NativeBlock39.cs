/*
 * Gives a native block 39 bytes (0x27), flagged UnsafeValueType, with one private long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x27)]
internal struct NativeBlock39
{
    private long data;
}
