/*
 * Declares another 24-byte native C++ class layout, matching NativeBlock24 field for field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=0x18)]
internal struct NativeBlock24B
{
    private long data;
}
