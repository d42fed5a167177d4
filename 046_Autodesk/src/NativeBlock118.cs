/*
 * Declares a 0x76-byte UnsafeValueType native block whose only declared field is one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x76)]
internal struct NativeBlock118
{
    private long data;
}
