/*
 * Opaque 64-byte native C++ value type; Size, not the one long field, sets its length.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct EHExceptionRecord
{
    private long data;
}
