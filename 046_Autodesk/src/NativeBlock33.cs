/*
 * Reserves 33 bytes (0x21) as an UnsafeValueType native C++ class over one private long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x21)]
internal struct NativeBlock33
{
    private long data;
}
