/*
 * Public 8-byte native layout for AcDbObjectId; its one long field fills the whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
public struct AcDbObjectId
{
    private long data;
}
