/*
 * Opaque 128-byte native C++ value type; only its first 8 bytes are a named field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal struct AeccDbTreeNode
{
    private long data;
}
