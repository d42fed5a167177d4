/*
 * Reserves 24 bytes for AcGePoint3d around one declared double; StructLayout supplies the
 * remaining space.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
internal struct AcGePoint3d
{
    private double data;
}
