/*
 * Declares AcRxObject as an 8-byte native C++ class whose one long field spans its whole size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;


[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=8)]
internal struct AcRxObject
{
    private long data;
}
