/*
 * Separate 8-byte native C++ class type, one long field wide, matching NativeBlock8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
internal struct NativeBlock8C
{
    private long data;
}
