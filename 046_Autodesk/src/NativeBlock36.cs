/*
 * Declares a 36-byte UnsafeValueType native C++ class; its declared field is a single private
 * long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x24)]
internal struct NativeBlock36
{
    private long data;
}
