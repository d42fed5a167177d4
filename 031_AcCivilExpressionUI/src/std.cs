using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Native list of coordinate system names; only held by pointer and never built here.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct wstring_vector
    {
        private long data;
    }

    /// <summary>
    /// Native name of the target coordinate system; only held by pointer and never built here.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct wstring
    {
        private long data;
    }
}
