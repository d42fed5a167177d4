/*
 * Opaque 24-byte native C++ value type, sized by its layout attribute rather than by its fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct WritableAcDbObject
{
    private long data;
}
