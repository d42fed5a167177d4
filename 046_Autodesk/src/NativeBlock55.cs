/*
 * Reserves 55 bytes (0x37) as an UnsafeValueType native C++ class with no accessible members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x37)]
internal struct NativeBlock55
{
    private long data;
}
