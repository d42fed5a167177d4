/*
 * Reserves 40 bytes as an UnsafeValueType native C++ class exposing no members to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=40)]
internal struct NativeBlock40
{
    private long data;
}
