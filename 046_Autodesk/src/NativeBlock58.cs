/*
 * Declares a 58-byte (0x3A) UnsafeValueType native class built over one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x3a)]
internal struct NativeBlock58
{
    private long data;
}
