/*
 * Reserves 112 bytes as an UnsafeValueType native C++ class; StructLayout pads beyond its long
 * field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x70)]
internal struct NativeBlock112
{
    private long data;
}
