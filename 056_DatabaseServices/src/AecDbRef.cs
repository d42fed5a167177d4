/*
 * Opaque 16-byte native C++ value type; the Size attribute pads it past its single 8-byte long
 * field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AecDbRef
{
    private long data;
}
