/*
 * Opaque 8-byte value type marked as a native C++ class; its one private long field fills the
 * whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AcRxDynamicLinker
{
    private long data;
}
