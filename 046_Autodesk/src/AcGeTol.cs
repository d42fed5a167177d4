/*
 * Reserves 48 bytes for AcGeTol and marks it UnsafeValueType, alongside its native C++ class
 * attribute.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size=0x30)]
internal struct AcGeTol
{
    private long data;
}
