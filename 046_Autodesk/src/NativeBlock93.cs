/*
 * Reserves 93 bytes (0x5D) as an UnsafeValueType native C++ class over one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size=0x5d)]
internal struct NativeBlock93
{
    private long data;
}
