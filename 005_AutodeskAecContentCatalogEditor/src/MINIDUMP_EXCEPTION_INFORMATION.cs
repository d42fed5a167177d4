/*
 * Matches the native MINIDUMP_EXCEPTION_INFORMATION layout, holding a thread ID, an exception
 * pointer and a client-pointers flag laid out in order with one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Content.CatalogEditor
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct MINIDUMP_EXCEPTION_INFORMATION
    {
        #region Fields
        public Int32 ThreadId;
        public IntPtr Exception;
        public Int32 ClientPointers;
        #endregion
    }
}
