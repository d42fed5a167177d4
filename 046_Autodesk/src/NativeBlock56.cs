/*
 * Reserves 56 bytes (0x38) of native C++ class layout around one private long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x38)]
internal struct NativeBlock56
{
    private long data;
}
