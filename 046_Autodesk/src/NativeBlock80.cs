/*
 * Reserves 80 bytes as an UnsafeValueType native C++ class with one declared long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=80)]
internal struct NativeBlock80
{
    private long data;
}
