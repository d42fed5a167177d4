/*
 * Gives AcGeVector2d a 16-byte native layout built on a single private double field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
internal struct AcGeVector2d
{
    private double data;
}
