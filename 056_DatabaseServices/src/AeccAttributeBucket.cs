/*
 * Opaque 80-byte native C++ value type; the Size attribute, not the lone long field, sets its
 * length.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct AeccAttributeBucket
{
    private long data;
}
