/*
 * Reserves 36 bytes of native layout around an int field, without the UnsafeValueType marker.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=0x24), NativeCppClass]
internal struct NativeBlock36B
{
    private int data;
}
