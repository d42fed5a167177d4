/*
 * Declares a 49-byte (0x31) UnsafeValueType native block padded out from a single long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x31)]
internal struct NativeBlock49
{
    private long data;
}
