/*
 * Reserves 24 bytes of native layout for AecRmCStringArray, with no members visible to managed
 * code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
internal struct AecRmCStringArray
{
    private long data;
}
