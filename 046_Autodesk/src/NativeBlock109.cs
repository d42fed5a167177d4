/*
 * Fixed 0x6D-byte native value type flagged UnsafeValueType, exposing nothing beyond a private
 * long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x6d)]
internal struct NativeBlock109
{
    private long data;
}
