/*
 * Declares a 95-byte (0x5F) UnsafeValueType native block padded out from a single long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size=0x5f)]
internal struct NativeBlock95
{
    private long data;
}
