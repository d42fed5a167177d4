/*
 * Reserves 44 bytes (0x2C) for an UnsafeValueType native C++ class with a single long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x2c)]
internal struct NativeBlock44
{
    private long data;
}
