/*
 * Opaque 32-byte native C++ value type; its private long covers only the first 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _com_error
{
    private long data;
}
