/*
 * Reserves 48 bytes (0x30) of native C++ class layout behind one private long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x30)]
internal struct NativeBlock48
{
    private long data;
}
