/*
 * Declares a 47-byte (0x2F) UnsafeValueType native C++ class whose only field is private.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x2f)]
internal struct NativeBlock47
{
    private long data;
}
