/*
 * Reserves 16 bytes for AcDbPolyline as a native C++ class; StructLayout pads the space past its
 * long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
internal struct AcDbPolyline
{
    private long data;
}
