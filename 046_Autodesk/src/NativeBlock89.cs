/*
 * Declares an 89-byte (0x59) UnsafeValueType native C++ class exposing no managed members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x59)]
internal struct NativeBlock89
{
    private long data;
}
